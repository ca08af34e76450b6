/*
 * Draws the skin button and publishes the shared GUI skin, rebuilt on each OnGUI call from the
 * language in idioma.ew with button, text area and label fonts scaled to 14*dsm. Clicks cycle the
 * pele objects through shown, see-through and hidden states held in btnPele, and a search request
 * ghosts them. The pele objects in estados and their solid material are filled by Main.
 */
using UnityEngine;

public class botaoPele : MonoBehaviour {

	public static int search;
	public GameObject[] estados;
	public Material mat;
	public GameObject objeto;
	public Material xray;
	
	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	public string rotulola;
	public string rotulofr;
	public string rotulojp;
	public string tooltip2;
	public string tooltip2us;
	public string tooltip2br;
	public Texture gizmoleg2;
	public static Texture gizmoleg;
	
	public GUISkin japanskin;
	public GUISkin regularskin;
	/// <summary>
	/// Shared with the other buttons, which set GUI.skin from it; the font sizes are written into
	/// the skin object itself.
	/// </summary>
	public static GUISkin myskin;
	
	/// <summary>
	/// 2 shown, 0 see-through, 1 hidden; botaoOssos checks for 2 before asking the skin to be
	/// ghosted.
	/// </summary>
	public static int btnPele = 2;
	
	public void OnGUI () {
		
		if ( idioma.ew == "sp" ) rotulo = rotulosp;
		if ( idioma.ew == "la-br" ) rotulo = rotulola;
		if ( idioma.ew == "la-us" ) rotulo = rotulola;
		if ( idioma.ew == "fr" ) rotulo = rotulofr;

		if ( idioma.ew == "jp" ) {
			rotulo = rotulojp;
			myskin = japanskin;
			myskin.button.fontSize = (int)(14*onScreenControl.dsm);
			myskin.textArea.fontSize = (int)(14*onScreenControl.dsm);
			myskin.label.fontSize = (int)(14*onScreenControl.dsm);
		}
		
		if ( idioma.ew != "jp" ) {		
			myskin = regularskin;
			myskin.button.fontSize = (int)(14*onScreenControl.dsm);
			myskin.textArea.fontSize = (int)(14*onScreenControl.dsm);
			myskin.label.fontSize = (int)(14*onScreenControl.dsm);
		}
		
		GUI.skin = myskin;
		
		if ( idioma.ew == "br" ) { rotulo = rotulobr; tooltip2 = tooltip2br; }
		if ( idioma.ew == "us" ) { rotulo = rotuloen; tooltip2 = tooltip2us; }
		
		if ( onScreenControl.showControls == 1 ) {
			
			if ( btnPele == 0 && GUI.Button (new Rect (10, (40*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), " : " + rotulo ) ) {
				int i = 0;
				// btnPele changes inside the loop, so with no pele objects the click leaves the
				// state as it was.
				while ( i < estados.Length ) { estados[i].renderer.enabled=false; btnPele = 1; i++; }
			}
			if ( btnPele == 1 && GUI.Button (new Rect (10, (40*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), "   " + rotulo ) ) {
				int i2 = 0;
				while ( i2 < estados.Length ) { estados[i2].renderer.enabled=true; estados[i2].renderer.material=mat; btnPele = 2; i2++; }				
			}
			if ( btnPele == 2 && GUI.Button (new Rect (10, (40*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), new GUIContent("::" + rotulo, tooltip2) ) ) {
				int i3 = 0;
				while ( i3 < estados.Length ) { estados[i3].renderer.material=xray; btnPele = 0; i3++; }
			}
		}
		
		
		if ( search == 1 )
		{
		int i4 = 0;
		while ( i4 < estados.Length ) { estados[i4].renderer.material=xray; i4++; }
		btnPele = 0; search = 0;
		}
		
		// Input.mousePosition counts y from the bottom and GUI from the top, so y is flipped: a
		// mouse at y 100 on a 720-high screen puts the box at 615.
		if ( GUI.tooltip != string.Empty ) GUI.TextArea ( new Rect( Input.mousePosition.x + 10, Screen.height - Input.mousePosition.y - 5, 210, 22), GUI.tooltip);
	}
	
	public void Main () {
		// The solid material comes from the first pele object only; estados is filled once here
		// and not looked up again.
		objeto = GameObject.FindWithTag ("pele");
    	mat = objeto.renderer.material;
		gizmoleg = gizmoleg2;
		estados = GameObject.FindGameObjectsWithTag ("pele");
	}
}
