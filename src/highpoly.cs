/*
 * Every frame sets this object's mesh to alta when botaoHighpoly.hpoly is 1, and to baixa
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class highpoly : MonoBehaviour {

public Mesh alta;
public Mesh baixa;

public void Update () {
GetComponent<MeshFilter>().mesh = botaoHighpoly.hpoly == 1 ? alta : baixa;
}
}
