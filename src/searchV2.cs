using UnityEngine;

/// <summary>
/// Search result: when search is 1, finds the structure whose name in the current language is
/// target1, shows it and has every body system x-ray all but it.
/// </summary>
[System.Serializable]
public class searchV2 : MonoBehaviour {

	public static string target1;
	public static int search;
	public static string realtag;
	public static GameObject target;

	public void Update () {
		if (search == 1) {
			foreach (legendav4 estrutura in FindObjectsOfType(typeof(legendav4))) {
				if (estrutura.text != null && estrutura.text.ToLower() == target1.ToLower()) {
					target = estrutura.gameObject;
					realtag = target.tag;
					target.renderer.enabled = true;
					botaoPele.search = 1; botaoMusculatura.search = 1; botaoOssos.search = 1; botaoRespiratorio.search = 1; botaoCirculacao.search = 1; botaoNervoso.search = 1; botaoDigestivo.search = 1; botaoGenitalUrinario.search = 1; botaoLinfatico.search = 1;
					break;
				}
			}
			search = 0;
		}
	}
}
