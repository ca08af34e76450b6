// Stand-in for the Unity engine: the built-in components the scripts use (transform, renderer,
// collider, camera, GUIText, mesh filter) and picking with Physics.Raycast. A collider is a box of
// its transform's localScale around its position; the camera is a plain perspective projection.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform pai;

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position; children move with it.</summary>
		public Transform parent
		{
			get { return pai; }
			set { Vector3 p = position; Quaternion r = rotation; pai = value; position = p; rotation = r; }
		}

		public Vector3 position
		{
			get { return pai == null ? localPosition : pai.position + pai.rotation * localPosition; }
			set { localPosition = pai == null ? value : Quaternion.Inverse(pai.rotation) * (value - pai.position); }
		}

		public Quaternion rotation
		{
			get { return pai == null ? localRotation : pai.rotation * localRotation; }
			set { localRotation = pai == null ? value : Quaternion.Inverse(pai.rotation) * value; }
		}

		/// <summary>Moves along relativeTo's axes (the world's when it is null).</summary>
		public void Translate (Vector3 translation, Transform relativeTo)
		{
			position = position + (relativeTo == null ? translation : relativeTo.rotation * translation);
		}
	}

	public class Renderer : Component
	{
		Material atual;
		bool instancia;

		public bool enabled = true;

		/// <summary>
		/// As in Unity, reading gives this renderer its own copy of a material it shares, so that
		/// changing it changes this object alone.
		/// </summary>
		public Material material
		{
			get {
				if (atual != null && !instancia) { atual = new Material(atual) { name = atual.name + " (Instance)" }; instancia = true; }
				return atual;
			}
			set { atual = value; instancia = false; }
		}

		public Material sharedMaterial { get { return atual; } set { material = value; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;

		/// <summary>Distance along the ray to this box, or -1 when the ray misses it.</summary>
		internal float Distancia (Ray raio)
		{
			Quaternion inversa = Quaternion.Inverse(transform.rotation);
			Vector3 o = inversa * (raio.origin - transform.position);
			Vector3 d = inversa * raio.direction;
			Vector3 meia = transform.localScale * 0.5f;
			float perto = float.NegativeInfinity, longe = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, ms = { meia.x, meia.y, meia.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(ds[i]) < 1e-9) {
					if (Math.Abs(os[i]) > ms[i]) return -1;
					continue;
				}
				float t1 = (-ms[i] - os[i]) / ds[i], t2 = (ms[i] - os[i]) / ds[i];
				perto = Math.Max(perto, Math.Min(t1, t2));
				longe = Math.Min(longe, Math.Max(t1, t2));
			}
			return perto <= longe && perto >= 0 ? perto : -1;
		}
	}

	public class MeshCollider : Collider { }

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest enabled collider of an active object.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled)) {
				float t = c.Distancia(ray);
				if (t >= 0 && t < hitInfo.distance) {
					hitInfo = new RaycastHit { collider = c, distance = t };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public float fieldOfView = 60;

		/// <summary>The enabled camera on the active object tagged MainCamera.</summary>
		public static Camera main
		{
			get {
				GameObject g = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault(o => o.camera != null && o.camera.enabled);
				return g == null ? null : g.camera;
			}
		}

		float Tangente { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float Aspecto { get { return (float)Screen.width / Screen.height; } }

		/// <summary>x and y from 0 to 1 across the view, bottom left first; z the depth.</summary>
		public Vector3 WorldToViewportPoint (Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(0.5f + l.x / (l.z * Tangente * Aspecto) * 0.5f, 0.5f + l.y / (l.z * Tangente) * 0.5f, l.z);
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 d = new Vector3((position.x / Screen.width * 2 - 1) * Tangente * Aspecto, (position.y / Screen.height * 2 - 1) * Tangente, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}
}
