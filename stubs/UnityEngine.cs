// A plain stand-in for the Unity engine: only the members that src/ and the example host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Any index other than 0 or 1 gives z in this stub, whereas Unity throws for an index outside
	/// 0 to 2.
	/// </summary>
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}
	public record struct Quaternion(float x, float y, float z, float w) {
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}
	public record struct Color(float r, float g, float b, float a = 1) {
		public static Color black => new Color(0, 0, 0);
		public static Color red => new Color(1, 0, 0);
		public static Color white => new Color(1, 1, 1);
		public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
	}
	public record struct Rect(float x, float y, float width, float height);
	public record struct Ray(Vector3 origin, Vector3 direction);
	public struct RaycastHit { public Collider collider; }
	public enum KeyCode { Mouse0 }

	public class Object {
		public string name;
		public static T Instantiate<T>(T original) where T : Object {
			var g = original as GameObject ?? (original as Component).gameObject;
			var copy = new GameObject(g.name + "(Clone)");
			copy.components = g.components.Select(k => k.Copy(copy)).ToList();
			return copy as T ?? copy.components[g.components.IndexOf(original as Component)] as T;
		}
		/// <summary>
		/// The rotation argument is ignored here. Unity applies it to the copy's transform.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var copy = Instantiate(original);
			(copy as GameObject ?? (copy as Component).gameObject).transform.position = position;
			return copy;
		}
		public static T[] FindObjectsOfType<T>() where T : Object =>
			GameObject.scene.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
	}
	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
			AddComponent<Transform>();
		}
		public Transform transform => components.OfType<Transform>().First();
		public Renderer renderer => components.OfType<Renderer>().FirstOrDefault();
		public Component AddComponent(Type type) {
			var k = (Component)Activator.CreateInstance(type);
			k.gameObject = this;
			components.Add(k);
			return k;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		internal virtual Component Copy(GameObject to) {
			var k = (Component)MemberwiseClone();
			k.gameObject = to;
			return k;
		}
	}
	public class Transform : Component {
		public Vector3 position;
		public void Translate(Vector3 v) => position += v;
	}
	public class MonoBehaviour : Component { }
	public class Material { public Color color = Color.white; }
	public class Renderer : Component {
		public Material material = new Material();
		internal override Component Copy(GameObject to) {
			var k = (Renderer)base.Copy(to);
			k.material = new Material { color = material.color };
			return k;
		}
	}
	// A box of size 1 around its object; Hit is the distance along the ray, or infinity.
	public class Collider : Component {
		internal float Hit(Ray ray) {
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float p = transform.position[i] - ray.origin[i], t = (p - 0.5f) / ray.direction[i], u = (p + 0.5f) / ray.direction[i];
				near = Math.Max(near, Math.Min(t, u));
				far = Math.Min(far, Math.Max(t, u));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}
	/// <summary>
	/// These are fixed at 800 by 600 in this stub, whereas Unity reports the real window size.
	/// </summary>
	public static class Screen { public static int width = 800, height = 600; }
	public class Camera : Component {
		/// <summary>
		/// This gives the first Camera in the scene whatever its tag, whereas Unity's Camera.main
		/// gives the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();
		// Perspective along +z with a 60 degree vertical field of view.
		public Ray ScreenPointToRay(Vector3 point) {
			float h = Screen.height / 2f, s = MathF.Tan(MathF.PI / 6) / h;
			float dx = (point.x - Screen.width / 2f) * s, dy = (point.y - h) * s, n = MathF.Sqrt(dx * dx + dy * dy + 1);
			return new Ray(transform.position, new Vector3(dx / n, dy / n, 1 / n));
		}
	}
	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			foreach (var c in Object.FindObjectsOfType<Collider>()) {
				float t = c.Hit(ray);
				if (t <= maxDistance) { maxDistance = t; hit.collider = c; }
			}
			return hit.collider != null;
		}
	}
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool held;
		/// <summary>
		/// The key argument is ignored, so any key reads as held, whereas Unity reports each key
		/// separately.
		/// </summary>
		public static bool GetKey(KeyCode key) => held;
	}
	public static class GUI {
		internal static bool used;
		// rect's origin is at the top left; the first button hit uses the click up.
		public static bool Button(Rect rect, string text) {
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (used || !Input.GetKey(KeyCode.Mouse0) || x < rect.x || y < rect.y || x > rect.x + rect.width || y > rect.y + rect.height)
				return false;
			return used = true;
		}
	}
	// HttpClient honours http_proxy; text (or error, when the download fails) is ready before the coroutine goes on.
	public class WWW {
		public string text = "", error;
		public WWW(string url) {
			try { text = new System.Net.Http.HttpClient().GetStringAsync(url).Result; }
			catch (AggregateException e) { error = e.InnerException.Message; }
		}
	}
}
