/*
 * Draws one on-screen button that cycles the respiratory organs, found by the tags pulmao,
 * traqueia, laringe, laringe2 and diafragma, through display modes, and applies one-shot requests
 * posted to the static search field. The private btnRespiratorio holds the mode, and each click
 * moves it from 3 to 2 to 0 to 1 and back to 3. Mode 3 is reached by the click that shows every
 * group with its own material. Mode 2 follows the click that puts the lungs and laringe2 in x-ray,
 * mode 0 has every group in x-ray, and mode 1 has them all hidden. Own materials come from mat,
 * mat2, mat3 and mat5, which Main takes from the first object of each tag, and x-ray uses xray.
 * The button only runs while onScreenControl.showControls is 1, but search requests are handled on
 * every pass.
 */
using UnityEngine;

[System.Serializable]
public class botaoRespiratorio : MonoBehaviour
{
	/// <summary>
	/// Button mode, starting at 3; the four values are tested one after another below, and each
	/// click writes the next one.
	/// </summary>
	int btnRespiratorio = 3;
	/// <summary>
	/// Static request set by other scripts: 1 puts every group in x-ray and restores searchV2's
	/// target, 2 hides every group; it is set back to 0 once handled.
	/// </summary>
	static public int search;
	
	public GameObject[] estados;
	public Material mat;
	public GameObject objeto;
	
	public GameObject[] estados2;
	public Material mat2;
	public GameObject objeto2;
	
	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	
	/// <summary>
	/// The laringe2 group has no material or object field of its own and is restored with mat3, the
	/// laringe material.
	/// </summary>
	public GameObject[] estados4;
	
	public GameObject[] estados5;
	public Material mat5;
	public GameObject objeto5;
	
	public Material xray;

	public string rotulo;
	
