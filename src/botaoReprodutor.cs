/*
 * Draws the reproductive-organ button and applies search requests for three tagged groups,
 * testiculos, estranho and dutoeferente, each with its own solid material captured by Main. Unlike
 * the skin and skeleton buttons it hides organs by deactivating whole GameObjects, so the arrays
 * filled by Main serve the click states and are looked up again only on a search. Restoring the
 * organs also sets botaoUrinario.componente to 1.
 */
using UnityEngine;

/// <summary>
/// Reproductive button. btnReprodutor steps 2 (shown) -&gt; 0 (see-through) -&gt; 1 (hidden) -&gt; 2.
/// The static reprodutor mirrors the visible state for other scripts: 2 shown, 1 see-through, 0
/// hidden.
/// </summary>
public class botaoReprodutor : MonoBehaviour {

	/// <summary>
	/// Private click state, separate from the static reprodutor that other scripts read.
	/// </summary>
	private int btnReprodutor = 2;
	public static int search;
	public static int reprodutor = 2;
	public GameObject[] estados;
	public Material mat;
	public GameObject objeto;
	public GameObject[] estados2;
	public Material mat2;
	public GameObject objeto2;
	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	public Material xray;
	
	public string rotulo;
	public string rotulobr = "Reprodutor";
	public string rotuloen = "Reproductive";
	public string rotulosp;
	
	public GUISkin myskin;

