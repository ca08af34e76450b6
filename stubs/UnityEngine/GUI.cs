// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; each control is recorded
// (kind, rect, text or texture name, colour) in Motor.controles, so the host can show the screen.
// A mouse release goes to the first control drawn under it, which uses it up, as in IMGUI.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;
		public Texture image;
		public string tooltip;

		public GUIContent (string text) { this.text = text; }
		public GUIContent (string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent (Texture image) { this.image = image; }
	}

	/// <summary>A control drawn in the last frame.</summary>
	public class Controle
	{
		public string tipo;
		public Rect rect;
		public string texto;
		public Color cor;

		public override string ToString ()
		{
			string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} ({1:0},{2:0} {3:0}x{4:0}) \"{5}\"", tipo, rect.x, rect.y, rect.width, rect.height, texto);
			return cor.Equals(Color.white) ? s : s + " " + cor;
		}
	}

	public static class GUI
	{
		static readonly GUISkin padrao = new GUISkin { name = "default" };
		static GUISkin atual;
		static bool cliqueLivre, focoNovo;
		static Rect? foco;

		public static GUISkin skin { get { return atual ?? padrao; } set { atual = value; } }
		public static Color color { get; set; }
		public static int depth { get; set; }
		public static string tooltip { get; private set; }

		/// <summary>The mouse in GUI coordinates: y counted from the top.</summary>
		internal static Vector2 Ponto { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

		internal static void ComecarPassagem ()
		{
			Motor.controles = new List<Controle>();
			cliqueLivre = Input.GetMouseButtonUp(0);
			focoNovo = false;
		}

		/// <summary>Each script's OnGUI starts with the default skin, white and no tooltip.</summary>
		internal static void ComecarScript ()
		{
			atual = null;
			color = Color.white;
			tooltip = "";
		}

		internal static void TerminarPassagem ()
		{
			if (Input.GetMouseButtonUp(0) && !focoNovo) foco = null;
			Motor.digitado = "";
		}

		internal static void Registrar (string tipo, Rect r, string texto)
		{
			Motor.controles.Add(new Controle { tipo = tipo, rect = r, texto = texto ?? "", cor = color });
		}

		static void Registrar (string tipo, Rect r, GUIContent c)
		{
			Registrar(tipo, r, c.text ?? (c.image == null ? "" : c.image.name));
			if (!string.IsNullOrEmpty(c.tooltip) && r.Contains(Ponto)) tooltip = c.tooltip;
		}

		/// <summary>True when this frame's release is inside r and no control took it yet.</summary>
		internal static bool Clicou (Rect r)
		{
			if (!cliqueLivre || !r.Contains(Ponto)) return false;
			cliqueLivre = false;
			return true;
		}

		public static bool Button (Rect position, string text) { return Button(position, new GUIContent(text)); }
		public static bool Button (Rect position, Texture image) { return Button(position, new GUIContent(image)); }

		public static bool Button (Rect position, GUIContent content)
		{
			Registrar("Button", position, content);
			return Clicou(position);
		}

		public static bool RepeatButton (Rect position, string text) { return RepeatButton(position, new GUIContent(text)); }

		/// <summary>True each frame the button is held inside it.</summary>
		public static bool RepeatButton (Rect position, Texture image) { return RepeatButton(position, new GUIContent(image)); }

		static bool RepeatButton (Rect position, GUIContent content)
		{
			Registrar("RepeatButton", position, content);
			return Input.GetMouseButton(0) && position.Contains(Ponto);
		}

		public static void Label (Rect position, string text) { Registrar("Label", position, new GUIContent(text)); }
		public static void Label (Rect position, Texture image) { Registrar("Label", position, new GUIContent(image)); }

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Registrar("Texture", position, new GUIContent(image));
		}

		public static string TextField (Rect position, string text) { return Texto("TextField", position, text, -1); }
		public static string TextArea (Rect position, string text) { return Texto("TextArea", position, text, -1); }
		public static string TextArea (Rect position, string text, int maxLength) { return Texto("TextArea", position, text, maxLength); }

		/// <summary>A click inside takes the keyboard focus; the focused field gets what was typed.</summary>
		static string Texto (string tipo, Rect r, string text, int maximo)
		{
			if (Clicou(r)) { foco = r; focoNovo = true; }
			if (foco.HasValue && foco.Value.Equals(r)) { text += Motor.digitado; Motor.digitado = ""; }
			if (maximo >= 0 && text.Length > maximo) text = text.Substring(0, maximo);
			Registrar(tipo, r, text);
			return text;
		}
	}

	public class GUILayoutOption { }

	/// <summary>Only areas and selection grids: the cells are laid one under the other.</summary>
	public static class GUILayout
	{
		const float alturaCelula = 25;
		static Rect area;
		static float cursor;

		public static void BeginArea (Rect screenRect) { area = screenRect; cursor = screenRect.y; }
		public static void EndArea () { }

		public static Vector2 BeginScrollView (Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView () { }

		public static GUILayoutOption Width (float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height (float height) { return new GUILayoutOption(); }

		/// <summary>Returns the clicked cell's index, else selected.</summary>
		public static int SelectionGrid (int selected, string[] texts, int xCount)
		{
			float largura = area.width / xCount;
			for (int i = 0; i < texts.Length; i++) {
				Rect celula = new Rect(area.x + i % xCount * largura, cursor + i / xCount * alturaCelula, largura, alturaCelula);
				GUI.Registrar("SelectionGrid", celula, texts[i]);
				if (GUI.Clicou(celula)) selected = i;
			}
			cursor += (texts.Length + xCount - 1) / xCount * alturaCelula;
			return selected;
		}
	}
}
