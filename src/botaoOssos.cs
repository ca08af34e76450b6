/*
 * Cycles the skeleton display through five states, one per click of a single on-screen button, and
 * applies requests that other scripts post in the static search. Each step looks up the bone,
 * cartilage and teeth objects by tag and sets their renderers, materials and colliders. Showing
 * them again runs the Ossos coroutine, which reuses the arrays from the last lookup while aguarde
 * shows a wait message.
 */
using UnityEngine;
using System.Collections;

public class botaoOssos : MonoBehaviour {

	/// <summary>
	/// Request from other scripts: 1 ghosts all three groups except the search target, 2 hides
	/// them; OnGUI sets it back to 0 once applied.
	/// </summary>
	public static int search;
	public static int aguarde;
	public GameObject[] estados;
	public Material mat;
	public GameObject[] estados2;
	public Material mat2;
	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	public Material xray;
	
	public string rotulo;
	public string rotulobr = "Esqueleto";
	public string rotuloen = "Skeleton";
	public string rotulosp;
	public string rotulola;
	public string rotulofr;
	public string rotulojp;
	/// <summary>
	/// Display state, starting at 2 (all shown); each click moves on: 3 cartilage ghosted, 4 bones
	/// ghosted and cartilage solid, 0 all ghosted, 1 all hidden, then 2 again via Ossos.
	/// </summary>
	public static int ossos = 2;
	
