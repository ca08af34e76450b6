/*
 * Drives a button that steps the nervous-system groups, tagged cerebro, cerebelo, olho, nervo and
 * cerebelo2, through hide and x-ray states, with the private btnNervoso starting at 3. A click at
 * 3 hides cerebelo2, at 2 puts the other four groups in x-ray, at 0 hides all five, and at 1
 * starts the nervos coroutine and goes back to 3. The static search flag lets other code override
 * the cycle: 1 shows all groups in x-ray with the searched object in its group's material, and 2
 * hides all. Main reads three of the restore materials from the scene objects themselves.
 */
using System;
[Serializable()]
public class botaoNervoso : UnityEngine.MonoBehaviour
{
    
    /// <summary>
    /// Click state: 3 is all groups in their own materials, 2 is cerebelo2 hidden, 0 is the other
    /// four in x-ray as well, and 1 is all hidden. The label loses a colon with each step, and
    /// unlike the muscle button this state belongs to each instance.
    /// </summary>
    private int btnNervoso;

    [NonSerialized()]
    public static int search;

    /// <summary>
    /// Wait flag for this instance: it is 1 while nervos is running, which makes OnGUI draw the
    /// wait text.
    /// </summary>
    private int aguarde;

    public UnityEngine.GameObject[] estados;

    public UnityEngine.Material mat;

    public UnityEngine.GameObject[] estados2;

    public UnityEngine.Material mat2;

    /// <summary>
    /// objeto2, objeto3 and objeto5 are filled by Main with the first cerebelo, olho and cerebelo2
    /// object, to read their starting material.
    /// </summary>
    public UnityEngine.GameObject objeto2;

    public UnityEngine.GameObject[] estados3;

    public UnityEngine.Material mat3;

    public UnityEngine.GameObject objeto3;

    public UnityEngine.GameObject[] estados4;

    public UnityEngine.Material mat4;

    public UnityEngine.GameObject[] estados5;

    public UnityEngine.Material mat5;

    public UnityEngine.GameObject objeto5;

    /// <summary>
    /// Material swapped onto a group when it is shown as x-ray; each such swap also turns that
    /// group's colliders off.
    /// </summary>
    public UnityEngine.Material xray;

    public string rotulo;

    public string rotulobr;

    public string rotuloen;

    public string rotulosp;

    public string rotulola;

    public string rotulofr;

    public string rotulojp;

