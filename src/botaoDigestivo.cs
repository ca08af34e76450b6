/*
 * Cycles the digestive organs through one IMGUI button and reacts to the static search flag that
 * other scripts set. Main fills the five object arrays and takes each organ's full-colour material
 * from the first object found with its tag. The state-0 and state-1 clicks reuse those arrays
 * without searching again, and only the search branches refresh them. Restoring full colour
 * happens in a single OnGUI pass, not over several frames. From state 2, while botaoPele.btnPele
 * is 2, a click sets the search flags of the other systems instead of changing this one.
 */
using UnityEngine;

/// <summary>
/// Same three-state cycle as botaoCirculacao, over tags digestivo, lingua, figado, baco and
/// pancreas, with btnDigestivo as the state: 2 shown, 0 x-ray, 1 hidden. It starts at 2.
/// </summary>
[System.Serializable]
public class botaoDigestivo : MonoBehaviour{ 
private int btnDigestivo;
/// <summary>
/// Written by other scripts. OnGUI acts on 1 or 2 and then sets it back to 0.
/// </summary>
static public int search;
public GameObject[] estados;
public Material digestiveMaterial;
public GameObject objeto;
public GameObject[] estados2;
public Material tongueMaterial;
public GameObject objeto2;
public GameObject[] estados3;
public Material liverMaterial;
public GameObject objeto3;
public GameObject[] estados4;
public Material spleenMaterial;
public GameObject objeto4;
public GameObject[] estados5;
public Material pancreasMaterial;
public GameObject objeto5;
public Material xray;

	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	public string rotulola;
	public string rotulofr;
	public string rotulojp;

	public botaoDigestivo (){
		// Starts in state 2, like botaoCirculacao, so the first click x-rays the system unless the
		// botaoPele branch applies.
		btnDigestivo = 2;
		rotulobr = "Digestório";
		rotuloen = "Digestive";

	}
	

