using UnityEngine;

/// <summary>
/// Bone caption: while legendaosso is 1 and the bone is shown, its name in the current language
/// is drawn at its place on the screen.
/// </summary>
[System.Serializable]
public class legendaOssos : MonoBehaviour {

	public static int legendaosso;

	public void OnGUI () {
		if (legendaosso == 1 && renderer.enabled) {
			Vector3 ponto = Camera.main.WorldToViewportPoint(transform.position);
			GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 200, 22), GetComponent<legendav4>().text);
		}
	}
}
