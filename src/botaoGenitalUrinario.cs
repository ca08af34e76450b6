/*
 * Drives one on-screen button that moves eight tagged groups of objects through four display
 * modes, and also handles a static search request set by other scripts. Each OnGUI call first
 * picks the button label from idioma.ew. While onScreenControl.showControls is 1, it then draws
 * the button for the current btnGenitalUrinario value. Clicking it swaps materials and switches
 * renderers and colliders for the objects found by tag. Main records each tag's original material
 * in mat..mat8, and every restore path reuses those. The static search flag is checked on every
 * call, even with the controls hidden, and is cleared once handled.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoGenitalUrinario : MonoBehaviour
{
    /// <summary>
    /// Current mode. Clicks cycle it 3, 2, 0, 1, then back to 3. In mode 3 all groups are shown.
    /// Mode 2 means penis, rins, testiculos and prostata are in x-ray. Mode 0 means all eight
    /// groups carry xray. Mode 1 means all eight are hidden. Each mode draws its own text prefix
    /// before the label: "::: ", ":: ", " : " or three spaces.
    /// </summary>
    private int btnGenitalUrinario;

    [NonSerialized]
    public static int search;
    /// <summary>
    /// estados to estados8 hold the objects last found for testiculos, rins, dutoeferente, penis,
    /// bexiga, ureter, vagina and prostata, in that order. Each array pairs with the material field
    /// of the same suffix, and the mode-1 restore walks them without searching again.
    /// </summary>
    public GameObject[] estados;
    public Material mat;
    public GameObject objeto;
    public GameObject[] estados2;
    public Material mat2;
    public GameObject objeto2;
    public GameObject[] estados3;
    public Material mat3;
    public GameObject objeto3;
    public GameObject[] estados4;
    public Material mat4;
    public GameObject objeto4;
    public GameObject[] estados5;
    public Material mat5;
    public GameObject objeto5;
    public GameObject[] estados6;
    public Material mat6;
    public GameObject objeto6;
    public GameObject[] estados7;
    public Material mat7;
    public GameObject objeto7;
    public GameObject[] estados8;
    public Material mat8;
    public GameObject objeto8;
    /// <summary>
    /// One material shared by every group in x-ray mode. It replaces each renderer's material, so
    /// the original can only come back from mat..mat8.
    /// </summary>
    public Material xray;
    /// <summary>
    /// Keeps its last value when idioma.ew matches none of the five strings checked in OnGUI.
    /// </summary>
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    public string rotulofr;
    public string rotulojp;

    /// <summary>
    /// Starts in mode 3, so the first click x-rays four groups. Only rotulobr and rotuloen get a
    /// value here; rotulosp, rotulofr and rotulojp get none.
    /// </summary>
    public botaoGenitalUrinario()
    {
        this.btnGenitalUrinario = 3;
        this.rotulobr = "Reprodutor";
        this.rotuloen = "Reproductive";
    }

    public virtual void OnGUI()
    {
        // Uses the skin held in static botaoPele.myskin, not a field of this class.
        GUI.skin = botaoPele.myskin;
        // These are independent ifs, but idioma.ew can equal only one of the strings, so at most
        // one assignment happens.
        if (idioma.ew == "br")
        {
            this.rotulo = this.rotulobr;
        }
        if (idioma.ew == "us")
        {
            this.rotulo = this.rotuloen;
        }
        if (idioma.ew == "sp")
        {
            this.rotulo = this.rotulosp;
        }
        if (idioma.ew == "fr")
        {
            this.rotulo = this.rotulofr;
        }
        if (idioma.ew == "jp")
        {
            this.rotulo = this.rotulojp;
        }
        // Buttons are drawn only in this branch; the search handling further down runs whether or
        // not it is taken.
        if (onScreenControl.showControls == 1)
        {
            // The mode blocks are separate ifs, not else-ifs. When a click moves to a mode whose
            // block comes later (3 to 2, 0 to 1, 1 to 3), that block also runs in the same OnGUI
            // call. The move from 2 to 0 shows only on the next call.
            if (this.btnGenitalUrinario == 0)
            {
                // The y position is 459 × dsy × 1.1. With dsy = 1 that is 504.9, and with a height
                // of 60 the button ends at 564.9, above the botaoLinfatico button at 572.
                if (GUI.Button(new Rect(10f, (459f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), " : " + this.rotulo))
                {
                    // Re-finds all eight groups by tag, then switches only the renderers off;
                    // colliders keep the off state the x-ray steps left. FindGameObjectsWithTag
                    // returns only active objects, and an empty array makes a loop do nothing.
                    this.estados = GameObject.FindGameObjectsWithTag("testiculos");
                    this.estados2 = GameObject.FindGameObjectsWithTag("rins");
                    this.estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
                    this.estados4 = GameObject.FindGameObjectsWithTag("penis");
                    this.estados5 = GameObject.FindGameObjectsWithTag("bexiga");
                    this.estados6 = GameObject.FindGameObjectsWithTag("ureter");
                    this.estados7 = GameObject.FindGameObjectsWithTag("vagina");
                    this.estados8 = GameObject.FindGameObjectsWithTag("prostata");
                    GameObject[] objArray = this.estados;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados2;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados3;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados4;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados5;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados6;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados7;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    objArray = this.estados8;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = false;
                    }
                    // The next click restores exactly the objects found here.
                    this.btnGenitalUrinario = 1;
                }
            }
            if (this.btnGenitalUrinario == 1)
            {
                if (GUI.Button(new Rect(10f, (459f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), "   " + this.rotulo))
                {
                    // When botaoPele.btnPele is 2, sets botaoPele's static search to 1 before the
                    // restore; botaoPele acts on that request itself.
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                    }
                    // No new search here: the restore reuses arrays filled by the mode-0 click or
                    // the search == 2 branch. It puts each group's recorded material back and
                    // re-enables both renderer and collider.
                    GameObject[] objArray = this.estados;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados2;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat2;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados3;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat3;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados4;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat4;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados5;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat5;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados6;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat6;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados7;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat7;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    objArray = this.estados8;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.enabled = true;
                        ((GameObject[]) objArray)[i].renderer.material = this.mat8;
                        ((GameObject[]) objArray)[i].collider.enabled = true;
                    }
                    // Back to mode 3, the starting mode.
                    this.btnGenitalUrinario = 3;
                }
            }
            if (this.btnGenitalUrinario == 3)
            {
                if (GUI.Button(new Rect(10f, (459f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), "::: " + this.rotulo))
                {
                    // Mode 3 x-rays only penis, rins, testiculos and prostata, and disables their
                    // colliders so they stop taking raycast and physics hits. Their renderers stay
                    // on.
                    this.estados4 = GameObject.FindGameObjectsWithTag("penis");
                    this.estados2 = GameObject.FindGameObjectsWithTag("rins");
                    this.estados = GameObject.FindGameObjectsWithTag("testiculos");
                    this.estados8 = GameObject.FindGameObjectsWithTag("prostata");
                    GameObject[] objArray = this.estados4;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados2;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados8;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    // Mode 2 next, where the remaining groups follow.
                    this.btnGenitalUrinario = 2;
                }
            }
            if (this.btnGenitalUrinario == 2)
            {
                if (GUI.Button(new Rect(10f, (459f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), ":: " + this.rotulo))
                {
                    // rins is not searched again here. The loop over estados2 reuses the rins
                    // objects found by the mode-3 click and applies xray to them a second time.
                    this.estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
                    this.estados5 = GameObject.FindGameObjectsWithTag("bexiga");
                    this.estados6 = GameObject.FindGameObjectsWithTag("ureter");
                    this.estados7 = GameObject.FindGameObjectsWithTag("vagina");
                    GameObject[] objArray = this.estados7;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados2;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados3;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados5;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    objArray = this.estados6;
                    for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
                    {
                        ((GameObject[]) objArray)[i].renderer.material = this.xray;
                        ((GameObject[]) objArray)[i].collider.enabled = false;
                    }
                    // Coming from mode 3, all eight groups now carry xray with colliders off.
                    this.btnGenitalUrinario = 0;
                }
            }
        }
        // search == 1 x-rays every group with colliders off, then gives the single object
        // searchV2.target its own material back according to searchV2.realtag. If realtag matches
        // none of the eight tags, nothing is restored. Renderers are not re-enabled, so groups
        // hidden in mode 1 stay hidden.
        if (search == 1)
        {
            this.estados = GameObject.FindGameObjectsWithTag("testiculos");
            this.estados2 = GameObject.FindGameObjectsWithTag("rins");
            this.estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
            this.estados4 = GameObject.FindGameObjectsWithTag("penis");
            this.estados5 = GameObject.FindGameObjectsWithTag("bexiga");
            this.estados6 = GameObject.FindGameObjectsWithTag("ureter");
            this.estados7 = GameObject.FindGameObjectsWithTag("vagina");
            this.estados8 = GameObject.FindGameObjectsWithTag("prostata");
            GameObject[] objArray = this.estados;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados2;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados3;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados4;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados5;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados6;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados7;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados8;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.material = this.xray;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            // For example, realtag "bexiga" assigns mat5 to searchV2.target. The target's collider
            // stays off from the loops above.
            if (searchV2.realtag == "testiculos")
            {
                searchV2.target.renderer.material = this.mat;
            }
            if (searchV2.realtag == "rins")
            {
                searchV2.target.renderer.material = this.mat2;
            }
            if (searchV2.realtag == "dutoeferente")
            {
                searchV2.target.renderer.material = this.mat3;
            }
            if (searchV2.realtag == "penis")
            {
                searchV2.target.renderer.material = this.mat4;
            }
            if (searchV2.realtag == "bexiga")
            {
                searchV2.target.renderer.material = this.mat5;
            }
            if (searchV2.realtag == "ureter")
            {
                searchV2.target.renderer.material = this.mat6;
            }
            if (searchV2.realtag == "vagina")
            {
                searchV2.target.renderer.material = this.mat7;
            }
            if (searchV2.realtag == "prostata")
            {
                searchV2.target.renderer.material = this.mat8;
            }
            // Clearing search makes the request one-shot. Mode 0 means the next click hides
            // everything.
            search = 0;
            this.btnGenitalUrinario = 0;
        }
        // search == 2 hides every group and disables its colliders, then sets mode 1 so the next
        // click restores them with their recorded materials.
        if (search == 2)
        {
            this.estados = GameObject.FindGameObjectsWithTag("testiculos");
            this.estados2 = GameObject.FindGameObjectsWithTag("rins");
            this.estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
            this.estados4 = GameObject.FindGameObjectsWithTag("penis");
            this.estados5 = GameObject.FindGameObjectsWithTag("bexiga");
            this.estados6 = GameObject.FindGameObjectsWithTag("ureter");
            this.estados7 = GameObject.FindGameObjectsWithTag("vagina");
            this.estados8 = GameObject.FindGameObjectsWithTag("prostata");
            GameObject[] objArray = this.estados;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados2;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados3;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados4;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados5;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados6;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados7;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            objArray = this.estados8;
            for (int i = 0; i < ((GameObject[]) objArray).Length; i++)
            {
                ((GameObject[]) objArray)[i].renderer.enabled = false;
                ((GameObject[]) objArray)[i].collider.enabled = false;
            }
            search = 0;
            this.btnGenitalUrinario = 1;
        }
    }

    /// <summary>
    /// search starts at 0, so nothing is handled until another script sets it.
    /// </summary>
    static botaoGenitalUrinario()
    {
        search = 0;
    }

    /// <summary>
    /// For each of the eight tags, records the first object FindWithTag returns in objeto..objeto8,
    /// and that renderer's current material in mat..mat8. Each tag needs an active object when this
    /// runs, because the result is dereferenced without a check. This must run before any restore
    /// or search == 1 branch reads mat..mat8.
    /// </summary>
    public virtual void Main()
    {
        this.objeto = GameObject.FindWithTag("testiculos");
        this.mat = this.objeto.renderer.material;
        this.objeto2 = GameObject.FindWithTag("rins");
        this.mat2 = this.objeto2.renderer.material;
        this.objeto3 = GameObject.FindWithTag("dutoeferente");
        this.mat3 = this.objeto3.renderer.material;
        this.objeto4 = GameObject.FindWithTag("penis");
        this.mat4 = this.objeto4.renderer.material;
        this.objeto5 = GameObject.FindWithTag("bexiga");
        this.mat5 = this.objeto5.renderer.material;
        this.objeto6 = GameObject.FindWithTag("ureter");
        this.mat6 = this.objeto6.renderer.material;
        this.objeto7 = GameObject.FindWithTag("vagina");
        this.mat7 = this.objeto7.renderer.material;
        this.objeto8 = GameObject.FindWithTag("prostata");
        this.mat8 = this.objeto8.renderer.material;
    }
}
