/*
 * Drives a single button that peels the three muscle layers, tagged musculo1, musculo2 and
 * musculo3, one step per click, tracked by the static btnMuscles from 7 down to 1. Each layer is
 * first turned to x-ray with its colliders off and then hidden, musculo1 first. At 2 a click hides
 * everything, and at 1 a click starts the Muscles coroutine, which restores all layers over
 * several frames and returns to 7. The static search flag lets other code jump the cycle: 1 shows
 * every layer in x-ray with the searched object in the muscle material, and 2 hides every layer.
 */
using System;
[Serializable()]
public class botaoMusculatura : UnityEngine.MonoBehaviour
{
    
    [NonSerialized()]
    public static int search;

    /// <summary>
    /// Click state of the button: 7 is all layers in the muscle material, 6 and 5 are musculo1 in
    /// x-ray then hidden, 4 and 3 the same for musculo2, 2 is musculo3 in x-ray, and 1 is
    /// everything hidden. The number of colons in the label drops along with it.
    /// </summary>
    [NonSerialized()]
    public static int btnMuscles = 7;

    public UnityEngine.GameObject[] estados;

    public UnityEngine.Material mat;

    public UnityEngine.GameObject[] estados2;

    public UnityEngine.GameObject[] estados3;

    public UnityEngine.Material xray;

    /// <summary>
    /// Set to 1 by Muscles while it restores the layers; while it is 1, OnGUI draws the wait text
    /// at the screen centre.
    /// </summary>
    [NonSerialized()]
    public static int aguarde;

    public string rotulo;

    public string rotulobr;

    public string rotuloen;

    public string rotulosp;

    public string rotulola;

    public string rotulofr;

    public string rotulojp;