	public void OnGUI () {
		
		GUI.skin = botaoPele.myskin;
		
		if ( idioma.ew == "br" ) rotulo = rotulobr;
		if ( idioma.ew == "us" ) rotulo = rotuloen;
		if ( idioma.ew == "sp" ) rotulo = rotulosp;
		if ( idioma.ew == "la-br" ) rotulo = rotulola;
		if ( idioma.ew == "la-us" ) rotulo = rotulola;
		if ( idioma.ew == "fr" ) rotulo = rotulofr;
		if ( idioma.ew == "jp" ) rotulo = rotulojp;
		
		// Placed right of screen centre: with dsm 1 on a 1280 by 720 screen it sits at x 650, y
		// 355, 100 by 22.
		if ( aguarde == 1 ) GUI.TextArea ( new Rect((Screen.width/2) + (10*onScreenControl.dsm), (Screen.height/2) - (5), (100*onScreenControl.dsm), (22*onScreenControl.dsm)), "Aguarde | Wait");
		
		// Else-if chain, so at most one state handler fires per event; all five buttons share one
		// rect at y 176*dsy (160*1.1), so only the label prefix shows the state.
		if ( onScreenControl.showControls == 1 ) {
			
			// Renderers alone are switched off; colliders stay off from the step that made
			// everything see-through.
			if ( ossos == 0 && GUI.Button (new Rect (10, (160*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), " : " + rotulo ) ) {
				estados = GameObject.FindGameObjectsWithTag ( "osso" ); 
			    estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" ); 	
				estados3 = GameObject.FindGameObjectsWithTag ( "dentes" );
				int i = 0;
				while ( i < estados.Length ) { estados[i].renderer.enabled=false; i++; }
				int i2 = 0;
				while ( i2 < estados2.Length ) { estados2[i2].renderer.enabled=false; i2++; }
				int i3 = 0;
				while ( i3 < estados3.Length ) { estados3[i3].renderer.enabled=false; i3++; }
				legendaOssos.legendaosso = 0;
				ossos = 1;
				aguarde = 0;
			}
			
			else if ( ossos == 1 && GUI.Button (new Rect (10, (160*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), "   " + rotulo ) ) {
				if ( botaoPele.btnPele == 2 ) { botaoPele.search = 1; botaoMusculatura.search = 2; }
				// Ossos works on the arrays from the hide click or a search 2 request; objects
				// that lookup did not find keep their current look.
				StartCoroutine ( Ossos() );
				ossos = 2;
			}
			
			else if ( ossos == 2 && GUI.Button (new Rect (10, (160*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), ":::: " + rotulo ) ) {
				// Cartilage is ghosted only when the skin is not fully shown; otherwise this click
				// just signals the skin and muscles, and cartilage stays solid.
				if ( botaoPele.btnPele == 2 ) { botaoPele.search = 1; botaoMusculatura.search = 2; }
				else {
					estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" );
					int i2 = 0;
					while ( i2 < estados2.Length ) { estados2[i2].renderer.material = xray; estados2[i2].collider.enabled = false; i2++; }
				}
				legendaOssos.legendaosso = 0;
				ossos = 3;
			}
			
			else if ( ossos == 3 && GUI.Button (new Rect (10, (160*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), "::: " + rotulo ) ) {
				estados = GameObject.FindGameObjectsWithTag ( "osso" ); 
			    estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" ); 	
				int i = 0;
				// Bones are ghosted and lose their colliders, while cartilage is made visible and
				// solid and gets its collider back.
				while ( i < estados.Length ) { estados[i].renderer.material=xray; estados[i].collider.enabled=false; i++; }
				int i2 = 0;
				while ( i2 < estados2.Length ) { estados2[i2].renderer.enabled=true; estados2[i2].renderer.material=mat2; estados2[i2].collider.enabled=true; i2++; }
				legendaOssos.legendaosso = 0;
				ossos = 4;
			}
			
			else if ( ossos == 4 && GUI.Button (new Rect (10, (160*onScreenControl.dsy)*1.1f, (100*onScreenControl.dsm), (60*onScreenControl.dsy)), ":: " + rotulo ) ) {
				estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" );
				estados3 = GameObject.FindGameObjectsWithTag ( "dentes" );
				int i3 = 0;
				while ( i3 < estados3.Length ) { estados3[i3].renderer.material=xray; estados3[i3].collider.enabled=false; i3++; }
				int i2 = 0;
				while ( i2 < estados2.Length ) { estados2[i2].renderer.material=xray; estados2[i2].collider.enabled=false; i2++; }
				legendaOssos.legendaosso = 0;
				ossos = 0;
			}
		}
		
		
		if ( search == 1 ) {
			estados = GameObject.FindGameObjectsWithTag ( "osso" ); 
		    estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" ); 			
			estados3 = GameObject.FindGameObjectsWithTag ( "dentes" );
			int i = 0;
			while ( i < estados.Length ) { estados[i].renderer.material=xray; estados[i].collider.enabled=false; i++; }
			int i2 = 0;
			while ( i2 < estados2.Length ) { estados2[i2].renderer.material=xray; estados2[i2].collider.enabled=false; i2++; }
			int i3 = 0;
			while ( i3 < estados3.Length ) { estados3[i3].renderer.material=xray; estados3[i3].collider.enabled=false; i3++; }
			// Only the searched object gets a solid material back, picked by its tag; a target
			// with another tag leaves everything ghosted.
			if ( searchV2.realtag == "osso" ) searchV2.target.renderer.material = mat;
			if ( searchV2.realtag == "cartilagem" ) searchV2.target.renderer.material = mat2;
			if ( searchV2.realtag == "dentes" ) searchV2.target.renderer.material = mat3;
			search = 0;
			ossos = 0;
		}
		
		// Hides renderers and colliders of every group; ossos 1 makes the next click restore them
		// through Ossos.
		if ( search == 2 ) {
			estados = GameObject.FindGameObjectsWithTag ( "osso" ); 
		    estados2 = GameObject.FindGameObjectsWithTag ( "cartilagem" ); 			
			estados3 = GameObject.FindGameObjectsWithTag ( "dentes" );
			int i = 0;
			while ( i < estados.Length ) { estados[i].renderer.enabled=false; estados[i].collider.enabled=false; i++; }
			int i2 = 0;
			while ( i2 < estados2.Length ) { estados2[i2].renderer.enabled=false; estados2[i2].collider.enabled=false; i2++; }
			int i3 = 0;
			while ( i3 < estados3.Length ) { estados3[i3].renderer.enabled=false; estados3[i3].collider.enabled=false; i3++; }
			search = 0;
			ossos = 1;			
		}

	}
	
	/// <summary>
	/// Restores one group per frame, each visible with its solid material and collider on; the
	/// first yield lets the wait message draw before any work.
	/// </summary>
	public IEnumerator Ossos () {
		
		aguarde = 1;
		
		yield return null;
		int i = 0; while ( i < estados.Length ) {
		estados[i].renderer.enabled=true; estados[i].renderer.material=mat; estados[i].collider.enabled=true; i++; }
		yield return null;
		int i2 = 0; while ( i2 < estados2.Length ) {
		estados2[i2].renderer.enabled=true; estados2[i2].renderer.material=mat2; estados2[i2].collider.enabled=true; i2++; }
		yield return null;
		int i3 = 0; while ( i3 < estados3.Length ) {
		estados3[i3].renderer.enabled=true; estados3[i3].renderer.material=mat3; estados3[i3].collider.enabled=true; i3++; }
		yield return null;		
		aguarde = 0;
	}
	
	/// <summary>
	/// Sets the legend flag and takes the teeth material from the first object tagged dentes; mat
	/// and mat2 are not set here.
	/// </summary>
	public void Main () {
		legendaOssos.legendaosso = 1;
		objeto3 = GameObject.FindWithTag ("dentes");
    	mat3 = objeto3.renderer.material;
	}
}
