// Stand-in for the Unity engine: input, screen, time, application, PlayerPrefs, Debug and WWW. The
// input is what the host (the player) set on Motor for the current frame.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum KeyCode { None, Menu }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class Input
	{
		/// <summary>In pixels, y counted from the bottom of the screen.</summary>
		public static Vector3 mousePosition { get { return Motor.mouse; } }

		public static bool GetMouseButton (int button) { return button == 0 && Motor.botao; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Motor.botao && !Motor.botaoAntes; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && !Motor.botao && Motor.botaoAntes; }

		/// <summary>"Mouse X" and "Mouse Y": this frame's mouse move, a tenth of a unit a pixel.</summary>
		public static float GetAxis (string axisName)
		{
			if (axisName == "Mouse X") return (Motor.mouse.x - Motor.mouseAntes.x) * 0.1f;
			if (axisName == "Mouse Y") return (Motor.mouse.y - Motor.mouseAntes.y) * 0.1f;
			return 0;
		}

		public static bool GetKeyUp (KeyCode key) { return key != KeyCode.None && Motor.tecla == key; }
	}

	public static class Screen
	{
		public static int width { get { return Motor.largura; } }
		public static int height { get { return Motor.altura; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float timeScale = 1;
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) { Motor.nivelPendente = index; }

		public static void Quit () { Motor.saiu = true; Motor.Escrever("quit"); }

		public static void OpenURL (string url) { Motor.Escrever("open url: " + url); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> valores = new Dictionary<string, string>();

		public static string GetString (string key)
		{
			string v;
			return valores.TryGetValue(key, out v) ? v : "";
		}

		public static void SetString (string key, string value) { valores[key] = value; }
	}

	public static class Debug
	{
		public static void Log (object message) { Motor.Escrever("log: " + message); }
	}

	/// <summary>A real HTTP GET, in the background; a coroutine that yields it waits until it is done.</summary>
	public class WWW
	{
		string corpo = "";
		volatile bool pronto;

		public bool isDone { get { return pronto; } }

		public WWW (string url)
		{
			Task.Run(async () => {
				try {
					using (HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(20) }) {
						corpo = await cliente.GetStringAsync(url);
					}
				}
				catch (Exception e) {
					Motor.Escrever("www failed: " + e.Message);
				}
				pronto = true;
			});
		}

		/// <summary>The body, or "" while not done or when it failed.</summary>
		public string text { get { return isDone ? corpo : ""; } }

		public static string EscapeURL (string s) { return WebUtility.UrlEncode(s); }
	}
}
