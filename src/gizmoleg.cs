/*
 * Draws a small icon and a caption beside this object's on-screen position while the object is
 * tagged "select". The caption is chosen by the current language code in idioma.ew. Start copies
 * the six caption strings from the legendav4 component on the same object, so that component must
 * be present. OnGUI then projects the object's position through the main camera on every GUI
 * event, and draws nothing when the tag or language matches no branch.
 */
using UnityEngine;

[System.Serializable]
public class gizmoleg : MonoBehaviour {

public Texture ev;


public Transform target; //Object that the the label is going to be placed above.
 
private Vector3 ponto;

	public string textbr;
	public string textus;
	public string textla;
	public string textsp;
	public string textjp;
	public string textfr;


public void OnGUI () {
    // Viewport coordinates run from 0 to 1 with y pointing up. Multiplying by the screen size and
    // subtracting y from Screen.height converts them to GUI pixels, where y grows downward. For
    // example, ponto (0.5, 0.25) on an 800x600 screen gives (400, 450).
    ponto = Camera.main.WorldToViewportPoint(target.position);
    if (gameObject.tag == "select" && idioma.ew == "br") {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    // The caption starts 18 pixels to the right of the icon's left edge, so it overlaps the
    // 22-pixel icon by 4 pixels.
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textbr);
    }
    if (gameObject.tag == "select" && idioma.ew == "us") {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textus);
    }
    // Both Latin modes show the same textla caption.
    if (gameObject.tag == "select" && (idioma.ew == "la-br" || idioma.ew == "la-us")) {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textla);
    }
    if (gameObject.tag == "select" && idioma.ew == "sp") {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textsp);
    }
     if (gameObject.tag == "select" && idioma.ew == "fr") {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textfr);
    }
     if (gameObject.tag == "select" && idioma.ew == "jp") {
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 22,22), ev);
    GUI.Label(new Rect(ponto.x * Screen.width + 18, Screen.height - ponto.y * Screen.height, 200,22), textjp);
    }
}
public void Start () {
    // Start replaces any target set in the inspector with this object's own transform.
    target = gameObject.transform;
    
    // Each string is copied once, at start, so later reassignments of legendav4's fields do not
    // reach this component.
    textbr = gameObject.GetComponent<legendav4>().textbr;
    textus = gameObject.GetComponent<legendav4>().textus;
    textla = gameObject.GetComponent<legendav4>().textla;   
    textsp = gameObject.GetComponent<legendav4>().textsp;
    textfr = gameObject.GetComponent<legendav4>().textfr;
    textjp = gameObject.GetComponent<legendav4>().textjp;
}
 
 
 
}
