/*
 * Draws the static legenda2 caption in a text area up and to the right of the mouse pointer, with
 * a "<" marker to its left, but only while botaoRemoveTudo.R1f is 0.
 */
using UnityEngine;

[System.Serializable]
public class  legendav2 : MonoBehaviour {

	public static string legenda2 = "clique e arraste para mover";
	public static string legenda3 = "clique e arraste para mover";
	
	public void OnGUI () {
	if (botaoRemoveTudo.R1f == 0) {
	GUI.skin = botaoPele.myskin;
	GUI.TextArea(new Rect(Input.mousePosition.x + 10, Screen.height - Input.mousePosition.y - 70*onScreenControl.dsm, 210*onScreenControl.dsm, 22*onScreenControl.dsm), legenda2);
	// The marker is drawn white when botaoSkybox.claro is 0 and black when it is 1; any other
	// value leaves GUI.color unchanged.
	if (botaoSkybox.claro == 0) {
	GUI.color=Color.white;
	}
	if (botaoSkybox.claro == 1) {
	GUI.color=Color.black;
	}
	GUI.Label(new Rect(Input.mousePosition.x - 10, Screen.height - Input.mousePosition.y - 70*onScreenControl.dsm, 20, 22*onScreenControl.dsm), "<");
	}
	}
}
