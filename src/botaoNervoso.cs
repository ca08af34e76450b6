using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
/// <summary>
/// Nervous system button covering the cerebro, cerebelo, olho, nervo and cerebelo2 tag groups, each
/// restored with its own material.
/// </summary>
[Serializable()]
public class botaoNervoso : UnityEngine.MonoBehaviour
{
    
    /// <summary>
    /// Button state. 3 is all shown; 2 means cerebelo2 is hidden; 0 means the rest are in x-ray; 1
    /// means all are hidden. The constructor starts it at 3.
    /// </summary>
    private int myVariable;

    [NonSerialized()]
    public static int search;

    /// <summary>
    /// Per-instance, unlike the static flag in botaoMusculatura, so only this component's coroutine
    /// drives this notice.
    /// </summary>
    private int aguarde;

    public UnityEngine.GameObject[] estados;

    public UnityEngine.Material mat;

    public UnityEngine.GameObject[] estados2;

    public UnityEngine.Material mat2;

    public UnityEngine.GameObject objeto2;

    public UnityEngine.GameObject[] estados3;

    public UnityEngine.Material mat3;

    public UnityEngine.GameObject objeto3;

    public UnityEngine.GameObject[] estados4;

    public UnityEngine.Material mat4;

    public UnityEngine.GameObject[] estados5;

    public UnityEngine.Material mat5;

