using UnityEngine;

[System.Serializable]
public class objectlabel : MonoBehaviour {

public Transform target;  //Object that the the label is going to be placed above.

//Offset position above object (up, above the object, is done with Vector3.up).
public Vector3 offset = Vector3.up;
private Vector3 ponto;

public void LateUpdate () {
    // Projected in LateUpdate, so the position reflects movement from every Update this frame.
    ponto = Camera.main.WorldToViewportPoint(target.position + offset);
}

public void OnGUI () {
    // Viewport y points up and GUI y points down, so it is flipped against Screen.height.
    GUI.Label(new Rect(ponto.x * Screen.width, Screen.height - ponto.y * Screen.height, 200, 22), "estrutura");
}
}
