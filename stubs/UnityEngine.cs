// Stand-in for the Unity engine, which can't be had here: the members that the scripts call, and the
// engine's own part (Engine: loads scenes, calls Awake, Start, Update, OnGUI and messages, destroys at the
// end of a frame). No renderer, audio device or physics engine: what they are given is kept and printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// The object leaves the scene only at the end of the frame, and references to it stay
		/// non-null, whereas in Unity a destroyed object compares equal to null.
		/// </summary>
		public static void Destroy(Object o) { Engine.doomed.Add(o); }

		// Copies a GameObject with its components' field values into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied: any other Object fails this cast, while Unity also
			// accepts a Component and returns its copy. Components are copied with
			// MemberwiseClone, a shallow copy, so reference fields in the copy still point where
			// the prefab's did; Unity points references into the copied object at the copy
			// instead.
			var p = (GameObject)original;
			var g = new GameObject(p.name + "(Clone)") { tag = p.tag };
			g.transform.position = position;
			g.transform.rotation = rotation;
			g.transform.localScale = p.transform.localScale;
			foreach (var c in p.components.Where(c => !(c is Transform))) {
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = g;
				g.components.Add(copy);
			}
			Engine.Awake(g);
			return g;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);
		public void SendMessage(string methodName, object value = null) {
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print(object message) { Debug.Log(message); }
	}

	public class HideInInspector : Attribute { }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		// Turns a toward b as directions and interpolates their lengths.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			float la = a.magnitude, lb = b.magnitude;
			if (la < 1e-6f || lb < 1e-6f) return Lerp(a, b, t);
			Vector3 na = a * (1 / la), nb = b * (1 / lb);
			float dot = Math.Clamp(na.x * nb.x + na.y * nb.y + na.z * nb.z, -1f, 1f);
			Vector3 side = nb - na * dot;
			if (side.magnitude < 1e-6f) return Lerp(a, b, t);
			float angle = (float)Math.Acos(dot) * t;
			return (na * (float)Math.Cos(angle) + side * ((float)Math.Sin(angle) / side.magnitude)) * (la + (lb - la) * t);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
		// Degrees, applied around z, then x, then y, as Unity does.
		public static Quaternion Euler(float x, float y, float z) => Axis(1, y) * Axis(0, x) * Axis(2, z);
		static Quaternion Axis(int axis, float degrees) {
			float h = degrees * (float)Math.PI / 360, s = (float)Math.Sin(h);
			return new Quaternion(axis == 0 ? s : 0, axis == 1 ? s : 0, axis == 2 ? s : 0, (float)Math.Cos(h));
		}
		static Quaternion Normalized(Quaternion q) {
			float l = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / l, q.y / l, q.z / l, q.w / l);
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01(t);
			a = Normalized(a);
			b = Normalized(b);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			float ka = 1 - t, kb = t;
			if (dot < 0.9995f) {
				float angle = (float)Math.Acos(dot), sin = (float)Math.Sin(angle);
				ka = (float)Math.Sin(ka * angle) / sin;
				kb = (float)Math.Sin(kb * angle) / sin;
			}
			return Normalized(new Quaternion(ka * a.x + kb * b.x, ka * a.y + kb * b.y, ka * a.z + kb * b.z, ka * a.w + kb * b.w));
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0, 1);
		public static Color Lerp(Color p, Color q, float t) {
			t = Mathf.Clamp01(t);
			return new Color(p.r + (q.r - p.r) * t, p.g + (q.g - p.g) * t, p.b + (q.b - p.b) * t, p.a + (q.a - p.a) * t);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public static class Mathf {
		public static float Clamp01(float v) => Math.Clamp(v, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random {
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Mouse0 }

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool clicked;
		/// <summary>
		/// The key is ignored: every key reads as pressed in a frame with a click, whereas Unity
		/// reports each key on its own.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => clicked;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Prefs live in memory for this process only, unlike Unity, which keeps them between runs.
		/// </summary>
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		public static int GetInt(string key) => store.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) { store[key] = value; }
		public static float GetFloat(string key) => store.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void DeleteAll() { store.Clear(); }
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void Quit() { Engine.quit = true; Debug.Log("== quit =="); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Draws nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 800 by 480 screen; in Unity these give the size of the actual window or display.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public enum ScaleMode { StretchToFill, ScaleToFit }

	public class Texture2D : Object { }
	public class GUISkin : Object { }
	public class AudioClip : Object { }

	// GUI coordinates count from the top left, within BeginGroup's offset; a button is pressed by a click inside it.
	public static class GUI {
		public static GUISkin skin;
		public static List<Texture2D> drawn = new List<Texture2D>(); // what this frame drew, as nothing renders
		static float left, top;

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode = ScaleMode.StretchToFill) { drawn.Add(image); }
		public static bool Button(Rect r, Texture2D image) {
			float x = Input.mousePosition.x - left, y = Screen.height - Input.mousePosition.y - top;
			return Input.clicked && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
		/// <summary>
		/// Groups don't nest here: each BeginGroup replaces the offset and EndGroup resets it to
		/// zero, whereas Unity stacks nested groups and EndGroup returns to the enclosing one.
		/// </summary>
		public static void BeginGroup(Rect r) { left = r.x; top = r.y; }
		public static void EndGroup() { left = top = 0; }
	}

	public class AudioSource : Behaviour {
		public float pitch = 1;
		public List<AudioClip> played = new List<AudioClip>();
		// A disabled source plays nothing, as in Unity.
		public void PlayOneShot(AudioClip clip) {
			if (!enabled) return;
			played.Add(clip);
			Debug.Log("sound: " + clip.name + " (" + gameObject.name + ")");
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
		public void SetBool(string name, bool value) {
			if (GetBool(name) != value) Debug.Log(gameObject.name + ": " + name + " = " + value);
			bools[name] = value;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public Color backgroundColor;
		public Ray ScreenPointToRay(Vector3 p) {
			float k = (float)Math.Tan(fieldOfView * Math.PI / 360) / (Screen.height / 2f);
			return new Ray(transform.position, transform.rotation * new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, 1));
		}
	}

	public static class RenderSettings {
		public static Color fogColor;
	}

	public class Collider : Behaviour {
		public bool isTrigger;
	}
	public class BoxCollider : Collider { }
	public class CharacterController : Collider { }

	public class Collision {
		public Collider collider;
		public Collision(Collider collider) { this.collider = collider; }
		public GameObject gameObject => collider.gameObject;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		// One physics step of 0.02 s on a mass of 1.
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}
	public class Renderer : Component {
		public Material material = new Material();
	}

	// The engine's own part: scenes by name (matched ignoring case), the frame loop, messages to scripts.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		public static string scene, pending;
		public static bool quit;
		public static Action physics;
		internal static List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// A prefab: built like a scene object, kept out of the scene.
		public static GameObject Prefab(string name) {
			var g = new GameObject(name);
			objects.Remove(g);
			return g;
		}

		public static void Load(string name) {
			pending = null;
			objects.Clear();
			doomed.Clear();
			scene = name;
			Debug.Log("== scene " + name + " ==");
			scenes[name]();
			foreach (var g in objects.ToList()) Awake(g);
		}

		internal static void Awake(GameObject g) {
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Call(b, "Awake");
		}

		// A click of the mouse at screen point (x, y), counted from the bottom left, in the next frame.
		public static void Click(float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.clicked = true;
		}

		public static void Frame(float dt) {
			if (pending != null) Load(pending);
			Time.deltaTime = dt;
			GUI.drawn.Clear();
			foreach (var b in Behaviours().Where(x => !x.started)) {
				b.started = true;
				Call(b, "Start");
			}
			physics?.Invoke();
			foreach (var b in Behaviours()) Call(b, "Update");
			// OnGUI runs once a frame here; Unity calls it at least twice a frame, for layout and
			// repaint, and once more per input event.
			foreach (var b in Behaviours()) Call(b, "OnGUI");
			foreach (var o in doomed) {
				if (o is GameObject g) objects.Remove(g);
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			doomed.Clear();
			Input.clicked = false;
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		internal static void Call(MonoBehaviour b, string name, object arg = null) {
			if (!methods.TryGetValue((b.GetType(), name), out var m))
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
		}
	}
}
