/*
 * Draws two top-right buttons: one toggles the static R1f between 1 and 0 with labels picked by
 * the language in idioma.ew, the other alternately asks the listed body-system scripts to ghost or
 * to hide their parts by setting their static search fields, which each script applies in its own
 * OnGUI.
 */
using UnityEngine;

public class botaoRemoveTudo : MonoBehaviour {

	public Texture texremove;
	public static int R1f = 1;
	public int button;
	
	public string rotation;
	public string subtitles;

	public string rotation_pt;
	public string subtitles_pt;
	public string rotation_us;
	public string subtitles_us;
	public string rotation_sp;
	public string subtitles_sp;
	public string rotation_fr;
	public string subtitles_fr;
	public string rotation_jp;
	public string subtitles_jp;
	
	public GUISkin myskin;

	public void OnGUI (){

		GUI.skin = botaoPele.myskin;
		
		// Languages not listed here, such as la-br, keep whatever labels were set last.
		if ( idioma.ew == "br" ) { subtitles = subtitles_pt; rotation = rotation_pt; }
		if ( idioma.ew == "us" ) { subtitles = subtitles_us; rotation = rotation_us; }
		if ( idioma.ew == "jp" ) { subtitles = subtitles_jp; rotation = rotation_jp; }
		if ( idioma.ew == "fr" ) { subtitles = subtitles_fr; rotation = rotation_fr; }
		if ( idioma.ew == "sp" ) { subtitles = subtitles_sp; rotation = rotation_sp; }
		
		// With dsm 1 on a 1280-wide screen this button spans x 1065 to 1140; the remove button
		// sits at 935 to 975.
		if (R1f == 1 && GUI.Button(new Rect(Screen.width - (215*onScreenControl.dsm), 10, (75*onScreenControl.dsm), (35*onScreenControl.dsm)), subtitles)){
		    R1f = 0;
		}

		if (R1f == 0 && GUI.Button(new Rect(Screen.width - (215*onScreenControl.dsm), 10, (75*onScreenControl.dsm), (35*onScreenControl.dsm)), rotation)){
		    R1f = 1;
		}

		if ( onScreenControl.showControls == 1 ) {
			if (button == 0 && GUI.Button (new Rect(Screen.width - (345*onScreenControl.dsm), 10, (40*onScreenControl.dsm), (35*onScreenControl.dsm)), texremove)) { 
				// First press: skin ghosted, muscles hidden, the others get 1, which for
				// botaoOssos means ghosted with the search target solid.
				botaoPele.search = 1; botaoMusculatura.search = 2; botaoOssos.search = 1; botaoGenitalUrinario.search = 1; botaoRespiratorio.search = 1; botaoNervoso.search = 1; botaoCirculacao.search = 1; botaoDigestivo.search = 1; botaoLinfatico.search = 1; button = 1;
			}

			if (button == 1 && GUI.Button (new Rect(Screen.width - (345*onScreenControl.dsm), 10, (40*onScreenControl.dsm), (35*onScreenControl.dsm)), texremove)) { 
				// Second press: skin and muscles get the same requests, the others get 2, which
				// for botaoOssos hides them.
				botaoPele.search = 1; botaoMusculatura.search = 2; botaoOssos.search = 2; botaoGenitalUrinario.search = 2; botaoRespiratorio.search = 2; botaoNervoso.search = 2; botaoCirculacao.search = 2; botaoDigestivo.search = 2; botaoLinfatico.search = 2; button = 0;
			}
		}

	}
	
	/// <summary>
	/// Asks muscles and the listed systems to hide; skin and skeleton are left out.
	/// </summary>
	public void Main () {
		botaoMusculatura.search = 2; 
		botaoGenitalUrinario.search = 2; 
		botaoRespiratorio.search = 2; 
		botaoNervoso.search = 2; 
		botaoCirculacao.search = 2; 
		botaoDigestivo.search = 2; 
		botaoLinfatico.search = 2;
	}
}
