/*
 * Draws a three-state toggle button whose texture shows the value of the static rotate; each click
 * advances it from 0 to 1 to 2 and back to 0, and the button only appears while
 * onScreenControl.showControls is 1.
 */
using UnityEngine;

[System.Serializable]
public class botaoRotate : MonoBehaviour
{
	static public int rotate;
	
	public Texture rotate0;
	public Texture rotate1;
	public Texture rotate2;
	
	
	void OnGUI () 
	{
	if (rotate == 0 && onScreenControl.showControls == 1)
		{
			// x is Screen.width minus 302*dsm: on a 1280-pixel-wide screen with dsm 1 the button
			// starts at 978.
			if (GUI.Button (new Rect (Screen.width-302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate0))
        	{
				rotate = 1;
			}
		}
		
	if (rotate == 1 && onScreenControl.showControls == 1)
		{
			if (GUI.Button (new Rect (Screen.width-302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate1))
        	{
				rotate = 2;
			}
		}
		
	if (rotate == 2 && onScreenControl.showControls == 1)
		{
			if (GUI.Button (new Rect (Screen.width-302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate2))
        	{
				rotate = 0;
			}
		}
	}

	
	
	void Main () 
	{
	
	}
}