	public void OnGUI () {
		
		// Uses its own skin field rather than the shared botaoPele.myskin, and only three
		// languages set the label.
		GUI.skin = myskin;
		
		if ( idioma.ew == "br" ) rotulo = rotulobr;
		if ( idioma.ew == "us" ) rotulo = rotuloen;
		if ( idioma.ew == "sp" ) rotulo = rotulosp;
		
		// The three buttons share a fixed rect at y 520, 50 high, with only the width scaled by
		// dsx, for example 165 wide at dsx 1.5.
		if (btnReprodutor == 0 && GUI.Button(new Rect(10, (520), (110*onScreenControl.dsx), (50)), " : " + rotulo)) {
			int i = 0;
			// Whole objects are deactivated; the arrays keep their references, which the next
			// click uses to turn them back on.
			while ( i < estados.Length ) { estados[i].active=false; i++; }
			int i2 = 0;
			while ( i2 < estados2.Length ) { estados2[i2].active=false; i2++; }
			int i3 = 0;
			while ( i3 < estados3.Length ) { estados3[i3].active=false; i3++; }
			reprodutor = 0; btnReprodutor = 1;
		}
		
		if (btnReprodutor == 1 && GUI.Button(new Rect(10, (520), (110*onScreenControl.dsx), (50)), "   " + rotulo)) {
			int i4 = 0;
			// Brings back each organ's solid material and collider, undoing the ghosting of the
			// earlier step.
			while ( i4 < estados.Length ) { estados[i4].active=true; estados[i4].renderer.material=mat; estados[i4].collider.enabled=true; i4++; }
			int i5 = 0;
			while ( i5 < estados2.Length ) { estados2[i5].active=true; estados2[i5].renderer.material=mat2; estados2[i5].collider.enabled=true; i5++; }
			int i6 = 0;
			while ( i6 < estados3.Length ) { estados3[i6].active=true; estados3[i6].renderer.material=mat3; estados3[i6].collider.enabled=true; i6++; }
			botaoUrinario.componente = 1;
			reprodutor = 2; btnReprodutor = 2;
		}

		if (btnReprodutor == 2 && GUI.Button(new Rect(10, (520), (110*onScreenControl.dsx), (50)), ":: " + rotulo)) {
			int i7 = 0;
			// Ghosted organs stay active but lose their colliders.
			while ( i7 < estados.Length ) { estados[i7].renderer.material=xray; estados[i7].collider.enabled=false; i7++; }
			int i8 = 0;
			while ( i8 < estados2.Length ) { estados2[i8].renderer.material=xray; estados2[i8].collider.enabled=false; i8++; }
			int i9 = 0;
			while ( i9 < estados3.Length ) { estados3[i9].renderer.material=xray; estados3[i9].collider.enabled=false; i9++; }
			reprodutor = 1; btnReprodutor = 0;
		}
		
		// Organs hidden by deactivating them are turned back on before a search's tag lookups,
		// which skip inactive objects, so the arrays keep them.
		if ( search == 1 || search == 2 ) {
			foreach ( GameObject g in estados ) g.active=true;
			foreach ( GameObject g in estados2 ) g.active=true;
			foreach ( GameObject g in estados3 ) g.active=true;
		}

		if ( search == 1 ) 
		{
			// Fresh lookups replace the arrays from Main, so they hold whatever carries these tags
			// now.
			estados = GameObject.FindGameObjectsWithTag ( "testiculos" ); 
			estados2 = GameObject.FindGameObjectsWithTag ( "estranho" ); 			
			estados3 = GameObject.FindGameObjectsWithTag ( "dutoeferente" );
			int i7 = 0;
			while ( i7 < estados.Length ) { estados[i7].renderer.material=xray; estados[i7].collider.enabled=false; i7++; }
			int i8 = 0;
			while ( i8 < estados2.Length ) { estados2[i8].renderer.material=xray; estados2[i8].collider.enabled=false; i8++; }
			int i9 = 0;
			while ( i9 < estados3.Length ) { estados3[i9].renderer.material=xray; estados3[i9].collider.enabled=false; i9++; }
			// Only the search target gets its solid material back, picked by tag; if it carries
			// another tag, all three groups stay ghosted.
			if ( searchV2.realtag == "testiculos" ) searchV2.target.renderer.material = mat;
			if ( searchV2.realtag == "estranho" ) searchV2.target.renderer.material = mat2;
			if ( searchV2.realtag == "dutoeferente" ) searchV2.target.renderer.material = mat3;
			// btnReprodutor becomes 0, so the next click hides the parts.
			search = 0; btnReprodutor = 0; reprodutor = 1;
		}
		
		if ( search == 2 ) 
		{
			estados = GameObject.FindGameObjectsWithTag ( "testiculos" ); 
			estados2 = GameObject.FindGameObjectsWithTag ( "estranho" ); 			
			estados3 = GameObject.FindGameObjectsWithTag ( "dutoeferente" );
			int i7 = 0;
			while ( i7 < estados.Length ) { estados[i7].renderer.material=xray; estados[i7].collider.enabled=false; i7++; }
			int i8 = 0;
			while ( i8 < estados2.Length ) { estados2[i8].renderer.material=xray; estados2[i8].collider.enabled=false; i8++; }
			int i9 = 0;
			while ( i9 < estados3.Length ) { estados3[i9].renderer.material=xray; estados3[i9].collider.enabled=false; i9++; }
			// search 2 only ghosts these organs here, but btnReprodutor becomes 1, so the next click
			// restores them in full.
			search = 0; btnReprodutor = 1; reprodutor = 1;
		}
	}
	
	/// <summary>
	/// Takes each group's solid material from its first tagged object; the arrays filled at the end
	/// serve the click states until a search looks them up again.
	/// </summary>
	public void Main () {
		objeto = GameObject.FindWithTag ("testiculos");
    	mat = objeto.renderer.material;
		objeto2 = GameObject.FindWithTag ("estranho");
    	mat2 = objeto2.renderer.material;
		objeto3 = GameObject.FindWithTag ("dutoeferente");
    	mat3 = objeto3.renderer.material;		
		estados = GameObject.FindGameObjectsWithTag ( "testiculos" ); 
		estados2 = GameObject.FindGameObjectsWithTag ( "estranho" ); 			
		estados3 = GameObject.FindGameObjectsWithTag ( "dutoeferente" );
	}
}
