using UnityEngine;

[System.Serializable]
public class framerate : MonoBehaviour
{

	public float updateInterval = 0.5f;
	private float accum   = 0; // FPS accumulated over the interval
	private int frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	static public float media;
	static public int framerate2;
	
	
	void Start()
	{
		// Disables itself when no GUIText is attached, so the static framerate values stay 0.
		if( !guiText )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}

	void Update(){
		timeleft -= Time.deltaTime;
		// Each frame adds its instant FPS (scaled by timeScale), so accum/frames is the mean; for
		// example 30 frames summing 1800 gives 60.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			guiText.text = "Framerate:" + (accum/frames).ToString("f2");
			
			// Truncated, not rounded: 59.9 becomes 59.
			framerate2 = (int)(accum/frames);
			media = accum/frames;
	
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
			}
		}
	
	void Main () 
	{
	
	}
}
