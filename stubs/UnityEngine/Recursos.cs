// Stand-in for the Unity engine: assets (materials, textures, meshes, text assets, GUI skins). Here
// they are placeholders known by name; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here; Unity's Shader.Find returns null when no shader of
		/// that name exists.
		/// </summary>
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> texturas = new Dictionary<string, Texture>();

		public Material (Shader shader) { }

		public Material (Material source)
		{
			name = source.name;
			texturas = new Dictionary<string, Texture>(source.texturas);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetTexture (string propertyName, Texture texture) { texturas[propertyName] = texture; }

		public Texture GetTexture (string propertyName)
		{
			Texture t;
			return texturas.TryGetValue(propertyName, out t) ? t : null;
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { }
	}

	public class Mesh : Object { }

	public class TextAsset : Object
	{
		public TextAsset (string text) { this.text = text; }

		public string text { get; private set; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}
}