    public UnityEngine.GameObject objeto5;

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
        myVariable = 3;
        rotulobr = "Nervoso";
        rotuloen = "Nervous";
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = botaoPele.myskin;
        if (RuntimeServices.EqualityOperator(idioma.ew, "br"))
        {
            rotulo = rotulobr;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "us"))
        {
            rotulo = rotuloen;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "sp"))
        {
            rotulo = rotulosp;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "la-br"))
        {
            rotulo = rotulola;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "la-us"))
        {
            rotulo = rotulola;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "fr"))
        {
            rotulo = rotulofr;
        }
        if (RuntimeServices.EqualityOperator(idioma.ew, "jp"))
        {
            rotulo = rotulojp;
        }
        if (RuntimeServices.EqualityOperator(aguarde, 1))
        {
            UnityEngine.GUI.TextArea(new UnityEngine.Rect(((UnityEngine.Screen.width * 0.5f) + (10 * onScreenControl.dsm)), ((UnityEngine.Screen.height * 0.5f) - 5), (100 * onScreenControl.dsm), (22 * onScreenControl.dsm)), "Aguarde | Wait");
        }
        UnityEngine.GameObject ua;
        UnityEngine.GameObject ub;
        UnityEngine.GameObject uc;
        UnityEngine.GameObject ud;
        UnityEngine.GameObject ue;
        UnityEngine.GameObject uf;
        UnityEngine.GameObject ug;
        UnityEngine.GameObject uh;
        UnityEngine.GameObject ui;
        UnityEngine.GameObject uj;
        UnityEngine.GameObject uk;
        UnityEngine.GameObject ul;
        UnityEngine.GameObject um;
        UnityEngine.GameObject un;
        UnityEngine.GameObject uo;
        UnityEngine.GameObject up;
        UnityEngine.GameObject uq;
        UnityEngine.GameObject ur;
        UnityEngine.GameObject us;
        if (onScreenControl.showControls == 1)
        {
            // These states are not else-if chained, so a click that moves to a state tested later
            // can draw that button in the same pass.
            if (RuntimeServices.EqualityOperator(myVariable, 0))
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (" : " + rotulo)))
                {
                    // estados5 is hidden too: a search leaves the cerebelo2 group in x-ray here,
                    // not hidden as the 3 to 2 step does.
                    estados = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebro")));
                    estados2 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo")));
                    estados3 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("olho")));
                    estados4 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("nervo")));
                    estados5 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2")));
                    {
                        UnityEngine.GameObject[] _0 = ((UnityEngine.GameObject[])(estados));
                        for (int _1 = 0; (_1 < _0.Length); ++_1)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_0[_1];
                            {
                                u.renderer.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _2 = ((UnityEngine.GameObject[])(estados2));
                        for (int _3 = 0; (_3 < _2.Length); ++_3)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_2[_3];
                            {
                                u.renderer.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _4 = ((UnityEngine.GameObject[])(estados3));
                        for (int _5 = 0; (_5 < _4.Length); ++_5)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_4[_5];
                            {
                                u.renderer.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _6 = ((UnityEngine.GameObject[])(estados4));
                        for (int _7 = 0; (_7 < _6.Length); ++_7)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_6[_7];
                            {
                                u.renderer.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _48 = ((UnityEngine.GameObject[])(estados5));
                        for (int _49 = 0; (_49 < _48.Length); ++_49)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_48[_49];
                            {
                                u.renderer.enabled = false;
                            }
                        }
                    }
                    // Every group's renderer is now off, but the colliders of the first four
                    // groups were already disabled in the x-ray step.
                    myVariable = 1;
                }
            }
            if (RuntimeServices.EqualityOperator(myVariable, 1))
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("   " + rotulo)))
                {
                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                    }
                    // nervos() iterates the arrays stored on this object, so they must have been
                    // filled first. From the starting state 3 they are only filled after a search
                    // event or a full click cycle, and a null array would throw.
                    StartCoroutine(nervos());
                    // State jumps to 3 right away while the coroutine is still enabling groups
                    // over the next frames.
                    myVariable = 3;
                }
            }
            if (RuntimeServices.EqualityOperator(myVariable, 3))
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), ("::: " + rotulo)))
                {
                    // When botaoPele.btnPele is 2 this click does nothing and the state stays at
                    // 3.
                    if (!RuntimeServices.EqualityOperator(botaoPele.btnPele, 2))
                    {
                        estados5 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2")));
                        {
                            UnityEngine.GameObject[] _8 = ((UnityEngine.GameObject[])(estados5));
                            for (int _9 = 0; (_9 < _8.Length); ++_9)
                            {
                                UnityEngine.GameObject u = (UnityEngine.GameObject)_8[_9];
                                {
                                    u.renderer.enabled = false;
                                    u.collider.enabled = false;
                                }
                            }
                        }
                        myVariable = 2;
                    }
                }
            }
            if (RuntimeServices.EqualityOperator(myVariable, 2))
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, (340 * onScreenControl.dsy * 1.1f), (100 * onScreenControl.dsm), (60 * onScreenControl.dsy)), (":: " + rotulo)))
                {
                    estados = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebro")));
                    estados2 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo")));
                    estados3 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("olho")));
                    estados4 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("nervo")));
                    estados5 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2")));
                    {
                        UnityEngine.GameObject[] _10 = ((UnityEngine.GameObject[])(estados));
                        for (int _11 = 0; (_11 < _10.Length); ++_11)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_10[_11];
                            {
                                u.renderer.material = xray;
                                u.collider.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _12 = ((UnityEngine.GameObject[])(estados2));
                        for (int _13 = 0; (_13 < _12.Length); ++_13)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_12[_13];
                            {
                                u.renderer.material = xray;
                                u.collider.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _14 = ((UnityEngine.GameObject[])(estados3));
                        for (int _15 = 0; (_15 < _14.Length); ++_15)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_14[_15];
                            {
                                u.renderer.material = xray;
                                u.collider.enabled = false;
                            }
                        }
                    }
                    {
                        UnityEngine.GameObject[] _16 = ((UnityEngine.GameObject[])(estados4));
                        for (int _17 = 0; (_17 < _16.Length); ++_17)
                        {
                            UnityEngine.GameObject u = (UnityEngine.GameObject)_16[_17];
                            {
                                u.renderer.material = xray;
                                u.collider.enabled = false;
                            }
                        }
                    }
                    myVariable = 0;
                }
            }
        }
        // search 1, set from outside this class, puts every nervous group in x-ray. The renderers
        // are not re-enabled here, so groups hidden earlier stay hidden.
        if (RuntimeServices.EqualityOperator(search, 1))
        {
            estados = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebro")));
            estados2 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo")));
            estados3 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("olho")));
            estados4 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("nervo")));
            estados5 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2")));
            {
                UnityEngine.GameObject[] _18 = ((UnityEngine.GameObject[])(estados));
                for (int _19 = 0; (_19 < _18.Length); ++_19)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_18[_19];
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _20 = ((UnityEngine.GameObject[])(estados2));
                for (int _21 = 0; (_21 < _20.Length); ++_21)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_20[_21];
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _22 = ((UnityEngine.GameObject[])(estados3));
                for (int _23 = 0; (_23 < _22.Length); ++_23)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_22[_23];
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _24 = ((UnityEngine.GameObject[])(estados4));
                for (int _25 = 0; (_25 < _24.Length); ++_25)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_24[_25];
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _26 = ((UnityEngine.GameObject[])(estados5));
                for (int _27 = 0; (_27 < _26.Length); ++_27)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_26[_27];
                    {
                        u.renderer.material = xray;
                        u.collider.enabled = false;
                    }
                }
            }
            // The selected target gets back the material of its own tag group.
            if (RuntimeServices.EqualityOperator(searchV2.realtag, "cerebro"))
            {
                searchV2.target.renderer.material = mat;
            }
            if (RuntimeServices.EqualityOperator(searchV2.realtag, "cerebelo"))
            {
                searchV2.target.renderer.material = mat2;
            }
            if (RuntimeServices.EqualityOperator(searchV2.realtag, "olho"))
            {
                searchV2.target.renderer.material = mat3;
            }
            if (RuntimeServices.EqualityOperator(searchV2.realtag, "nervo"))
            {
                searchV2.target.renderer.material = mat4;
            }
            if (RuntimeServices.EqualityOperator(searchV2.realtag, "cerebelo2"))
            {
                searchV2.target.renderer.material = mat5;
            }
            search = 0;
            // State 0 means the next click hides the groups, matching the x-ray state just
            // applied.
            myVariable = 0;
        }
        // search 2 hides every group and disables its colliders; state 1 makes the next click run
        // the restore coroutine.
        if (RuntimeServices.EqualityOperator(search, 2))
        {
            estados = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebro")));
            estados2 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo")));
            estados3 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("olho")));
            estados4 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("nervo")));
            estados5 = ((UnityEngine.GameObject[])(UnityEngine.GameObject.FindGameObjectsWithTag("cerebelo2")));
            {
                UnityEngine.GameObject[] _28 = ((UnityEngine.GameObject[])(estados));
                for (int _29 = 0; (_29 < _28.Length); ++_29)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_28[_29];
                    {
                        u.renderer.enabled = false;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _30 = ((UnityEngine.GameObject[])(estados2));
                for (int _31 = 0; (_31 < _30.Length); ++_31)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_30[_31];
                    {
                        u.renderer.enabled = false;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _32 = ((UnityEngine.GameObject[])(estados3));
                for (int _33 = 0; (_33 < _32.Length); ++_33)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_32[_33];
                    {
                        u.renderer.enabled = false;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _34 = ((UnityEngine.GameObject[])(estados4));
                for (int _35 = 0; (_35 < _34.Length); ++_35)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_34[_35];
                    {
                        u.renderer.enabled = false;
                        u.collider.enabled = false;
                    }
                }
            }
            {
                UnityEngine.GameObject[] _36 = ((UnityEngine.GameObject[])(estados5));
                for (int _37 = 0; (_37 < _36.Length); ++_37)
                {
                    UnityEngine.GameObject u = (UnityEngine.GameObject)_36[_37];
                    {
                        u.renderer.enabled = false;
                        u.collider.enabled = false;
                    }
                }
            }
            search = 0;
            myVariable = 1;
        }
    }

    /// <summary>
    /// Restores one group per frame in the order cerebro, cerebelo, olho, cerebelo2, nervo, each
    /// with its own material. The "wait" notice stays up meanwhile.
    /// </summary>
    public virtual System.Collections.IEnumerator nervos()
    {
        aguarde = 1;
        // Yield first so the notice is drawn before any group is processed.
        yield return null;
        {
            UnityEngine.GameObject[] _38 = ((UnityEngine.GameObject[])(estados));
            for (int _39 = 0; (_39 < _38.Length); ++_39)
            {
                UnityEngine.GameObject u = (UnityEngine.GameObject)_38[_39];
                {
                    u.renderer.enabled = true;
                    u.renderer.material = mat;
                    u.collider.enabled = true;
                }
            }
        }
        yield return null;
        {
            UnityEngine.GameObject[] _40 = ((UnityEngine.GameObject[])(estados2));
            for (int _41 = 0; (_41 < _40.Length); ++_41)
            {
                UnityEngine.GameObject u = (UnityEngine.GameObject)_40[_41];
                {
                    u.renderer.enabled = true;
                    u.renderer.material = mat2;
                    u.collider.enabled = true;
                }
            }
        }
        yield return null;
        {
            UnityEngine.GameObject[] _42 = ((UnityEngine.GameObject[])(estados3));
            for (int _43 = 0; (_43 < _42.Length); ++_43)
            {
                UnityEngine.GameObject u = (UnityEngine.GameObject)_42[_43];
                {
                    u.renderer.enabled = true;
                    u.renderer.material = mat3;
                    u.collider.enabled = true;
                }
            }
        }
        yield return null;
        {
            UnityEngine.GameObject[] _44 = ((UnityEngine.GameObject[])(estados5));
            for (int _45 = 0; (_45 < _44.Length); ++_45)
            {
                UnityEngine.GameObject u = (UnityEngine.GameObject)_44[_45];
                {
                    u.renderer.enabled = true;
                    u.renderer.material = mat5;
                    u.collider.enabled = true;
                }
            }
        }
        yield return null;
        {
            UnityEngine.GameObject[] _46 = ((UnityEngine.GameObject[])(estados4));
            for (int _47 = 0; (_47 < _46.Length); ++_47)
            {
                UnityEngine.GameObject u = (UnityEngine.GameObject)_46[_47];
                {
                    u.renderer.enabled = true;
                    u.renderer.material = mat4;
                    u.collider.enabled = true;
                }
            }
        }
        yield return null;
        // Cleared one frame after the last group so the notice is visible for at least that long.
        aguarde = 0;
    }

    /// <summary>
    /// Main reads the materials of one object per tag so that restores reuse them. Reading
    /// renderer.material gives that object its own material instance.
    /// </summary>
    public virtual void Main()
    {
        // FindWithTag returns null when nothing carries the tag, and the material read below would
        // then throw.
        objeto2 = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("cerebelo")));
        mat2 = objeto2.renderer.material;
        objeto3 = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("olho")));
        mat3 = objeto3.renderer.material;
        objeto5 = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("cerebelo2")));
        mat5 = objeto5.renderer.material;
    }
}
