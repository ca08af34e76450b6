/*
 * Cycles the objects tagged venoso, arterial and coracao between full colour, x-ray and hidden
 * through one IMGUI button. The state field btnCirculacao goes 2 (shown) to 0 (x-ray, colliders
 * off) to 1 (hidden) and back to 2. Each click out of state 2 or 0 searches the tags again into
 * estados, estados2 and estados3. Turning the system back on runs in the circula coroutine over
 * several frames. Other scripts steer it through the static search flag, which OnGUI reads on
 * every pass, and Main records the full-colour materials that circula and the search branch put
 * back.
 */
using UnityEngine;
using System.Collections;  

[System.Serializable]
public class botaoCirculacao : MonoBehaviour{ 
private int btnCirculacao;
/// <summary>
/// Written by other scripts. OnGUI acts only on 1 or 2 and then sets it back to 0; any other value
/// is left as it is.
/// </summary>
static public int search;
/// <summary>
/// Set to 1 while circula runs, which makes OnGUI draw the wait notice.
/// </summary>
private int aguarde;


public GameObject[] estados;
public Material venousMaterial;
public GameObject objeto;
public GameObject[] estados2;
public Material arterialMaterial;
public GameObject objeto2;
public GameObject[] estados3;
public Material heartMaterial;
public GameObject objeto3;
public Material xrayart;
public Material xrayven;
public Material xray;

	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	public string rotulofr;
	public string rotulojp;

	public botaoCirculacao (){
		// Starts in state 2, so the first click x-rays the system.
		btnCirculacao = 2;
		rotulobr = "Circulatório";
		rotuloen = "Circulatory";

	}
	

