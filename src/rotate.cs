using UnityEngine;

[System.Serializable]
public class rotate : MonoBehaviour 
{
[System.NonSerialized]
public static int modo = 0;
public Texture rotate0;
public Texture rotate1;
public Texture rotate2;

public void OnGUI() {
  	// The mode button is drawn only while the other controls are shown.
  	if(onScreenControl.showControls == 1)  
	{

	// Each click moves modo one step through 0, 1, 2 and back to 0; at most one branch draws per
	// pass because only one value matches.
	if(modo == 0 && GUI.Button(new Rect (Screen.width-443*onScreenControl.dsx, 10*onScreenControl.dsy, 35*onScreenControl.dsx, 35*onScreenControl.dsy), rotate0))
	{
	modo = 1;	
	}

	if(modo == 1 && GUI.Button(new Rect (Screen.width-443*onScreenControl.dsx, 10*onScreenControl.dsy, 35*onScreenControl.dsx, 35*onScreenControl.dsy), rotate1))
	{
	modo = 2;	
	}
	
	if(modo == 2 && GUI.Button(new Rect (Screen.width-443*onScreenControl.dsx, 10*onScreenControl.dsy, 35*onScreenControl.dsx, 35*onScreenControl.dsy), rotate2))
	{
	modo = 0;	
	}
}

}
}
