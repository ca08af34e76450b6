using UnityEngine;

[System.Serializable]
public class highpoly : MonoBehaviour {

public void Update () {
}
}
