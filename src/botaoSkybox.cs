/*
 * Draws one day/night button whose current texture, held in ButtonText, is its state; each click
 * moves it through night, day2, night2 and day in a loop. Clicking on the night or night2 texture
 * darkens the camera background, hides @base and sets the static claro to 0. Clicking on day2 or
 * day lightens the background, shows @base and sets claro to 1, and it also shows (day2) or hides
 * (day) the renderers of the planos01 and planos02 objects. Main sets the skybox to dayMaterial
 * and collects the two plane groups by tag. The nested old class is a two-state form of the same
 * toggle.
 */
using UnityEngine;

[System.Serializable]
public class botaoSkybox : MonoBehaviour
{
    public Material dayMaterial;
    public Material nightMaterial;
    public Texture day;
	public Texture night;
	public Texture day2;
	public Texture night2;
	public GameObject @base;
	public Texture ButtonText;
	
	/// <summary>
	/// Static light flag read as botaoSkybox.claro: 1 for the light background, 0 for the dark one;
	/// it starts at 1.
	/// </summary>
	static public int claro = 1;
	
	public GameObject[] planos01;
	public GameObject[] planos02 ;
	
	void OnGUI () 
	{
	
		if (onScreenControl.showControls == 1)
		{
			
		//Noite			
		if (ButtonText == night) 
		{
			if (GUI.Button (new Rect (Screen.width-387 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), ButtonText))        
			{
				ButtonText = day2;
						
				camera.backgroundColor = new Color(0.05f, 0.05f, 0.05f,1);
				@base.renderer.enabled = false;
				claro = 0; //Torna o terreno preto
        	}
		}
		
		//Dia fechado
		if (ButtonText == day2) 
		{
			if (GUI.Button (new Rect (Screen.width-387 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), ButtonText))        
			{
				ButtonText = night2;
				
				camera.backgroundColor = new Color(0.9f, 0.9f, 0.9f,1);
				@base.renderer.enabled = true;
				foreach (GameObject x in planos01)
				{
					x.renderer.enabled = true;
				}
				foreach (GameObject x in planos02)
				{
					x.renderer.enabled = true;
				}
				
				claro = 1; //Torna o terreno claro
        	}
		}
		
		//Noite fechado
		if (ButtonText == night2) 
		{
			if (GUI.Button (new Rect (Screen.width-387 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), ButtonText))
        	{
				ButtonText = day;
			
				camera.backgroundColor = new Color(0.05f, 0.05f, 0.05f,1);
				@base.renderer.enabled = false;
				claro = 0;
			}
			}
			
			//Dia aberto
		if (ButtonText == day) 
		{
			if (GUI.Button (new Rect (Screen.width-387 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), ButtonText))
        	{
				ButtonText = night;
				
				camera.backgroundColor = new Color(0.9f, 0.9f, 0.9f,1);
				@base.renderer.enabled = true;
				foreach (GameObject x in planos01)
				{
					x.renderer.enabled = false;
				}
				foreach (GameObject x in planos02)
				{
					x.renderer.enabled = false;
				}
				
				claro = 1;
			}
			}		
		}
	}
	
	void Main () 
	{
        RenderSettings.skybox = dayMaterial;
		
		planos01 = GameObject.FindGameObjectsWithTag ("planos01");
		planos02 = GameObject.FindGameObjectsWithTag ("planos02");
		
	}

	[System.Serializable]
	public class old : MonoBehaviour
	{
		public Texture day;
		public Texture night;
		public GameObject @base;
		public Texture ButtonText;
		
		public old ()
		{
			ButtonText = day;
		}
			
		void OnGUI () 
		{
		
			//Dia
			if (ButtonText == day)
			{
				if (onScreenControl.showControls == 1)
			{
				if (GUI.Button (new Rect (Screen.width-407 * onScreenControl.dsx, 10* onScreenControl.dsy, 40* onScreenControl.dsx, 35* onScreenControl.dsy), ButtonText))        
	        	{
					ButtonText = night;
	        		
					camera.backgroundColor = new Color(0.05f, 0.05f, 0.05f,1);
					@base.renderer.enabled = false;
					}
				}
			}
			
			//Noite			
			if (ButtonText == night) 
			{
				if (onScreenControl.showControls == 1)
				{
				if (GUI.Button (new Rect (Screen.width-407 * onScreenControl.dsx, 10* onScreenControl.dsy, 40* onScreenControl.dsx, 35* onScreenControl.dsy), ButtonText))
	        	{
					ButtonText = day;
					
					camera.backgroundColor = new Color(0.9f, 0.9f, 0.9f,1);
					@base.renderer.enabled = true;
					}
				}
			}		
		}	
		
		void Main () 
		{
		
		}
	}
}
