/*
 * Each frame, turns plano's collider and renderer on while mysearchV2.anatomySearchTerm is
 * non-empty and off when it is empty; releasing the mouse on this object hides plano and sets
 * mysearchV2.update to 1.
 */
using UnityEngine;

[System.Serializable]
public class searchTrava : MonoBehaviour
{
    public GameObject plano;
    
    public void Update()
    {
        if (mysearchV2.anatomySearchTerm != string.Empty)
        {
        	plano.GetComponent<Collider>().enabled = true;
            plano.GetComponent<Renderer>().enabled = true;
        }
        
       
        if (mysearchV2.anatomySearchTerm == string.Empty)
        {
        	plano.GetComponent<Collider>().enabled = false;
            plano.GetComponent<Renderer>().enabled = false;
        }
        
        
    }
    
    /// <summary>
    /// The hide lasts one frame at most if the search term is still non-empty, because the next
    /// Update turns plano back on.
    /// </summary>
    public void OnMouseUp()
    {
    
            plano.GetComponent<Collider>().enabled = false;
            plano.GetComponent<Renderer>().enabled = false;
            mysearchV2.update = 1;
            print("clicou");
            
    }
}
