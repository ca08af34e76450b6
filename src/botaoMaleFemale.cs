/*
 * Lets the user switch between a male and a female body with one on-screen button slot. The button
 * is drawn only while onScreenControl.showControls is 1 and shows the texture of the body not on
 * display; a click flips the static macho flag and raises the static search flag. The same OnGUI
 * pass then sees search at 1, puts the chosen body at the origin, drops the other 20 units down
 * and clears search, so any code that sets search to 1 gets the positions reapplied.
 */
using System;
[Serializable()]
public class botaoMaleFemale : UnityEngine.MonoBehaviour
{
    
    [NonSerialized()]
    public static int search;

    public UnityEngine.Texture texmale;

    public UnityEngine.Texture texfemale;

    [NonSerialized()]
    public static int macho = 1;

    public UnityEngine.GameObject male;

    public UnityEngine.GameObject female;

    public virtual void OnGUI()
    {
        if (onScreenControl.showControls == 1)
        {
            if (macho == 0)
            {
                // The button sits at top right: with onScreenControl.dsm at 1 and a 1280-wide
                // screen it spans x 1020 to 1060 and is 35 high.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (260 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), texmale))
                {
                    macho = 1;
                    search = 1;
                }
            }
            if (macho == 1)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (260 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), texfemale))
                {
                    macho = 0;
                    search = 1;
                }
            }
        }
        if (search == 1)
        {
            if (macho == 1)
            {
                male.transform.position = new UnityEngine.Vector3(0, 0, 0);
                female.transform.position = new UnityEngine.Vector3(0, -20, 0);
            }
            if (macho == 0)
            {
                male.transform.position = new UnityEngine.Vector3(0, -20, 0);
                female.transform.position = new UnityEngine.Vector3(0, 0, 0);
            }
            search = 0;
        }
    }

    /// <summary>
    /// Main looks up the two bodies by tag, parks the female one and sets macho to 1, so the male
    /// body is shown at start, as the button's state says.
    /// </summary>
    public virtual void Main()
    {
        male = UnityEngine.GameObject.FindWithTag("male");
        female = UnityEngine.GameObject.FindWithTag("female");
        female.transform.position = new UnityEngine.Vector3(0, -20, 0);
        macho = 1;
    }
}
