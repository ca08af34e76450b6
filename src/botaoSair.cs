/*
 * Draws an X button at the top right, sized by onScreenControl.dsm, that quits the application
 * when clicked.
 */
using UnityEngine;

//Botão para sair do programa
[System.Serializable]
public class botaoSair : MonoBehaviour
{
	public GUISkin myskin;
	
	void OnGUI () 
	{
		GUI.skin = myskin;
	
		if (GUI.Button (new Rect (Screen.width-40 * onScreenControl.dsm, 10, 35 * onScreenControl.dsm, 35 * onScreenControl.dsm), "X"))
        {
			Application.Quit();
		}
	}
	
	void Main () 
	{
	
	}
}
