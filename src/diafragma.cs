/*
 * Every frame forces this object's material back to the Certo texture, and sets normal as its bump
 * map when one is assigned.
 */
using UnityEngine;

[System.Serializable]
public class diafragma : MonoBehaviour
{
	public Texture Certo;
	public Texture normal;
	
	void Update () 
	{
		//Isso é para ficar apenas no respiratório
		if (renderer.material.mainTexture != Certo)
		{
			renderer.material.mainTexture = Certo;
		}
		if (normal != null)
		{
			renderer.material.SetTexture("_BumpMap", normal);
		}
	}	
	
	void Main () 
	{
	
	}
}
