/*
 * Drives one button that holds the static hpoly flag at 0, at 1, or in an automatic mode that
 * follows framerate.framerate2. Clicks cycle botao 3, 1, 2, then back to 3. Mode 1 keeps hpoly at
 * 0 (prefix "q"), mode 2 at 1 (prefix "Q"), and mode 3 is automatic (prefix "A").
 */
using System;
using UnityEngine;

[Serializable]
public class botaoHighpoly : MonoBehaviour
{
    [NonSerialized]
    public static int hpoly;
    /// <summary>
    /// Starts in automatic mode.
    /// </summary>
    public int botao = 3;
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    public GUISkin myskin;

	public virtual void OnGUI ()
    {
        GUI.skin = this.myskin;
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
        if (onScreenControl.showControls == 1)
        {
            if (this.botao == 1)
            {
                if (GUI.Button(new Rect(Screen.width - (283f * onScreenControl.dsx), 10f * onScreenControl.dsy, 35f * onScreenControl.dsx, 35f * onScreenControl.dsy), "q" + this.rotulo))
                {
                    hpoly = 1;
                    this.botao = 2;
                }
            }
            if (this.botao == 2)
            {
                if (GUI.Button(new Rect(Screen.width - (283f * onScreenControl.dsx), 10f * onScreenControl.dsy, 35f * onScreenControl.dsx, 35f * onScreenControl.dsy), "Q" + this.rotulo))
                {
                    hpoly = 1;
                    this.botao = 3;
                }
            }
            if (this.botao == 3)
            {
                // The thresholds form a gap: below 10 gives 0, above 20 gives 1, and 10 to 20
                // keeps the last value, so 15 changes nothing. This runs only while controls are
                // shown, so hiding them freezes hpoly.
                if (framerate.framerate2 < 10)
                {
                    hpoly = 0;
                }
                if (framerate.framerate2 > 20)
                {
                    hpoly = 1;
                }
                if (GUI.Button(new Rect(Screen.width - (283f * onScreenControl.dsx), 10f * onScreenControl.dsy, 35f * onScreenControl.dsx, 35f * onScreenControl.dsy), "A" + this.rotulo))
                {
                    this.botao = 1;
                    hpoly = 0;
                }
            }
        }
    }

    static botaoHighpoly()
    {
        hpoly = 0;
    }

    public virtual void Main()
    {
    }
}
