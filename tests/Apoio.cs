using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts' statics live across tests, as they do across levels: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the player as a user would: builds a level through the player, runs its commands and
/// reads the objects and the controls drawn in the last frame.
/// </summary>
static class Apoio
{
	static StringWriter saida;

	/// <summary>Sets the statics a test relies on, PlayerPrefs "line" to linha, and starts the level.</summary>
	public static void Nivel (int nivel, string linha = "")
	{
		PlayerPrefs.SetString("autentico", "");
		PlayerPrefs.SetString("line", linha);
		load1.stringToEdit = "";
		load2.original = null;
		idioma.ew = "br";
		botaoPele.btnPele = 2;
		botaoMusculatura.btnMuscles = 7;
		botaoMusculatura.aguarde = 0;
		botaoOssos.ossos = 2;
		botaoOssos.aguarde = 0;
		botaoRemoveTudo.R1f = 1;
		botaoMaleFemale.macho = 1;
		botaoExcluir.excluir = 0;
		botaoExcluir.incluir = 0;
		botaoHelpCreditos.helpcreditos = 0;
		botaoHighpoly.hpoly = 0;
		botaoRotate.rotate = 0;
		botaoSkybox.claro = 1;
		onScreenControl.showControls = onScreenControl.toshowControls = 1;
		OrbitCam.dist = 5;
		OrbitCam.x = OrbitCam.y = 0;
		mysearchV2.update = 1;
		mysearchV2.anatomySearchTerm = "";
		searchV2.search = 0;
		legendav2.legenda2 = "clique e arraste para mover";
		framerate.framerate2 = 0;
		saida = new StringWriter();
		Jogador.Iniciar(nivel, saida);
	}

	/// <summary>Runs the player's commands; returns what it printed.</summary>
	public static string Rodar (params string[] comandos)
	{
		int inicio = saida.GetStringBuilder().Length;
		Jogador.Executar(new StringReader(string.Join("\n", comandos)), saida);
		return saida.ToString().Substring(inicio);
	}

	public static GameObject Objeto (string nome) { return Motor.Objetos.First(g => g.name == nome); }

	public static string Material (string nome) { return Objeto(nome).renderer.sharedMaterial.name; }

	public static bool Visivel (string nome) { return Objeto(nome).renderer.enabled; }

	public static bool Clicavel (string nome) { return Objeto(nome).collider.enabled; }

	public static Controle Controle (string texto) { return Motor.controles.LastOrDefault(c => c.texto == texto); }

	public static bool NaTela (string texto) { return Controle(texto) != null; }

	/// <summary>"X Y": where the object's centre is drawn, as a GUI point for click.</summary>
	public static string Ponto (string nome)
	{
		Vector3 v = Camera.main.WorldToViewportPoint(Objeto(nome).transform.position);
		return string.Format(CultureInfo.InvariantCulture, "{0:0} {1:0}", v.x * Screen.width, (1 - v.y) * Screen.height);
	}

	/// <summary>"click X Y" at the middle of the control of that kind.</summary>
	public static string Clique (string tipo)
	{
		Rect r = Motor.controles.Last(c => c.tipo == tipo).rect;
		return string.Format(CultureInfo.InvariantCulture, "click {0:0} {1:0}", r.x + r.width / 2, r.y + r.height / 2);
	}
}