    public botaoMusculatura()
    {
        // Only the Portuguese and English labels get a value here; the other labels get none in
        // this constructor and rely on what is set on the component.
        rotulobr = "Muscular";
        rotuloen = "Muscle";
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = botaoPele.myskin;
        // The label is chosen afresh each frame from idioma.ew; la-br and la-us both use rotulola,
        // and a code that matches none of the checks leaves rotulo as it was.
        if (idioma.ew == "br")
        {
            rotulo = rotulobr;
        }
        if (idioma.ew == "us")
        {
            rotulo = rotuloen;
        }
        if (idioma.ew == "sp")
        {
            rotulo = rotulosp;
        }
        if (idioma.ew == "la-br")
        {
            rotulo = rotulola;
        }
        if (idioma.ew == "la-us")
        {
            rotulo = rotulola;
        }
        if (idioma.ew == "fr")
        {
            rotulo = rotulofr;
        }
        if (idioma.ew == "jp")
        {
            rotulo = rotulojp;
        }
        if (aguarde == 1)
        {
            UnityEngine.GUI.TextArea(new UnityEngine.Rect(((UnityEngine.Screen.width * 0.5f) + (10 * onScreenControl.dsm)), ((UnityEngine.Screen.height * 0.5f) - 5), (100 * onScreenControl.dsm), (22 * onScreenControl.dsm)), "Aguarde | Wait");
        }
        if (onScreenControl.showControls == 1)
        {
            if (btnMuscles == 7)
            {
                // With dsy at 1 the button sits at y 110, is 100·dsm wide and 60 high; every state
                // draws at this same rect, so only the label prefix changes.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (":::::: " + rotulo)))
                {
                    // While botaoPele.btnPele is 2 the first click does not peel; it raises
                    // botaoPele.search instead and the state stays 7.
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                    }
                    else
                    {
                        estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                        estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                        estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                        foreach (UnityEngine.GameObject u in estados)
                        {
                            // X-ray with the collider off keeps the layer visible while taking its
                            // colliders out.
                            u.renderer.material = xray;
                            u.collider.enabled = false;
                        }
                        btnMuscles = 6;
                    }
                }
            }
            if (btnMuscles == 6)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("::::: " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                    foreach (UnityEngine.GameObject u in estados)
                    {
                        u.renderer.enabled = false;
                        // The state moves to 5 inside the loop, so with no object tagged musculo1
                        // the click changes nothing and the state stays 6.
                        btnMuscles = 5;
                    }
                }
            }
            if (btnMuscles == 5)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (":::: " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                    foreach (UnityEngine.GameObject u in estados2)
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    btnMuscles = 4;
                }
            }
            if (btnMuscles == 4)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("::: " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                    foreach (UnityEngine.GameObject u in estados2)
                    {
                        u.renderer.enabled = false;
                    }
                    btnMuscles = 3;
                }
            }
            if (btnMuscles == 3)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (":: " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                    foreach (UnityEngine.GameObject u in estados3)
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    btnMuscles = 2;
                }
            }
            if (btnMuscles == 2)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (" : " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
                    foreach (UnityEngine.GameObject u in estados3)
                    {
                        u.renderer.enabled = false;
                    }
                    // After a search the two other layers are in x-ray, not hidden, so they are
                    // hidden too.
                    foreach (UnityEngine.GameObject u in estados)
                    {
                        u.renderer.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados2)
                    {
                        u.renderer.enabled = false;
                    }
                    btnMuscles = 1;
                }
            }
            if (btnMuscles == 1)
            {
                // With every layer hidden, this click starts the restore; btnMuscles stays 1 until
                // Muscles reaches its musculo1 loop.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (100 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("   " + rotulo)))
                {
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                    }
                    // StartCoroutine runs Muscles over the coming frames, and the OnGUI pass that
                    // starts it carries on at once.
                    StartCoroutine(Muscles());
                }
            }
        }
        if (search == 1)
        {
            // Search mode: all three layers are made visible again in x-ray with colliders off,
            // whatever state the cycle was in.
            estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
            estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
            estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
            foreach (UnityEngine.GameObject u in estados)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
                u.renderer.enabled = true;
            }
            foreach (UnityEngine.GameObject u in estados2)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
                u.renderer.enabled = true;
            }
            foreach (UnityEngine.GameObject u in estados3)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
                u.renderer.enabled = true;
            }
            // The searched object gets the muscle material only when it belongs to a muscle layer,
            // so it stands out against the x-ray; a target with any other tag is left alone here.
            if (searchV2.realtag == "musculo1" || searchV2.realtag == "musculo2" || searchV2.realtag == "musculo3")
            {
                searchV2.target.renderer.material = mat;
            }
            search = 0;
            // State 2 matches what the loops leave behind: every layer is x-ray, and the next
            // click hides them all.
            btnMuscles = 2;
        }
        if (search == 2)
        {
            // search 2 hides every layer and disables its colliders, leaving the cycle at 1 so the
            // next click restores them.
            estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
            estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
            estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
            foreach (UnityEngine.GameObject u in estados)
            {
                u.renderer.enabled = false;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados2)
            {
                u.renderer.enabled = false;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados3)
            {
                u.renderer.enabled = false;
                u.collider.enabled = false;
            }
            search = 0;
            btnMuscles = 1;
        }
    }

    /// <summary>
    /// Restores the layers one per frame, musculo3, then musculo2, then musculo1, each made
    /// visible, given mat and hittable again. The first yield lets a frame draw the wait text
    /// before any work, and the last yield clears aguarde one frame after the final layer.
    /// </summary>
    public virtual System.Collections.IEnumerator Muscles()
    {
        estados = UnityEngine.GameObject.FindGameObjectsWithTag("musculo1");
        estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo2");
        estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("musculo3");
        aguarde = 1;
        yield return null;
        foreach (UnityEngine.GameObject u in estados3)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados2)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat;
            u.collider.enabled = true;
            // This is set inside the loop, so the state returns to 7 only if at least one musculo1
            // object exists.
            btnMuscles = 7;
        }
        yield return null;
        aguarde = 0;
    }

    public virtual void Main()
    {
    }
}