	public string rotulobr = "Respiratório";
	public string rotuloen = "Respiratory";
	public string rotulosp;
	public string rotulola;
	public string rotulofr;
	public string rotulojp;
	
	
	void OnGUI () 
	{
		GUI.skin = botaoPele.myskin;
		
		// Picks the label for idioma.ew; la-br and la-us both use rotulola, and a code not listed
		// here leaves rotulo as it was.
		if (idioma.ew == "br")
    	{
       	 	rotulo = rotulobr;
    	}
    	if (idioma.ew == "us")
    	{
       	 	rotulo = rotuloen;
    	}
		if (idioma.ew == "sp")
    	{
       	 	rotulo = rotulosp;  
    	}
		if (idioma.ew == "la-br")
    	{
       	 	rotulo = rotulola;
    	}
		if (idioma.ew == "la-us")
    	{
       	 	rotulo = rotulola;  
    	}
		if (idioma.ew == "fr")
    	{
       	 	rotulo = rotulofr;
    	}
		if (idioma.ew == "jp")
    	{
       	 	rotulo = rotulojp;
    	}
		
		//Se o botão estiver ok	 
		if (onScreenControl.showControls == 1)
		{
			
			//Botões 1
			if (btnRespiratorio == 0)
			{
				// All five groups are re-queried so the hide click reaches every group; these are
				// also the arrays the mode 1 click walks afterwards.
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados4 = GameObject.FindGameObjectsWithTag("laringe2");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				
				// All four modes use the same rectangle, so only the label prefix tells them
				// apart; with dsy and dsm at 1 the button sits at (10, 242), 100 by 60.
				if(GUI.Button (new Rect(10, 220 * onScreenControl.dsy * 1.1f, 100 * onScreenControl.dsm, 60 * onScreenControl.dsy), " : " +rotulo))
				{
					// Only renderers are switched off here; the x-ray steps that lead to mode 0
					// have already disabled the colliders.
					foreach(GameObject x in estados)
					{
						x.renderer.enabled = false;
					}
					foreach(GameObject x in estados2)
					{
						x.renderer.enabled = false;
					}
					foreach(GameObject x in estados3)
					{
						x.renderer.enabled = false;
					}
					foreach(GameObject x in estados4)
					{
						x.renderer.enabled = false;
					}
					foreach(GameObject x in estados5)
					{
						x.renderer.enabled = false;
					}
					
					btnRespiratorio = 1;
				}
			}
			// Mode 1 queries no tags; it walks the arrays last filled, which the mode 0 pass and
			// the search == 2 path both fill with all five groups.
			if (btnRespiratorio == 1)
			{
				if(GUI.Button (new Rect(10, 220 * onScreenControl.dsy * 1.1f, 100 * onScreenControl.dsm, 60 * onScreenControl.dsy), "   " +rotulo))
				{
					// With the skin at state 2, showing this system also posts search 1 to
					// botaoPele.
					if (botaoPele.btnPele == 2)
					{
						botaoPele.search = 1;
					}
					foreach(GameObject x in estados)
					{
						x.renderer.enabled = true;
						x.renderer.material = mat;
						x.collider.enabled = true;
					}
					foreach(GameObject x in estados2)
					{
						x.renderer.enabled = true;
						x.renderer.material = mat2;
						x.collider.enabled = true;
					}
					foreach(GameObject x in estados3)
					{
						x.renderer.enabled = true;
						x.renderer.material = mat3;
						x.collider.enabled = true;
					}
					foreach(GameObject x in estados4)
					{
						x.renderer.enabled = true;
						x.renderer.material = mat3;
						x.collider.enabled = true;
					}
					foreach(GameObject x in estados5)
					{
						x.renderer.enabled = true;
						x.renderer.material = mat5;
						x.collider.enabled = true;
					}
					
					btnRespiratorio = 3;
				}
			}
			// laringe2 is not re-queried because the previous click already put it in x-ray.
			if (btnRespiratorio == 2)
			{
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				
				if(GUI.Button (new Rect(10, 220 * onScreenControl.dsy * 1.1f, 100 * onScreenControl.dsm, 60 * onScreenControl.dsy), ":: " +rotulo))
				{
					// Puts the remaining three groups in x-ray with colliders off, so after this
					// click every group is x-ray and none can be hit.
					foreach(GameObject x in estados3)
					{
						x.renderer.material = xray;
						x.collider.enabled = false;
					}
					foreach(GameObject x in estados2)
					{
						x.renderer.material = xray;
						x.collider.enabled = false;
					}
					foreach(GameObject x in estados5)
					{
						x.renderer.material = xray;
						x.collider.enabled = false;
					}
					
					btnRespiratorio = 0;
				}
			}
			
			//BOTÕES 2
			if (btnRespiratorio == 3)
			{	
				// Only the lungs and laringe2 are queried because the normal click touches only
				// these two groups.
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados4 = GameObject.FindGameObjectsWithTag("laringe2");
				
				// With the skin in state 2, this click switches every system to x-ray through its
				// search flag (musculature to 2) and does not advance btnRespiratorio.
				if(GUI.Button (new Rect(10, 220 * onScreenControl.dsy * 1.1f, 100 * onScreenControl.dsm, 60 * onScreenControl.dsy), "::: " +rotulo))
				{
					if (botaoPele.btnPele == 2)
					{
						botaoPele.search = 1;
						botaoMusculatura.search = 2;
						botaoOssos.search = 1;
						botaoGenitalUrinario.search = 1;
						botaoLinfatico.search = 1;
						botaoDigestivo.search = 1;
						botaoNervoso.search = 1;
						botaoCirculacao.search = 1;
					}
					else
					{
					// Outside skin state 2, the lungs and laringe2 go to x-ray with colliders off,
					// and the mode moves to 2.
					foreach(GameObject x in estados)
					{
						x.renderer.material = xray;
						x.collider.enabled = false;
					}
					foreach(GameObject x in estados4)
					{
						x.renderer.material = xray;
						x.collider.enabled = false;
					}
					
					btnRespiratorio = 2;
					}
				}
			}
			
		}
		 
		// Handled outside the showControls check, so a request applies even while the buttons are
		// hidden; resetting search at the end keeps later OnGUI calls from repeating it.
		if(search == 1)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			
			foreach(GameObject x in estados)
			{
				x.renderer.material = xray;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados2)
			{
				x.renderer.material = xray;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados3)
			{
				x.renderer.material = xray;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados4)
			{
				x.renderer.material = xray;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados5)
			{
				x.renderer.material = xray;
				x.collider.enabled = false;
			}
			
			// Only the searched object gets its group's material back, chosen by its tag, and its
			// collider stays off from the loops above; any other realtag leaves every group in
			// x-ray.
			if(searchV2.realtag == "pulmao")
			{
				searchV2.target.renderer.material = mat;
			}
			
			if(searchV2.realtag == "traqueia")
			{
				searchV2.target.renderer.material = mat2;
			}
			
			if(searchV2.realtag == "laringe")
			{
				searchV2.target.renderer.material = mat3;
			}
			if(searchV2.realtag == "laringe2")
			{
				searchV2.target.renderer.material = mat3;
			}
			
			if(searchV2.realtag == "diafragma")
			{
				searchV2.target.renderer.material = mat5;
			}
			
			search = 0;
			// Mode 0 matches the all-x-ray display, so the next click hides the groups.
			btnRespiratorio = 0;
			
		}
		
		// Hides and disables the colliders of all five groups, then sets mode 1 so the next click
		// restores them.
		if(search == 2)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			
			foreach(GameObject x in estados)
			{
				x.renderer.enabled = false;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados2)
			{
				x.renderer.enabled = false;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados3)
			{
				x.renderer.enabled = false;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados4)
			{
				x.renderer.enabled = false;
				x.collider.enabled = false;
			}
			
			foreach(GameObject x in estados5)
			{
				x.renderer.enabled = false;
				x.collider.enabled = false;
			}
			
			search = 0;
			btnRespiratorio = 1;
			
		}
	
	}
	
		
	/// <summary>
	/// Caches the material of the first object found for each tag except laringe2, so the show
	/// click and the search highlight can restore it after xray replaced it.
	/// </summary>
	void Main () 
	{
		objeto = GameObject.FindWithTag("pulmao"); 
		mat = objeto.renderer.material;
		objeto2 = GameObject.FindWithTag("traqueia"); 
		mat2 = objeto2.renderer.material;
		objeto3 = GameObject.FindWithTag("laringe"); 
		mat3 = objeto3.renderer.material;
		objeto5 = GameObject.FindWithTag("diafragma"); 
		mat5 = objeto5.renderer.material;
		
	}
}
