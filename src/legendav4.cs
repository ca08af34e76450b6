/*
 * Keeps each object's captions in every language and copies the one matching idioma.ew into text
 * every frame. tagtag toggles selection: it switches between the "select" tag with
 * OrbitCam.matselect and the tag and material recorded in Start, and it rewrites legendav2's
 * caption. Start must run before tagtag or voltacor so that the original material and tag are
 * recorded.
 */
using UnityEngine;

[System.Serializable]
public class legendav4 : MonoBehaviour {
 

	public static object newxray;
	private Material realmaterial;
	public static object realtag;
	private string realtag2;
	public static int putrealtag;
	public int select;
	public object limpatag;
	public string thetag;

	public string textbr;
	public string textus;
	public string textsp;
	public string textla;
	public string textjp;
	public string textfr;

	public string text;
	
	public int legendaSize = 200;
	
	public void LateUpdate () {
	
	if (idioma.ew == "br") {
	text = textbr; }
	if (idioma.ew == "us") {
	text = textus; }
	
	if (idioma.ew == "sp") {
	text = textsp; }
	
	if (idioma.ew == "jp") {
	text = textjp; }
	
	if (idioma.ew == "fr") {
	text = textfr; }
	
	// Latin searches the Portuguese or English names, as mysearchV2 does.
	if (idioma.ew == "la-br") {
	text = textbr; }
	
	if (idioma.ew == "la-us") {
	text = textus; }
	}
	
	/// <summary>
	/// Restores the recorded material only when the object is not selected, so a selected object
	/// keeps the highlight material.
	/// </summary>
	public void voltacor (int algo) {
	if (gameObject.tag != "select") {
	renderer.material = realmaterial;
	}
	}

	public void tagtag (int algo) {
	if (gameObject.tag != "select") {
	thetag = "select";
	gameObject.renderer.material = OrbitCam.matselect;
	if (idioma.ew == "br") legendav2.legenda2 = text + " selecionado";
	if (idioma.ew == "us") legendav2.legenda2 = text + " selected";
	}
	// Both checks read the tag before gotag changes it, so exactly one branch runs per call.
	if (gameObject.tag == "select") {
	thetag = realtag2;
	gameObject.renderer.material = realmaterial;
	legendav2.legenda2 = text + " deselected";
	}

	// The tag is written only here, after both checks, so the second check still sees the old tag.
	gotag ();
	}
	
	public void gotag () {
	gameObject.tag = thetag;
	}
	public void Start () {
		realmaterial = renderer.material;
		realtag2 = gameObject.tag;
		// realtag is static, so it holds the tag of whichever instance ran Start last.
		realtag = realtag2;
	}
}
