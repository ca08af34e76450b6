/*
 * Draws the serial-number prompt as one 1000-pixel-wide label centred on screen, using the
 * assigned skin.
 */
using UnityEngine;

[System.Serializable]
public class ag : MonoBehaviour {

public string sn = "Digite seu número de série  / Insert your serial number";
public GUISkin myskin;

public void OnGUI () {
GUI.skin = myskin;
	GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 - 20, 1000, 20), sn);
}
}
