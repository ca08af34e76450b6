using UnityEngine;

/// <summary>
/// The start screen's help notice: two lines in the language saved in PlayerPrefs "line". la-br
/// takes the Portuguese lines, and any code without lines of its own the English ones.
/// </summary>
[System.Serializable]
public class LanguageSelector : MonoBehaviour {
public string idioma;
public string line;
public int runonce;

	public string Line1Br  ;
	public string Line2Br  ;

	public string Line1Us  ;
	public string Line2Us  ;

	public string Line1Sp  ;
	public string Line2Sp  ;

	public string Line1Fr  ;
	public string Line2Fr  ;

	public string Line1Jp  ;
	public string Line2Jp  ;

	public GUISkin myskin;

	public LanguageSelector (){
		idioma ="us";
		runonce = 1;
		
	}




	/// <summary>
	/// Runs once. A line value outside the listed codes leaves idioma unchanged.
	/// </summary>
	public void Start (){
	
		if (runonce == 1) {
			line = PlayerPrefs.GetString("line");
			if (line == "us") idioma = "us";
			if (line == "br") idioma = "br";
			if (line == "sp") idioma = "sp";
			if (line == "fr") idioma = "fr";
			if (line == "jp") idioma = "jp";
			if (line == "la-br") idioma = "la-br";
			if (line == "la-us") idioma = "la-us";
			runonce = 0;
		} 
	}

	public void OnGUI(){
		// Both labels are 500 wide at x = width/2 - 250, so they are centred; on a 1280-pixel
		// screen x is 390.
		GUI.skin = myskin;
//aviso help
		string line1 = Line1Us, line2 = Line2Us;
		if (idioma == "br" || idioma == "la-br") { line1 = Line1Br; line2 = Line2Br; }
		if (idioma == "sp") { line1 = Line1Sp; line2 = Line2Sp; }
		if (idioma == "fr") { line1 = Line1Fr; line2 = Line2Fr; }
		if (idioma == "jp") { line1 = Line1Jp; line2 = Line2Jp; }
		GUI.Label (new Rect (Screen.width/2-250, Screen.height/2+50, 500, 25), line1);
		GUI.Label (new Rect (Screen.width/2-250, Screen.height/2+90, 500, 25), line2);
	}
	public void Main (){}
}
