using UnityEngine;
using System.Collections;

[System.Serializable]
public class onScreenControl : MonoBehaviour
{

public GameObject target; //the object to be moved
 
public float velomovi; //the float velocity movement
 
public Texture upTexture; //Up button texture for x,y,z move object
public Texture downTexture; //Down button texture for x,y,z move object
public Texture rightTexture; //Right button texture for x,y,z move object
public Texture leftTexture; //Left button texture for x,y,z move object
 
public Texture rupTexture; //Up button texture for rotate camera
public Texture rdownTexture; //Down button texture for rotate camera
public Texture rrightTexture; //Right button texture for rotate camera
public Texture rleftTexture; //Left button texture for rotate camera
 
[System.NonSerialized]
public static int showControls = 1;  //show or not onGUI on/off button
[System.NonSerialized]
public static int toshowControls = 1; //to show or not onGUI on/off button
[System.NonSerialized]
public static int btnpressed; //set to 1 while a control button is pressed
 
[System.NonSerialized]
public static float dsx; //width resolution proportion to 800, ex. 1024/800 = 1.28
[System.NonSerialized]
public static float dsy; //height resolution proportion to 640, ex. 768/640 = 1.2
[System.NonSerialized]
public static float dsm; //screen resolution proportion, ex. round((1024+768)/135) * 0.1 = 1.3
public float sw;
public float sy;

public void LateUpdate ()
{
// Copy the requested visibility once per frame so every OnGUI pass in the next frame sees one
// steady value, even if a button changes the request mid-frame.
showControls= toshowControls;

sw = Screen.width;
sy = Screen.height;
dsx = (sw)/800;
dsy = (sy)/640;
 
// Keep two decimals, e.g. 1366/800 = 1.7075 becomes 1.71.
dsx = Mathf.Round (dsx * 100) / 100; 
dsy = Mathf.Round (dsy * 100) / 100; 
 
// Combined scale with one decimal, e.g. 1024x768: (1792/135)=13.27, rounded 13, times .1 = 1.3.
dsm = (Mathf.Round((sw+sy)/135)) * .1f;
}


public void Update ()
{
// The Menu key reopens hidden controls; the change waits one frame through Show1 so the same key
// release isn't also read as a hide.
if(showControls == 0 && Input.GetKeyUp(KeyCode.Menu)){StartCoroutine(Show1());}
}


public void OnGUI()
{
//Rect (horizontal position, vertical position, witdh, height)
GUI.skin = botaoPele.myskin;


// Shown only while hidden, at the same spot as the ">>" button, so the two swap in place.
if(showControls == 0 && GUI.Button (new Rect (Screen.width-70*dsx, 65*dsy, 56*dsx, 40*dsy), "<<"))
	{
		toshowControls = 1;
	}
    
    
// All controls stay off while a search term is active, so the overlay plane takes the clicks.
if(mysearchV2.anatomySearchTerm == string.Empty )
 {
 if(showControls == 1)
	{
	// Cleared on every OnGUI pass and set again by any held button, so it reads 1 only while a
	// button is pressed.
	btnpressed = 0;
	
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 130*dsy, 60*dsx, 40*dsy), upTexture))
		{ 
		// Pan speed grows with camera distance so the model moves at a similar screen speed when
		// zoomed out; the move is relative to the camera's axes.
		target.transform.Translate(new Vector3(0,1,0) * velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform); 
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 210*dsy, 60*dsx, 40*dsy), downTexture))
		{ 
		target.transform.Translate(new Vector3(0,1,0) * -velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform); 
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-70*dsx, 170*dsy, 60*dsx, 40*dsy), rightTexture))
		{ 
		target.transform.Translate(new Vector3(1,0,0) * velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform);
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 170*dsy, 60*dsx, 40*dsy), leftTexture))
		{ 
		target.transform.Translate(new Vector3(1,0,0) * -velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform); 
		btnpressed = 1;
		}
 
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 270*dsy, 60*dsx, 40*dsy), rupTexture))
		{ 
		OrbitCam.y += -(30 * Time.deltaTime);
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 350*dsy, 60*dsx, 40*dsy), rdownTexture))
		{ 
		OrbitCam.y += (30 * Time.deltaTime);
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-70*dsx, 310*dsy, 60*dsx, 40*dsy), rrightTexture))
		{ 
		OrbitCam.x += (30 * Time.deltaTime);
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 310*dsy, 60*dsx, 40*dsy), rleftTexture))
		{
		OrbitCam.x += -(30 * Time.deltaTime);
		btnpressed = 1;
		}
		
 
	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 65*dsy, 56*dsx, 40*dsy), "+"))
		{
		OrbitCam.dist += 3*Time.deltaTime;
		btnpressed = 1;
		}
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 65*dsy, 56*dsx, 40*dsy), "-"))
		{
		OrbitCam.dist += -(3*Time.deltaTime);
		btnpressed = 1;
		}
	
	
	if(GUI.Button (new Rect (Screen.width-70*dsx, 65*dsy, 56*dsx, 40*dsy), ">>"))
		{
		toshowControls = 0;
		}
    // Delayed a frame for the same reason as in Update, so the release doesn't reopen the controls
    // at once.
    if(Input.GetKeyUp(KeyCode.Menu))
		{StartCoroutine(Show0());}
	   
	}//showControls
}
}

/// <summary>
/// Waits one frame before hiding the controls.
/// </summary>
public IEnumerator Show0() {
  yield return null;
  toshowControls = 0;
}
 
public IEnumerator Show1() {
  yield return null;
  toshowControls = 1;
}
}
