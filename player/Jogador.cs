// The player: the host's part that Unity would play. It starts a level on a 1024x768 screen, runs
// it frame by frame on the engine's stand-in and takes commands, one a line, as the user's mouse
// and keys, printing what the screen shows.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Jogador
{
	public static void Main (string[] args)
	{
		Iniciar(0, Console.Out);
		Tela(Console.Out);
		Executar(Console.In, Console.Out);
	}

	/// <summary>Registers the levels' builders, loads this one and runs its first frame.</summary>
	public static void Iniciar (int nivel, TextWriter saida)
	{
		Niveis.Registrar();
		Motor.saida = saida.WriteLine;
		Motor.saiu = false;
		Motor.botao = false;
		Motor.mouse = Vector3.zero;
		Motor.CarregarNivel(nivel);
		Quadros(1);
	}

	/// <summary>Runs commands until quit, the end of the input or Application.Quit.</summary>
	public static void Executar (TextReader entrada, TextWriter saida)
	{
		string linha;
		while (!Motor.saiu && (linha = entrada.ReadLine()) != null && Comando(linha.Trim(), saida)) { }
	}

	/// <summary>One command; false on quit.</summary>
	static bool Comando (string linha, TextWriter saida)
	{
		string[] p = linha.Split(' ');
		string resto = linha.Length > p[0].Length ? linha.Substring(p[0].Length + 1) : "";
		switch (p[0]) {
		case "": break;
		case "quit": return false;
		case "click": Clicar(Numero(p[1]), Numero(p[2])); break;
		case "press":
			Controle c = Motor.controles.LastOrDefault(x => x.texto.Contains(resto));
			if (c == null) saida.WriteLine("no control holds \"" + resto + "\"");
			else Clicar(c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2);
			break;
		case "hold":
			Mover(Numero(p[1]), Numero(p[2]));
			Motor.botao = true;
			Quadros(int.Parse(p[3]));
			Motor.botao = false;
			Quadros(1);
			break;
		case "drag":
			Mover(Numero(p[1]), Numero(p[2]));
			Motor.botao = true;
			Quadros(1);
			Mouse(Numero(p[3]), Numero(p[4]));
			Quadros(1);
			Motor.botao = false;
			Quadros(2);
			break;
		case "move": Mover(Numero(p[1]), Numero(p[2])); break;
		case "type": Motor.digitado = resto; Quadros(2); break;
		case "key":
			KeyCode tecla;
			if (!Enum.TryParse(resto, true, out tecla)) saida.WriteLine("no key " + resto);
			Motor.tecla = tecla;
			Quadros(2);
			break;
		case "wait": Quadros(int.Parse(p[1])); break;
		case "screen": Tela(saida); break;
		case "objects": Objetos(saida); break;
		default: saida.WriteLine("unknown command: " + linha); break;
		}
		// While a WWW is under way, frames run until it is answered or fails, then one more.
		if (!Motor.AguardandoRede) return true;
		while (Motor.AguardandoRede && !Motor.saiu) {
			Thread.Sleep(10);
			Motor.Quadro();
		}
		Quadros(1);
		return true;
	}

	static float Numero (string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>A GUI point: y from the top; the engine's mouse counts y from the bottom.</summary>
	static void Mouse (float x, float y) { Motor.mouse = new Vector3(x, Screen.height - y, 0); }

	/// <summary>A frame with the mouse moved to the point, as the hand moves it before pressing.</summary>
	static void Mover (float x, float y)
	{
		Mouse(x, y);
		Quadros(1);
	}

	/// <summary>Press and release at the point, then one more frame to show the result.</summary>
	static void Clicar (float x, float y)
	{
		Mover(x, y);
		Motor.botao = true;
		Quadros(1);
		Motor.botao = false;
		Quadros(2);
	}

	static void Quadros (int n)
	{
		for (int i = 0; i < n && !Motor.saiu; i++) Motor.Quadro();
	}

	/// <summary>The controls and GUITexts drawn in the last frame.</summary>
	public static void Tela (TextWriter saida)
	{
		foreach (Controle c in Motor.controles) saida.WriteLine(c);
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)).Cast<GUIText>().Where(t => t.enabled)) saida.WriteLine("GUIText \"" + t.text + "\"");
	}

	static void Objetos (TextWriter saida)
	{
		foreach (GameObject g in Motor.Objetos) {
			Renderer r = g.renderer;
			Collider c = g.collider;
			saida.WriteLine(g.name + " [" + g.tag + "] " + (g.active ? "active" : "inactive")
				+ (r == null ? "" : " renderer " + (r.enabled ? "on " : "off ") + (r.sharedMaterial == null ? "-" : r.sharedMaterial.name))
				+ (c == null ? "" : " collider " + (c.enabled ? "on" : "off"))
				+ " at " + g.transform.position);
		}
	}
}
