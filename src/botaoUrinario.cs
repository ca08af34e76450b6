/*
 * Draws one button that cycles the urinary organs through shown, x-ray and deactivated states;
 * these are the objects tagged bexiga, rins and ureter, plus the rins object. It also keeps the
 * penis-tagged objects, prostata and uretra in step with both this system and botaoReprodutor. The
 * button mode btnUrinario moves from 2 to 0 to 1 and back to 2. Each click writes urinario (1
 * x-ray, 0 hidden, 2 shown) for LateUpdate to read. LateUpdate then shows, x-rays or deactivates
 * the shared objects from urinario and botaoReprodutor.reprodutor. The tag arrays and original
 * materials are taken once in Main.
 */
using UnityEngine;

[System.Serializable]
public class botaoUrinario : MonoBehaviour
{
	
	/// <summary>
	/// Both start at 2, the shown state, so the first click sends everything to x-ray.
	/// </summary>
	int btnUrinario = 2;
	public int urinario = 2;
	
	static public int search;
	public int reprodutor = botaoReprodutor.reprodutor;
	
	static public int componente;
	
	public GameObject[] estados;
	public Material mat;
	public GameObject objeto;
	
	public GameObject[] estados2;
	public Material mat2;
	public GameObject objeto2;
	
	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	
	public GameObject[] estados4;
	public Material mat4;
	public GameObject objeto4;
	
	
	public GameObject uretra;
	public Material uretramat;
	public GameObject prostata;
	public Material prostatamat;
	public GameObject rins;
	public Material rinsmat;
	
	
	public Material xray;

	public string rotulo;
	
	public string rotulobr = "Urinário";
	public string rotuloen = "Urinary";
	public string rotulosp;
	
	public GUISkin myskin;
	
	void OnGUI () 
	{
		GUI.skin = myskin;
		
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
			
			//Botões 1
			if (btnUrinario == 0)
			{
				// The y of 460 and height of 50 are fixed pixels, and only the width scales: dsx
				// 1.5 gives 165.
				if(GUI.Button (new Rect(10, 460, 110 * onScreenControl.dsx, 50), " : " +rotulo))
				{
					foreach(GameObject x in estados)
					{
						x.active = false;
					}
					foreach(GameObject x in estados2)
					{
						x.active = false;
					}
					foreach(GameObject x in estados3)
					{
						x.active = false;
					}
					
					rins.active = false;
					
					urinario = 0;
					
					btnUrinario = 1;
				}
			}
			if (btnUrinario == 1)
			{
				if(GUI.Button (new Rect(10, 460, 110 * onScreenControl.dsx, 50), "   " +rotulo))
				{
					foreach(GameObject x in estados)
					{
						x.active = true;
						x.renderer.material = mat;
						// The x-ray click destroys colliders rather than disabling them, so
						// showing adds a new MeshCollider.
						x.AddComponent(typeof(MeshCollider));
					}
					foreach(GameObject x in estados2)
					{
						x.active = true;
						x.renderer.material = mat2;
						x.AddComponent(typeof(MeshCollider));
					}
					foreach(GameObject x in estados3)
					{
						x.active = true;
						x.renderer.material = mat3;
						x.AddComponent(typeof(MeshCollider));
					}
					
					rins.active = true;
					rins.renderer.material = rinsmat;
					
					urinario = 2;
					// Asks LateUpdate to restore the shared objects on its next run.
					componente = 1;
					
					btnUrinario = 2;
				}
			}
			if (btnUrinario == 2)
			{
				
				if(GUI.Button (new Rect(10, 460, 110 * onScreenControl.dsx, 50), ":: " +rotulo))
				{
					foreach(GameObject x in estados)
					{
						x.renderer.material = xray;
						Destroy(x.collider);
					}
					foreach(GameObject x in estados2)
					{
						x.renderer.material = xray;
						Destroy(x.collider);
					}
					foreach(GameObject x in estados3)
					{
						x.renderer.material = xray;
						Destroy(x.collider);
					}
					
					rins.renderer.material = xray;
					urinario = 1;
					
					btnUrinario = 0;
				}
				
			}
	
	}
	
	void LateUpdate () //Quando se tiver que usar o reprodutor, é como se desse uma trava para não mexer no renal aqui
	{
		reprodutor = botaoReprodutor.reprodutor;
		
		// The shown branch wins when either system is at 2, then x-ray, then hidden; for example,
		// urinario 0 with reprodutor 1 puts the shared objects in x-ray.
		if(urinario == 2 || reprodutor == 2)
		{
			// componente limits the restore to one run; clearing it below means the colliders are
			// added once per request.
			if(componente == 1)
			{
				foreach(GameObject x in estados4)
				{
					x.active = true;
					x.renderer.material = mat4;
					x.AddComponent(typeof(MeshCollider));
				}
				prostata.active = true;
				prostata.renderer.material = prostatamat;
				prostata.AddComponent(typeof(MeshCollider));
				
				uretra.active = true;
				uretra.renderer.material = uretramat;
				uretra.AddComponent(typeof(MeshCollider));
				
				componente = 0;
			}
		}
		
		else if(urinario == 1 || reprodutor == 1)
		{
			// Unlike the restore, this branch repeats every frame while its condition holds.
			foreach(GameObject x in estados4)
			{
				x.active = true;
				x.renderer.material = xray;
				Destroy(x.collider);
			}
			prostata.active = true;
			prostata.renderer.material = xray;
			Destroy(prostata.collider);
			
			uretra.active = true;
			uretra.renderer.material = xray;
			Destroy(uretra.collider);
		}
		
		else if(urinario == 0 || reprodutor == 0)
		{
				foreach(GameObject x in estados4)
				{
					x.active = false;
				}
				prostata.active = false;
				uretra.active = false;
		}
	}
		
	void Main () 
	{
		
		objeto = GameObject.FindWithTag("bexiga"); 
		mat = objeto.renderer.material;
		objeto2 = GameObject.FindWithTag("rins"); 
		mat2 = objeto2.renderer.material;
		objeto3 = GameObject.FindWithTag("ureter"); 
		mat3 = objeto3.renderer.material;
		objeto4 = GameObject.FindWithTag("penis");
		mat4 = objeto4.renderer.material;
		
		uretramat = uretra.renderer.material;
		prostatamat = prostata.renderer.material;
		rinsmat = rins.renderer.material;
		
		// FindGameObjectsWithTag returns only active objects, so the arrays are filled here once;
		// the hide click deactivates them, and a later search would miss them.
		estados = GameObject.FindGameObjectsWithTag("bexiga");
		estados2 = GameObject.FindGameObjectsWithTag("rins");
		estados3 = GameObject.FindGameObjectsWithTag("ureter");
		estados4 = GameObject.FindGameObjectsWithTag("penis");
	}
}
