using UnityEngine;

/// <summary>
/// Main camera: orbits its target at distance dist, turned by x about the vertical and y in tilt.
/// A drag of the left mouse turns it, as botaoRotate.rotate allows; a click without a drag on a
/// structure selects or deselects it.
/// </summary>
[System.Serializable]
public class OrbitCam : MonoBehaviour {

	public Transform target;
	public Material matselecao;
	public float velocidade = 3;

	public static Material matselect;
	public static float dist = 5;
	public static float x;
	public static float y;

	private GameObject clicado;
	private bool arrastou;

	public void Start () {
		matselect = matselecao;
	}

	public void LateUpdate () {
		if (Input.GetMouseButtonDown(0)) {
			// The structure under the press; the release selects it if the mouse did not drag.
			RaycastHit hit;
			clicado = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
			arrastou = false;
		}
		if (Input.GetMouseButton(0) && onScreenControl.btnpressed == 0 && (Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0)) {
			arrastou = true;
			if (botaoRotate.rotate != 2) x += Input.GetAxis("Mouse X") * velocidade;
			if (botaoRotate.rotate != 1) y -= Input.GetAxis("Mouse Y") * velocidade;
		}
		if (Input.GetMouseButtonUp(0) && !arrastou && clicado && clicado.GetComponent<legendav4>()) {
			clicado.SendMessage("tagtag", 1);
			if (botaoExcluir.incluir == 0) botaoExcluir.excluir = 1;
		}
		Quaternion rotacao = Quaternion.Euler(y, x, 0);
		transform.rotation = rotacao;
		transform.position = target.position + rotacao * new Vector3(0, 0, -dist);
	}
}