   public void OnGUI (){
   	GUI.skin = botaoPele.myskin;
		//NOVOS IDIOMAS
	if(idioma.ew == "br") rotulo = rotulobr ;
	if(idioma.ew == "us") rotulo = rotuloen ;
	if(idioma.ew == "sp") rotulo = rotulosp ;
	// Both la codes share rotulola. Codes not listed keep the last rotulo.
	if(idioma.ew == "la-br") rotulo = rotulola ;
	if(idioma.ew == "la-us") rotulo = rotulola ;
	if(idioma.ew == "fr") rotulo = rotulofr ;
	if(idioma.ew == "jp") rotulo = rotulojp ;
		if (onScreenControl.showControls == 1) { 
			// The button top is 400 × dsy × 1.1, which is 440 pixels at dsy 1, below the
			// circulatory button at 308.
			if (btnDigestivo == 0 && GUI.Button (new Rect (10, 400 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), " : " + rotulo)) {
				// Works on the arrays from Main or from the last search branch, with no new
				// search, so objects tagged after that are not touched.
				for (int i = 0, s = estados.Length; i < s; i++) {
					estados [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados2.Length; i < s; i++) {
					estados2 [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados3.Length; i < s; i++) {
					estados3 [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados4.Length; i < s; i++) {
					estados4 [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados5.Length; i < s; i++) {
					estados5 [i].renderer.enabled = false;
				}
				// Colliders are already off from the x-ray step, so only renderers are hidden.
				btnDigestivo = 1;

			}
			if (btnDigestivo == 1 && GUI.Button (new Rect (10, 400 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), "   " + rotulo)) {
				
				// Raises botaoPele.search only while botaoPele.btnPele is 2, the same as in
				// botaoCirculacao.
				if (botaoPele.btnPele == 2)
					botaoPele.search = 1;
				// Each group gets its renderer, its own material and its collider back, using the
				// same arrays as the state-0 click.
				for (int i = 0, s = estados.Length; i < s; i++) {
					estados [i].renderer.enabled = true;
					estados[i].renderer.material = digestiveMaterial;
					estados [i].collider.enabled = true;
				}
				for (int i = 0, s = estados2.Length; i < s; i++) {
					estados2 [i].renderer.enabled = true;
					estados2 [i].renderer.material = tongueMaterial;
					estados2 [i].collider.enabled = true;
				}
				for (int i = 0, s = estados3.Length; i < s; i++) {
					estados3 [i].renderer.enabled = true;
					estados3 [i].renderer.material = liverMaterial;
					estados3 [i].collider.enabled = true;
				}
				for (int i = 0, s = estados4.Length; i < s; i++) {
					estados4 [i].renderer.enabled = true;
					estados4 [i].renderer.material = spleenMaterial;
					estados4 [i].collider.enabled = true;
				}
				for (int i = 0, s = estados5.Length; i < s; i++) {
					estados5 [i].renderer.enabled = true;
					estados5 [i].renderer.material = pancreasMaterial;
					estados5 [i].collider.enabled = true;
				}
				btnDigestivo = 2;
			}
			if (btnDigestivo == 2 && GUI.Button (new Rect (10, 400 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), ":: " + rotulo)) {
				// When botaoPele.btnPele is 2, this click does not x-ray here and btnDigestivo stays
				// 2. Instead it raises the search flag of the other systems. botaoCirculacao, for
				// one, then x-rays itself in its next OnGUI.
				if (botaoPele.btnPele == 2) {
					botaoPele.search = 1;
					// botaoMusculatura is the only system given 2 rather than 1.
					// botaoDigestivo.search is not set.
					botaoMusculatura.search = 2;
					botaoOssos.search = 1;
					botaoRespiratorio.search = 1;
					botaoGenitalUrinario.search = 1;
					botaoLinfatico.search = 1;
					botaoNervoso.search = 1;
					botaoCirculacao.search = 1;
				} else {
					for (int i = 0, s = estados.Length; i < s; i++) {
						estados [i].renderer.material = xray;
						estados [i].collider.enabled = false;
					}
					for (int i = 0, s = estados2.Length; i < s; i++) {
						estados2 [i].renderer.material = xray;
						estados2 [i].collider.enabled = false;
					}
					for (int i = 0, s = estados3.Length; i < s; i++) {
						estados3 [i].renderer.material = xray;
						estados3 [i].collider.enabled = false;
					}
					for (int i = 0, s = estados4.Length; i < s; i++) {
						estados4 [i].renderer.material = xray;
						estados4 [i].collider.enabled = false;
					}
					for (int i = 0, s = estados5.Length; i < s; i++) {
						estados5 [i].renderer.material = xray;
						estados5 [i].collider.enabled = false;
					}
					btnDigestivo = 0;
				}
			}
		}
		// Searches all five tags again and x-rays them. Then searchV2.target gets its own material
		// back if its realtag is one of them. The refreshed arrays are the ones later state clicks
		// reuse.
		if (search == 1) {
			estados = GameObject.FindGameObjectsWithTag ("digestivo");
			estados2 = GameObject.FindGameObjectsWithTag ("lingua");
			estados3 = GameObject.FindGameObjectsWithTag ("figado");
			estados4 = GameObject.FindGameObjectsWithTag ("baco");
			estados5 = GameObject.FindGameObjectsWithTag ("pancreas");
			for (int i = 0, s = estados.Length; i < s; i++) {
				estados [i].renderer.material = xray;
				estados [i].collider.enabled = false;
			}
			for (int i = 0, s = estados2.Length; i < s; i++) {
				estados2 [i].renderer.material = xray;
				estados2 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados3.Length; i < s; i++) {
				estados3 [i].renderer.material = xray;
				estados3 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados4.Length; i < s; i++) {
				estados4 [i].renderer.material = xray;
				estados4 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados5.Length; i < s; i++) {
				estados5 [i].renderer.material = xray;
				estados5 [i].collider.enabled = false;
			}
			// The five tags differ, so at most one of these checks matches.
			if (searchV2.realtag == "digestivo")
				searchV2.target.renderer.material = digestiveMaterial;
			if (searchV2.realtag == "lingua")
				searchV2.target.renderer.material = tongueMaterial;
			if (searchV2.realtag == "figado")
				searchV2.target.renderer.material = liverMaterial;
			if (searchV2.realtag == "baco")
				searchV2.target.renderer.material = spleenMaterial;
			if (searchV2.realtag == "pancreas")
				searchV2.target.renderer.material = pancreasMaterial;
			search = 0;
			// State 0 means the next click hides the system.
			btnDigestivo = 0;
		}
		// Hides all five groups with their colliders. State 1 lets the next click bring them back
		// in full colour.
		if (search == 2) {
			estados = GameObject.FindGameObjectsWithTag ("digestivo");
			estados2 = GameObject.FindGameObjectsWithTag ("lingua");
			estados3 = GameObject.FindGameObjectsWithTag ("figado");
			estados4 = GameObject.FindGameObjectsWithTag ("baco");
			estados5 = GameObject.FindGameObjectsWithTag ("pancreas");
			for (int i = 0, s = estados.Length; i < s; i++) {
				estados [i].renderer.enabled = false;
				estados [i].collider.enabled = false;
			}
			for (int i = 0, s = estados2.Length; i < s; i++) {
				estados2 [i].renderer.enabled = false;
				estados2 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados3.Length; i < s; i++) {
				estados3 [i].renderer.enabled = false;
				estados3 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados4.Length; i < s; i++) {
				estados4 [i].renderer.enabled = false;
				estados4 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados5.Length; i < s; i++) {
				estados5 [i].renderer.enabled = false;
				estados5 [i].collider.enabled = false;
			}
			search = 0;
			btnDigestivo = 1;
		}
	}
    public void Main (){
   		// Every tag needs at least one object, or objeto is null on the next line. The array
   		// searches below give the state clicks objects to act on before any search branch has run.
   		objeto = GameObject.FindWithTag("digestivo");
		digestiveMaterial = objeto.renderer.material;
		objeto2 = GameObject.FindWithTag("lingua");
		tongueMaterial = objeto2.renderer.material;
		objeto3 = GameObject.FindWithTag("figado");
		liverMaterial = objeto3.renderer.material;
		objeto4 = GameObject.FindWithTag("baco");
		spleenMaterial = objeto4.renderer.material;
		objeto5 = GameObject.FindWithTag("pancreas");
		pancreasMaterial = objeto5.renderer.material;
		estados = GameObject.FindGameObjectsWithTag ("digestivo");
		estados2 = GameObject.FindGameObjectsWithTag ("lingua");
		estados3 = GameObject.FindGameObjectsWithTag ("figado");
		estados4 = GameObject.FindGameObjectsWithTag ("baco");
		estados5 = GameObject.FindGameObjectsWithTag ("pancreas");
	 }
}
