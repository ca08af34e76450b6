// The player's levels: each is the scene the scripts expect, built in code, with the inspector
// values they read (placeholder textures and materials by name, the GUI skins, the texts). After
// building a level the player sends Main to every object: the scripts' own comments say Unity
// never calls it, so this stands in for the values the scene would hold.
using System.Linq;
using UnityEngine;

public static partial class Niveis
{
	public static readonly GUISkin regular = new GUISkin { name = "regular" };
	public static readonly GUISkin japonesa = new GUISkin { name = "japanese" };

	public static void Registrar ()
	{
		Motor.RegistrarNivel(0, Serial);
		Motor.RegistrarNivel(1, Ativacao);
		Motor.RegistrarNivel(2, Atlas);
	}

	static Texture Tex (string nome) { return new Texture2D(1, 1) { name = nome }; }

	static Material Mat (string nome) { return new Material(Shader.Find("Diffuse")) { name = nome }; }

	static T Novo<T> (string nome) where T : Component { return new GameObject(nome).AddComponent<T>(); }

	static void EnviarMain ()
	{
		foreach (GameObject g in Motor.Objetos.ToList()) g.SendMessage("Main", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Level 0: the serial prompt, its field and buttons, the flags and the help notice.</summary>
	static void Serial ()
	{
		Novo<ag>("ag").myskin = regular;
		Novo<load1>("load1").myskin = regular;
		idiomaInicio bandeiras = Novo<idiomaInicio>("idiomaInicio");
		bandeiras.brTexture = Tex("flag_br");
		bandeiras.usTexture = Tex("flag_us");
		bandeiras.frTexture = Tex("flag_fr");
		bandeiras.jpTexture = Tex("flag_jp");
		bandeiras.spTexture = Tex("flag_sp");
		LanguageSelector aviso = Novo<LanguageSelector>("LanguageSelector");
		aviso.myskin = regular;
		aviso.Line1Br = "Escolha o idioma na bandeira.";
		aviso.Line2Br = "No atlas, o botão ? abre a ajuda.";
		aviso.Line1Us = "Choose the language with the flags.";
		aviso.Line2Us = "In the atlas, the ? button opens the help.";
		aviso.Line1Sp = "Elija el idioma con las banderas.";
		aviso.Line2Sp = "En el atlas, el botón ? abre la ayuda.";
		aviso.Line1Fr = "Choisissez la langue avec les drapeaux.";
		aviso.Line2Fr = "Dans l'atlas, le bouton ? ouvre l'aide.";
		aviso.Line1Jp = "旗で言語を選んでください。";
		aviso.Line2Jp = "アトラスでは、? ボタンでヘルプが開きます。";
		EnviarMain();
	}

	/// <summary>Level 1: the activation against the licence server.</summary>
	static void Ativacao ()
	{
		Novo<load2>("load2").myskin = regular;
		EnviarMain();
	}
}
