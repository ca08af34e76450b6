// Stand-in for the Unity engine: objects, game objects and components, with the members the
// scripts, the player and the atlas's own classes call. The current level's objects are held by
// Motor, which also runs the messages (Start, Update, OnGUI ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string nome;
		internal bool destruido;

		public string name { get { return nome; } set { nome = value; } }

		/// <summary>False when null or destroyed, as in <c>if (!guiText)</c>.</summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && !o.destruido; }

		/// <summary>Takes effect at the end of the frame; Destroy(null) does nothing.</summary>
		public static void Destroy (Object obj)
		{
			if (!ReferenceEquals(obj, null)) Motor.destruir.Add(obj);
		}

		/// <summary>Components of the given type on active objects, in creation order.</summary>
		public static Object[] FindObjectsOfType (Type tipo)
		{
			return Motor.objetos.Where(g => g.ativoNaHierarquia).SelectMany(g => g.componentes).Where(tipo.IsInstanceOfType).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();

		public string tag = "Untagged";
		public bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Motor.objetos.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		internal bool ativoNaHierarquia
		{
			get { Transform pai = transform.parent; return active && (pai == null || pai.gameObject.ativoNaHierarquia); }
		}

		public Component AddComponent (Type tipo)
		{
			Component c = (Component)Activator.CreateInstance(tipo);
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T> () where T : Component { return componentes.OfType<T>().FirstOrDefault(); }

		public static GameObject FindWithTag (string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Motor.objetos.Where(g => g.ativoNaHierarquia && g.tag == tag).ToArray();
		}

		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage (string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		/// <summary>Calls the method of that name, public or not, on each MonoBehaviour here.</summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool recebeu = false;
			foreach (MonoBehaviour b in componentes.OfType<MonoBehaviour>().ToList()) {
				recebeu |= Motor.Chamar(b, methodName, value);
			}
			if (!recebeu && options == SendMessageOptions.RequireReceiver) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Coroutine
	{
		internal Coroutine () { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;

		/// <summary>Runs the routine up to its first yield now, then frame by frame (Motor).</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Motor.Rotina r = new Motor.Rotina { dono = this, passos = routine };
			if (Motor.Avancar(r)) Motor.rotinas.Add(r);
			return new Coroutine();
		}

		public static void print (object message) { Debug.Log(message); }
	}
}
