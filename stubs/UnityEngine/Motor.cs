// Stand-in for the Unity engine: the host's side of it, which Unity itself would be. It holds the
// current level's objects and a builder for each level, runs frames (Start, OnMouseUp, Update,
// coroutines, LateUpdate, one OnGUI pass, then a pending LoadLevel) and takes the input that the
// host (the player) sets for the next frame. Statics of the scripts live on across levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public static int largura = 1024, altura = 768;

		/// <summary>Where logs, loaded levels, opened addresses and a quit are written.</summary>
		public static Action<string> saida = Console.WriteLine;

		/// <summary>Input for the next frame: mouse in pixels (y from the bottom), left button held,
		/// a key released, text typed.</summary>
		public static Vector3 mouse;
		public static bool botao;
		public static KeyCode tecla;
		public static string digitado = "";

		/// <summary>The controls drawn in the last frame.</summary>
		public static List<Controle> controles = new List<Controle>();

		public static bool saiu;

		internal static Vector3 mouseAntes;
		internal static bool botaoAntes;
		internal static int nivelPendente = -1;
		internal static int quadro;
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		internal static readonly List<Rotina> rotinas = new List<Rotina>();
		internal static readonly List<Object> destruir = new List<Object>();
		static readonly Dictionary<int, Action> construtores = new Dictionary<int, Action>();
		static readonly object trava = new object();

		internal class Rotina
		{
			public MonoBehaviour dono;
			public IEnumerator passos;
			public object espera;
			public int quadro;
		}

		/// <summary>The current level's objects, in creation order.</summary>
		public static IList<GameObject> Objetos { get { return objetos.AsReadOnly(); } }

		/// <summary>True while a coroutine waits for a WWW.</summary>
		public static bool AguardandoRede { get { return rotinas.Any(r => r.espera is WWW); } }

		public static void RegistrarNivel (int nivel, Action construtor) { construtores[nivel] = construtor; }

		/// <summary>The level's objects go and its builder makes the new ones.</summary>
		public static void CarregarNivel (int nivel)
		{
			objetos.Clear();
			rotinas.Clear();
			nivelPendente = -1;
			construtores[nivel]();
			Escrever("level " + nivel + " loaded");
		}

		public static void Quadro ()
		{
			quadro++;
			List<MonoBehaviour> scripts = objetos.SelectMany(g => g.componentes).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in scripts.Where(s => !s.iniciado && Vivo(s))) {
				b.iniciado = true;
				IEnumerator inicio = Invocar(b, Metodo(b.GetType(), "Start"), null) as IEnumerator;
				if (inicio != null) b.StartCoroutine(inicio);
			}
			RaycastHit alvo;
			if (Input.GetMouseButtonUp(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mouse), out alvo)) {
				foreach (MonoBehaviour b in alvo.collider.gameObject.componentes.OfType<MonoBehaviour>().Where(Vivo).ToList()) Chamar(b, "OnMouseUp", null);
			}
			Todos(scripts, "Update");
			foreach (Rotina r in rotinas.ToList()) {
				WWW www = r.espera as WWW;
				if (r.quadro < quadro && Vivo(r.dono) && (www == null || www.isDone) && !Avancar(r)) rotinas.Remove(r);
			}
			Todos(scripts, "LateUpdate");
			GUI.ComecarPassagem();
			foreach (MonoBehaviour b in scripts.Where(s => s.iniciado && Vivo(s))) {
				GUI.ComecarScript();
				Chamar(b, "OnGUI", null);
			}
			GUI.TerminarPassagem();
			foreach (Object o in destruir) {
				o.destruido = true;
				Component c = o as Component;
				if (c != null) c.gameObject.componentes.Remove(c);
				else objetos.Remove(o as GameObject);
			}
			destruir.Clear();
			mouseAntes = mouse;
			botaoAntes = botao;
			tecla = KeyCode.None;
			if (nivelPendente >= 0) CarregarNivel(nivelPendente);
		}

		static void Todos (List<MonoBehaviour> scripts, string metodo)
		{
			foreach (MonoBehaviour b in scripts.Where(s => s.iniciado && Vivo(s))) Chamar(b, metodo, null);
		}

		static bool Vivo (MonoBehaviour b) { return b.enabled && !b.destruido && !b.gameObject.destruido && b.gameObject.ativoNaHierarquia; }

		/// <summary>One step of a coroutine; false when it has ended.</summary>
		internal static bool Avancar (Rotina r)
		{
			r.quadro = quadro;
			try {
				if (!r.passos.MoveNext()) return false;
				r.espera = r.passos.Current;
				return true;
			}
			catch (Exception e) {
				Erro(e, r.dono, "coroutine");
				return false;
			}
		}

		internal static void Escrever (string texto) { lock (trava) saida(texto); }

		static void Erro (Exception e, MonoBehaviour b, string onde)
		{
			Escrever("exception: " + e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + onde + ")");
		}

		/// <summary>Calls the named method, public or not, with no parameter or with value; false
		/// when the script has none. An exception is printed and the caller goes on.</summary>
		internal static bool Chamar (MonoBehaviour b, string metodo, object valor)
		{
			MethodInfo m = Metodo(b.GetType(), metodo);
			if (m == null) return false;
			Invocar(b, m, valor);
			return true;
		}

		static object Invocar (MonoBehaviour b, MethodInfo m, object valor)
		{
			if (m == null) return null;
			ParameterInfo[] p = m.GetParameters();
			if (p.Length == 1 && valor != null && !p[0].ParameterType.IsInstanceOfType(valor)) valor = Convert.ChangeType(valor, p[0].ParameterType);
			if (p.Length == 1 && valor == null && p[0].ParameterType.IsValueType) valor = Activator.CreateInstance(p[0].ParameterType);
			try {
				return m.Invoke(b, p.Length == 0 ? null : new[] { valor });
			}
			catch (TargetInvocationException e) {
				Erro(e.InnerException, b, m.Name);
				return null;
			}
		}

		static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

		static MethodInfo Metodo (Type tipo, string nome)
		{
			string chave = tipo.FullName + "." + nome;
			MethodInfo m;
			if (metodos.TryGetValue(chave, out m)) return m;
			for (Type t = tipo; m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == nome && x.GetParameters().Length <= 1);
			}
			return metodos[chave] = m;
		}
	}
}
