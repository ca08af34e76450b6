/*
 * Draws a pair of toggling buttons that hide or show every object tagged "select", with labels
 * taken from the language code in idioma.ew. The static flags excluir and incluir decide which
 * button is drawn, and pressing one clears its own flag and sets the other's. Neither button is
 * drawn while botaoHelpCreditos.helpcreditos is nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoExcluir : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Static, so the flag is shared by every instance; 1 draws the hide button.
    /// </summary>
    [NonSerialized] public static int excluir;

    [NonSerialized] public static int incluir;

    private int btn;

    public GameObject[] estados;

    public string exclu;

    public string excluirbr;

    public string excluirfr;

    public string excluirjp;

    public string excluirsp;

    public string excluirus;

    public string inclu;

    public string incluirbr;

    public string incluirfr;

    public string incluirjp;

    public string incluirsp;

    public string incluirus;

    #endregion Fields

    #region Public Methods

    public virtual void OnGUI()
    {
        // If no code matches, exclu and inclu keep their previous values.
        if (idioma.ew == "br") {
            exclu = excluirbr;
            inclu = incluirbr;
        }

        if (idioma.ew == "us") {
            exclu = excluirus;
            inclu = incluirus;
        }

        if (idioma.ew == "sp") {
            exclu = excluirsp;
            inclu = incluirsp;
        }

        if (idioma.ew == "fr") {
            exclu = excluirfr;
            inclu = incluirfr;
        }

        if (idioma.ew == "jp") {
            exclu = excluirjp;
            inclu = incluirjp;
        }

        GUI.skin = botaoPele.myskin;
        // Sizes scale by onScreenControl.dsm; with dsm 2 the button is 140 by 50, its left edge
        // 150 left of center and 60 above the bottom.
        if (excluir == 1 && botaoHelpCreditos.helpcreditos == 0 && GUI.Button(new Rect(Screen.width / 2 - 75 * onScreenControl.dsm, Screen.height - 30 * onScreenControl.dsm, 70 * onScreenControl.dsm, 25 * onScreenControl.dsm), exclu)) {
            // Disabling the collider as well as the renderer keeps hidden objects from being hit.
            estados = GameObject.FindGameObjectsWithTag("select");
            foreach (GameObject estado in estados) {
                estado.renderer.enabled=false;
                estado.collider.enabled=false;
            }

            incluir = 1;
            excluir = 0;
        }

        // Same size, placed 10 times dsm to the right of the hide button.
        if (incluir == 1 && botaoHelpCreditos.helpcreditos == 0 && GUI.Button(new Rect(Screen.width / 2 + 5 * onScreenControl.dsm, Screen.height - 30 * onScreenControl.dsm, 70 * onScreenControl.dsm, 25 * onScreenControl.dsm), inclu)) {
            estados = GameObject.FindGameObjectsWithTag("select");
            foreach (GameObject estado in estados) {
                estado.renderer.enabled=true;
                estado.collider.enabled=true;
            }

            incluir = 0;
            excluir = 1;
        }
    }

    public virtual void Main()
    {
    }

    #endregion Public Methods
}