    public botaoNervoso()
    {
        // Starts at 3, the state in which every group is shown in its own material.
        btnNervoso = 3;
        rotulobr = "Nervoso";
        rotuloen = "Nervous";
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = botaoPele.myskin;
        // Same label choice as the muscle button: la-br and la-us share rotulola, and an unmatched
        // language code keeps the previous label.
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
            if (btnNervoso == 0)
            {
                // The button sits at y 340·dsy·1.1, which is 374 with dsy at 1, below the muscle
                // button that uses 100·dsy·1.1 in the same formula.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (" : " + rotulo)))
                {
                    // estados5 is hidden too: a search leaves the cerebelo2 group in x-ray here,
                    // not hidden as the 3 to 2 step does.
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("cerebro");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("olho");
                    estados4 = UnityEngine.GameObject.FindGameObjectsWithTag("nervo");
                    estados5 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2");
                    foreach (UnityEngine.GameObject u in estados)
                    {
                        u.renderer.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados2)
                    {
                        u.renderer.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados3)
                    {
                        u.renderer.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados4)
                    {
                        u.renderer.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados5)
                    {
                        u.renderer.enabled = false;
                    }
                    btnNervoso = 1;
                }
            }
            if (btnNervoso == 1)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("   " + rotulo)))
                {
                    // Restoring also asks botaoPele to run its search when btnPele is 2; the state
                    // moves to 3 at once, not when nervos finishes.
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                    }
                    // nervos uses the arrays already held in the fields instead of looking them up
                    // again; in this cycle they were last filled by the click at 0 or by a search.
                    StartCoroutine(nervos());
                    btnNervoso = 3;
                }
            }
            if (btnNervoso == 3)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("::: " + rotulo)))
                {
                    // When botaoPele.btnPele is 2 this click does nothing and the state stays 3.
                    if (botaoPele.btnPele != 2)
                    {
                        // Only cerebelo2 is looked up in this step, and both its renderers and its
                        // colliders are switched off.
                        estados5 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2");
                        foreach (UnityEngine.GameObject u in estados5)
                        {
                            u.renderer.enabled = false;
                            u.collider.enabled = false;
                        }
                        btnNervoso = 2;
                    }
                }
            }
            if (btnNervoso == 2)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (":: " + rotulo)))
                {
                    estados = UnityEngine.GameObject.FindGameObjectsWithTag("cerebro");
                    estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo");
                    estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("olho");
                    estados4 = UnityEngine.GameObject.FindGameObjectsWithTag("nervo");
                    estados5 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2");
                    foreach (UnityEngine.GameObject u in estados)
                    {
                        // The four groups stay visible in x-ray with colliders off; cerebelo2 was
                        // already hidden at the step before, so no loop runs over it here.
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados2)
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados3)
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    foreach (UnityEngine.GameObject u in estados4)
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                    btnNervoso = 0;
                }
            }
        }
        // Search mode: all five groups go to x-ray with colliders off regardless of the cycle.
        // Then the searched object, if its tag is one of the five, gets its own group's material
        // back; for example, a hit tagged olho gets mat3.
        if (search == 1)
        {
            estados = UnityEngine.GameObject.FindGameObjectsWithTag("cerebro");
            estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo");
            estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("olho");
            estados4 = UnityEngine.GameObject.FindGameObjectsWithTag("nervo");
            estados5 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2");
            foreach (UnityEngine.GameObject u in estados)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados2)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados3)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados4)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados5)
            {
                u.renderer.material = xray;
                u.collider.enabled = false;
            }
            if (searchV2.realtag == "cerebro")
            {
                searchV2.target.renderer.material = mat;
            }
            if (searchV2.realtag == "cerebelo")
            {
                searchV2.target.renderer.material = mat2;
            }
            if (searchV2.realtag == "olho")
            {
                searchV2.target.renderer.material = mat3;
            }
            if (searchV2.realtag == "nervo")
            {
                searchV2.target.renderer.material = mat4;
            }
            if (searchV2.realtag == "cerebelo2")
            {
                searchV2.target.renderer.material = mat5;
            }
            search = 0;
            // State 0 matches the x-ray left by the loops, so the next click hides all five
            // groups.
            btnNervoso = 0;
        }
        if (search == 2)
        {
            // search 2 hides all five groups along with their colliders, leaving state 1 so the
            // next click restores them through nervos.
            estados = UnityEngine.GameObject.FindGameObjectsWithTag("cerebro");
            estados2 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo");
            estados3 = UnityEngine.GameObject.FindGameObjectsWithTag("olho");
            estados4 = UnityEngine.GameObject.FindGameObjectsWithTag("nervo");
            estados5 = UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2");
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
            foreach (UnityEngine.GameObject u in estados4)
            {
                u.renderer.enabled = false;
                u.collider.enabled = false;
            }
            foreach (UnityEngine.GameObject u in estados5)
            {
                u.renderer.enabled = false;
                u.collider.enabled = false;
            }
            search = 0;
            btnNervoso = 1;
        }
    }

    /// <summary>
    /// Restores one group per frame in the order cerebro, cerebelo, olho, cerebelo2, nervo, each
    /// enabled, given its material and made hittable. The first yield lets the wait text draw, and
    /// aguarde clears one frame after the last group.
    /// </summary>
    public virtual System.Collections.IEnumerator nervos()
    {
        aguarde = 1;
        yield return null;
        foreach (UnityEngine.GameObject u in estados)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados2)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat2;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados3)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat3;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados5)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat5;
            u.collider.enabled = true;
        }
        yield return null;
        foreach (UnityEngine.GameObject u in estados4)
        {
            u.renderer.enabled = true;
            u.renderer.material = mat4;
            u.collider.enabled = true;
        }
        yield return null;
        aguarde = 0;
    }

    /// <summary>
    /// Reads the material that the first cerebelo, olho and cerebelo2 objects carry at this moment
    /// into mat2, mat3 and mat5, so nervos and a later search put back that look. mat and mat4 are
    /// not read here and must come from the component's own values.
    /// </summary>
    public virtual void Main()
    {
        objeto2 = UnityEngine.GameObject.FindWithTag("cerebelo");
        mat2 = objeto2.renderer.material;
        objeto3 = UnityEngine.GameObject.FindWithTag("olho");
        mat3 = objeto3.renderer.material;
        objeto5 = UnityEngine.GameObject.FindWithTag("cerebelo2");
        mat5 = objeto5.renderer.material;
    }
}