   public void OnGUI (){
   	GUI.skin = botaoPele.myskin;
		//NOVOS IDIOMAS
	if(idioma.ew == "br") rotulo = rotulobr ;
	if(idioma.ew == "us") rotulo = rotuloen ;
	if(idioma.ew == "sp") rotulo = rotulosp ;
	if(idioma.ew == "fr") rotulo = rotulofr ;
	if(idioma.ew == "jp") rotulo = rotulojp ;
		if(aguarde == 1)GUI.TextArea(new Rect(Screen.width*.5f+10*onScreenControl.dsm, Screen.height*.5f-5, 100*onScreenControl.dsm, 22*onScreenControl.dsm), "Aguarde | Wait");
		if (onScreenControl.showControls == 1) { 
			// All three buttons share one rect; at dsy 1 its top is 280 × 1.1 = 308 pixels.
			if (btnCirculacao == 0 && GUI.Button (new Rect (10, 280 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), " : " + rotulo)) {
				estados = GameObject.FindGameObjectsWithTag ("venoso");
				estados2 = GameObject.FindGameObjectsWithTag ("arterial");
				estados3 = GameObject.FindGameObjectsWithTag ("coracao");
				for (int i = 0, s = estados.Length; i < s; i++) {
					estados [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados2.Length; i < s; i++) {
					estados2 [i].renderer.enabled = false;
				}
				for (int i = 0, s = estados3.Length; i < s; i++) {
					estados3 [i].renderer.enabled = false;
				}
				// Colliders were already turned off by the state-2 click, so only renderers are
				// hidden here.
				btnCirculacao = 1;
			}
			if (btnCirculacao == 1 && GUI.Button (new Rect (10, 280 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), "   " + rotulo)) {
				if (botaoPele.btnPele == 2)
					botaoPele.search = 1;
				// circula uses the arrays filled by the last tag search, here the state-0 click or
				// the search == 2 branch.
				StartCoroutine (circula ());
				btnCirculacao = 2;
			}
			if (btnCirculacao == 2 && GUI.Button (new Rect (10, 280 * onScreenControl.dsy*1.1f, 100*onScreenControl.dsm, 60*onScreenControl.dsy), ":: " + rotulo)) {
				estados = GameObject.FindGameObjectsWithTag ("venoso");
				estados2 = GameObject.FindGameObjectsWithTag ("arterial");
				estados3 = GameObject.FindGameObjectsWithTag ("coracao");
				for (int i = 0, s = estados.Length; i < s; i++) {
					estados [i].renderer.material = xrayven;
					estados [i].collider.enabled = false;
				}
				for (int i = 0, s = estados2.Length; i < s; i++) {
					estados2 [i].renderer.material = xrayart;
					estados2 [i].collider.enabled = false;
				}
				for (int i = 0, s = estados3.Length; i < s; i++) {
					estados3 [i].renderer.material = xray;
					estados3 [i].collider.enabled = false;
				}
				btnCirculacao = 0;
			}
		}

		// Every object turns x-ray and loses its collider. Then searchV2.target alone gets its
		// full-colour material back, if its realtag is one of these three tags. State 0 makes the
		// next click hide the system.
		if (search == 1) {
			estados = GameObject.FindGameObjectsWithTag ("venoso");
			estados2 = GameObject.FindGameObjectsWithTag ("arterial");
			estados3 = GameObject.FindGameObjectsWithTag ("coracao");
			for (int i = 0, s = estados.Length; i < s; i++) {
				estados [i].renderer.material = xrayven;
				estados [i].collider.enabled = false;
			}
			for (int i = 0, s = estados2.Length; i < s; i++) {
				estados2 [i].renderer.material = xrayart;
				estados2 [i].collider.enabled = false;
			}
			for (int i = 0, s = estados3.Length; i < s; i++) {
				estados3 [i].renderer.material = xray;
				estados3 [i].collider.enabled = false;
			}
			if (searchV2.realtag == "venoso")
				searchV2.target.renderer.material = venousMaterial;
			if (searchV2.realtag == "arterial")
				searchV2.target.renderer.material = arterialMaterial;
			if (searchV2.realtag == "coracao")
				searchV2.target.renderer.material = heartMaterial;
			search = 0;
			btnCirculacao = 0;
		}
		// Hides renderers and colliders, and state 1 lets the next click restore the system.
		if (search == 2) {
			estados = GameObject.FindGameObjectsWithTag ("venoso");
			estados2 = GameObject.FindGameObjectsWithTag ("arterial");
			estados3 = GameObject.FindGameObjectsWithTag ("coracao");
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
			search = 0;
			btnCirculacao = 1;
		}
		// Input.mousePosition counts y from the bottom and GUI rects count from the top. With a
		// screen height of 600 and mouse y of 100, the box top is 600 − 100 − 5 = 495.
		if (GUI.tooltip != string.Empty) GUI.TextArea (new Rect (Input.mousePosition.x + 10, Screen.height - Input.mousePosition.y - 5, 210, 22), GUI.tooltip); 
	}

	/// <summary>
	/// Turns the heart, veins and arteries back on one group at a time, and each yield return null
	/// waits one frame between groups. The heart loop runs again at the end.
	/// </summary>
	public IEnumerator circula () {
		aguarde = 1;
		for (int i = 0, s = estados3.Length; i < s; i++) {
			estados3[i].renderer.enabled = true;
			estados3[i].renderer.material = heartMaterial;
			estados3[i].collider.enabled = true;
		}
		yield return null;
		for (int i = 0, s = estados.Length; i < s; i++) {
			estados[i].renderer.enabled = true;
			estados[i].renderer.material = venousMaterial;
			estados[i].collider.enabled = true;
		}
		yield return null;
		for (int i = 0, s = estados2.Length; i < s; i++) {
			estados2[i].renderer.enabled = true;
			estados2[i].renderer.material = arterialMaterial;
			estados2[i].collider.enabled = true;
		}
		yield return null;
		for (int i = 0, s = estados3.Length; i < s; i++) {
			estados3[i].renderer.enabled = true;
			estados3[i].renderer.material = heartMaterial;
			estados3[i].collider.enabled = true;
		}
		aguarde = 0;
	}
    public void Main (){
   		// Each tag needs at least one object, or the next line reads renderer on null.
   		objeto = GameObject.FindWithTag("venoso");
		venousMaterial = objeto.renderer.material;
		objeto2 = GameObject.FindWithTag("arterial");
		arterialMaterial = objeto2.renderer.material;
		objeto3 = GameObject.FindWithTag("coracao");
		heartMaterial = objeto3.renderer.material;
	 }
}
