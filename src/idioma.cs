/*
 * Holds the interface language in the static ew, which other scripts read, and draws a flag button
 * that opens a menu for changing it. Start restores the choice saved in PlayerPrefs under "line";
 * an empty or unknown saved value leaves ew at its default "br". Choosing a flag updates ew, saves
 * the code under the same key and sets mysearchV2.update, so the search list is rebuilt for that
 * language.
 */
using UnityEngine;

[System.Serializable]
public class idioma : MonoBehaviour {
 
public Texture btntexture;
public Texture brTexture;
public Texture usTexture;
public Texture laTexture;
public Texture spTexture;
public Texture frTexture;
public Texture jpTexture;
public Texture casaTexture;

	/// <summary>
	/// The values assigned to this field in the code are br, us, fr, jp, sp, la-br and la-us.
	/// </summary>
	public static string ew = "br";
	public bool mostraridioma = false;
	public static string line;


/// <summary>
/// Start restores the saved language only while runonce is 1, so setting any other value in the
/// inspector skips the restore.
/// </summary>
public int runonce = 1;
public void Start () {
if (runonce == 1) {
line = PlayerPrefs.GetString("line");
if (line == "us") {
ew = "us";
}
if (line == "br") {
ew = "br";
}
if (line == "sp") {
ew = "sp";
}
if (line == "fr") {
ew = "fr";
}
if (line == "jp") {
ew = "jp";
}
if (line == "la-br") {
ew = "la-br";
}
if (line == "la-us") {
ew = "la-us";
}
runonce = 0;
}
}

public void OnGUI () {
// GUI elements with a lower depth value are drawn on top, so controls with depth below 2 cover
// these buttons.
GUI.depth = 2;


if (ew == "sp") {
btntexture = spTexture;
}
if (ew == "br") {
btntexture = brTexture;
}
if (ew == "us") {
btntexture = usTexture;
}
if (ew == "fr") {
btntexture = frTexture;
}
if (ew == "sp") {
btntexture = spTexture;
}
if (ew == "jp") {
btntexture = jpTexture;
}
if (ew == "la-us") {
btntexture = laTexture;
}
if (ew == "la-br") {
btntexture = laTexture;
}

// The flag button appears only while the menu is closed and onScreenControl.showControls is 1. Its
// size and its distance from the right edge (430 units) are scaled by onScreenControl.dsm.
if (!mostraridioma && onScreenControl.showControls == 1) {
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 10, 40*onScreenControl.dsm, 35*onScreenControl.dsm), btntexture)) {
mostraridioma = true;
}}
// While the menu is open, the flags stack downward from the closed button's spot at y 10, then at
// 50, 90, 130, 170 and 210, each multiplied by dsm.
if (mostraridioma) {
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 10, 40*onScreenControl.dsm, 35*onScreenControl.dsm), brTexture)) {
ew= "br";
mostraridioma = false;
// Setting update to 1 makes mysearchV2.Update reload its database for the new language on its next
// frame.
mysearchV2.update = 1;
PlayerPrefs.SetString("line", "br");
}
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 50*onScreenControl.dsm, 40*onScreenControl.dsm, 35*onScreenControl.dsm), usTexture)) {
ew= "us";
mostraridioma = false;
mysearchV2.update = 1;
PlayerPrefs.SetString("line", "us");
}
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 90*onScreenControl.dsm, 40*onScreenControl.dsm, 35*onScreenControl.dsm), frTexture)) {
ew = "fr";
mostraridioma = false;
mysearchV2.update = 1;
PlayerPrefs.SetString("line", "fr");
}
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 130*onScreenControl.dsm, 40*onScreenControl.dsm, 35*onScreenControl.dsm), jpTexture)) {
ew = "jp";
mostraridioma = false;
mysearchV2.update = 1;
PlayerPrefs.SetString("line", "jp");
}
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 170*onScreenControl.dsm, 40*onScreenControl.dsm, 35*onScreenControl.dsm), spTexture)) {
ew = "sp";
mostraridioma = false;
mysearchV2.update = 1;
PlayerPrefs.SetString("line", "sp");
}
if (GUI.Button(new Rect(Screen.width - 430*onScreenControl.dsm, 210*onScreenControl.dsm, 40*onScreenControl.dsm, 35*onScreenControl.dsm), laTexture)) {
// The Latin flag keeps the base language of the current mode. From br it gives la-br; from any
// other code, including la-br itself, it gives la-us. For example, choosing Latin while in fr
// gives la-us.
if (ew == "br") {
ew = "la-br";
PlayerPrefs.SetString("line", "la-br");
}
else {
ew = "la-us";
PlayerPrefs.SetString("line", "la-us");
}
mostraridioma = false;
mysearchV2.update = 1;
}
}
}
 
}
