/*
 * Draws five flag buttons in a row at the screen centre. Clicking one sets idioma.ew directly and
 * saves the code under the "line" PlayerPrefs key that idioma.Start reads back.
 */
using UnityEngine;

[System.Serializable]
public class idiomaInicio : MonoBehaviour {

public Texture brTexture;
public Texture usTexture;
public Texture laTexture;
public Texture spTexture;
public Texture frTexture;
public Texture jpTexture;
public Texture casaTexture;

	
	public static string line;
	
	public void OnGUI () {
		// Each button is 40 pixels wide, and the buttons are 50 pixels apart, with left edges
		// running from centre minus 120 to centre plus 80.
		if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 - 30, 40, 30), brTexture)) {
		idioma.ew= "br";
		PlayerPrefs.SetString("line", "br");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 70, Screen.height / 2 - 30, 40, 30), usTexture)) {
		idioma.ew = "us";
		PlayerPrefs.SetString("line", "us");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 20, Screen.height / 2 - 30, 40, 30), frTexture)) {
		idioma.ew = "fr";
		PlayerPrefs.SetString("line", "fr");
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 30, Screen.height / 2 - 30, 40, 30), jpTexture)) {
		idioma.ew = "jp";
		PlayerPrefs.SetString("line", "jp");
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 80, Screen.height / 2 - 30, 40, 30), spTexture)) {
		idioma.ew = "sp";
		PlayerPrefs.SetString("line", "sp");
		}
	}
 
}
