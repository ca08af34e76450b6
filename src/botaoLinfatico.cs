/*
 * Drives one on-screen button that moves the noduloslinfaticos and vasoslinfaticos groups through
 * shown, x-ray and hidden, and also answers a static search request. Clicks cycle btnLinfatico 2,
 * 0, 1, then back to 2. The exception is a mode-2 click while botaoPele.btnPele is 2: it sends
 * search requests to other scripts instead. Only noduloslinfaticos colliders are ever switched.
 * mat and mat2 are assigned nowhere in this class, so restores use whatever those public fields
 * hold on the component.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoLinfatico : MonoBehaviour
{
    /// <summary>
    /// 2 means shown, 0 x-ray and 1 hidden, marked by the prefixes ":: ", " : " and three spaces.
    /// </summary>
    private int btnLinfatico;

    [NonSerialized]
    public static int search;
    public GameObject[] estados;
    public Material mat;
    public GameObject[] estados2;
    public Material mat2;
    public Material xray;
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    public string rotulola;
    public string rotulofr;
    public string rotulojp;

    public botaoLinfatico()
    {
        this.btnLinfatico = 2;
        this.rotulobr = "Linfático";
        this.rotuloen = "Lymphatic";
    }

    public virtual void OnGUI()
    {
        GUI.skin = botaoPele.myskin;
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
        // la-br and la-us both take rotulola.
        if (idioma.ew == "la-br")
        {
            this.rotulo = this.rotulola;
        }
        if (idioma.ew == "la-us")
        {
            this.rotulo = this.rotulola;
        }
        if (idioma.ew == "fr")
        {
            this.rotulo = this.rotulofr;
        }
        if (idioma.ew == "jp")
        {
            this.rotulo = this.rotulojp;
        }
        if (onScreenControl.showControls == 1)
        {
            if (this.btnLinfatico == 0)
            {
                // The y position is 520 × dsy × 1.1, which is 572 at dsy = 1, below the
                // botaoGenitalUrinario button at 504.9.
                if (GUI.Button(new Rect(10f, (520f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), " : " + this.rotulo))
                {
                    this.estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
                    this.estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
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
                    this.btnLinfatico = 1;
                }
            }
            if (this.btnLinfatico == 1)
            {
                if (GUI.Button(new Rect(10f, (520f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), "   " + this.rotulo))
                {
                    // Restores from arrays filled by the mode-0 click or the search == 2 branch.
                    // Colliders come back on only for noduloslinfaticos.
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
                    }
                    this.btnLinfatico = 2;
                }
            }
            if (this.btnLinfatico == 2)
            {
                if (GUI.Button(new Rect(10f, (520f * onScreenControl.dsy) * 1.1f, 100f * onScreenControl.dsm, 60f * onScreenControl.dsy), ":: " + this.rotulo))
                {
                    // With botaoPele.btnPele at 2, the click sets search on eight other scripts (2
                    // for botaoMusculatura, 1 for the rest) and leaves btnLinfatico at 2. For
                    // botaoGenitalUrinario, 1 x-rays its groups except searchV2.target. This
                    // class's own search is not set, so its groups are unchanged by this click.
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                        botaoMusculatura.search = 2;
                        botaoOssos.search = 1;
                        botaoRespiratorio.search = 1;
                        botaoGenitalUrinario.search = 1;
                        botaoDigestivo.search = 1;
                        botaoNervoso.search = 1;
                        botaoCirculacao.search = 1;
                    }
                    else
                    {
                        // Otherwise both groups get xray, noduloslinfaticos colliders go off, and
                        // the mode becomes 0.
                        this.estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
                        this.estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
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
                        }
                        this.btnLinfatico = 0;
                    }
                }
            }
        }
        // search == 1 x-rays both groups, then gives searchV2.target mat or mat2 by realtag.
        // Renderers are not re-enabled, so groups hidden in mode 1 stay hidden.
        if (search == 1)
        {
            this.estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
            this.estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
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
            }
            if (searchV2.realtag == "noduloslinfaticos")
            {
                searchV2.target.renderer.material = this.mat;
            }
            if (searchV2.realtag == "vasoslinfaticos")
            {
                searchV2.target.renderer.material = this.mat2;
            }
            search = 0;
            // Mode 0 means the next click hides both groups.
            this.btnLinfatico = 0;
        }
        // search == 2 hides both groups and sets mode 1, so the next click shows them again.
        if (search == 2)
        {
            this.estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
            this.estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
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
            }
            search = 0;
            this.btnLinfatico = 1;
        }
    }

    /// <summary>
    /// search starts at 0, so nothing is handled until another script sets it.
    /// </summary>
    static botaoLinfatico()
    {
        search = 0;
    }

    public virtual void Main()
    {
    }
}
