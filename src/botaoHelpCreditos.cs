/*
 * Shows a help overlay toggled by a "?" button at the top right. Its texture and button texts are
 * chosen from idioma.ew on each call. The static helpcreditos flag is the only state: 0 draws just
 * the "?", and 1 draws the texture plus buttons that close it or open a page with
 * Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoHelpCreditos : MonoBehaviour
{
    public GUISkin myskin;

    [NonSerialized]
    public static int helpcreditos;
    public Texture helpsp;
    public Texture helpfr;
    public Texture helpjp;
    public Texture helpus;
    public Texture helpbr;
    public Texture help;
    public string voltar;
    public string erro;
    public string site;

	public virtual void OnGUI ()
    {
        GUI.skin = botaoPele.myskin;
        // Only br gets Portuguese texts. us, fr, jp and sp all get the same English labels, each
        // with its own help texture.
        if (idioma.ew == "br")
        {
            this.help = this.helpbr;
            this.voltar = "voltar";
            this.erro = "comunique um erro";
            this.site = "website";
        }
        if (idioma.ew == "us")
        {
            this.help = this.helpus;
            this.voltar = "back";
            this.erro = "Report a error/bug";
            this.site = "website";
        }
        if (idioma.ew == "fr")
        {
            this.help = this.helpfr;
            this.voltar = "back";
            this.erro = "Report a error/bug";
            this.site = "website";
        }
        if (idioma.ew == "jp")
        {
            this.help = this.helpjp;
            this.voltar = "back";
            this.erro = "Report a error/bug";
            this.site = "website";
        }
        if (idioma.ew == "sp")
        {
            this.help = this.helpsp;
            this.voltar = "back";
            this.erro = "Report a error/bug";
            this.site = "website";
        }
        if (helpcreditos == 0)
        {
            // The x position is Screen.width − 80 × dsm. At 1280 px wide with dsm = 1, the 35-wide
            // button spans 1200 to 1235.
            if (GUI.Button(new Rect(Screen.width - (80f * onScreenControl.dsm), 10f, 35f * onScreenControl.dsm, 35f * onScreenControl.dsm), "?"))
            {
                helpcreditos = 1;
            }
        }
        if (helpcreditos == 1)
        {
            // The 700 × 550 box (scaled by dsx and dsy) starts 350 and 300 before the screen
            // centre, so its bottom edge lands at centre + 250 × dsy, the y of the three buttons
            // below. Screen.width / 2 is integer division: 1281 gives 640.
            GUI.DrawTexture(new Rect((Screen.width / 2) - (350f * onScreenControl.dsx), (Screen.height / 2) - (300f * onScreenControl.dsy), 700f * onScreenControl.dsx, 550f * onScreenControl.dsy), this.help, ScaleMode.ScaleToFit, true, 1.3f);
            if (GUI.Button(new Rect(Screen.width - (80f * onScreenControl.dsm), 10f, 35f * onScreenControl.dsm, 35f * onScreenControl.dsm), "?"))
            {
                helpcreditos = 0;
            }
            if (GUI.Button(new Rect((Screen.width / 2) - (50f * onScreenControl.dsx), (Screen.height / 2) + (250f * onScreenControl.dsy), 100f * onScreenControl.dsx, 25f * onScreenControl.dsy), this.voltar))
            {
                helpcreditos = 0;
            }
            if (GUI.Button(new Rect((Screen.width / 2) - (170f * onScreenControl.dsx), (Screen.height / 2) + (250f * onScreenControl.dsy), 100f * onScreenControl.dsx, 25f * onScreenControl.dsy), this.site))
            {
                // Only us and br open a page; with fr, jp or sp, the website and report buttons do
                // nothing.
                if (idioma.ew == "us")
                {
                    Application.OpenURL("http://www.anatomy-site.example");
                }
                if (idioma.ew == "br")
                {
                    Application.OpenURL("http://www.anatomy-site-br.example/");
                }
            }
            if (GUI.Button(new Rect((Screen.width / 2) + (70f * onScreenControl.dsx), (Screen.height / 2) + (250f * onScreenControl.dsy), 140f * onScreenControl.dsx, 25f * onScreenControl.dsy), this.erro))
            {
                if (idioma.ew == "us")
                {
                    Application.OpenURL("http://www.anatomy-site.example");
                }
                if (idioma.ew == "br")
                {
                    Application.OpenURL("http://www.anatomy-site-br.example/entreemcontato.asp");
                }
            }
        }
    }

    static botaoHelpCreditos()
    {
        helpcreditos = 0;
    }

    public virtual void Main()
    {
    }
}
