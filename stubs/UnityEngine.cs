// Stand-in for the Unity engine (namespace UnityEngine), which these machines lack and which is not
// rebuilt: only the members that the scripts in src/ call, plus what the engine must do to run them
// (the frame itself is in Engine.cs). There is no renderer: art is a named placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public void Normalize () {
			float length = (float)Math.Sqrt(x * x + y * y);
			this = length > 1e-5f ? new Vector2(x / length, y / length) : new Vector2(0f, 0f);
		}

		public static Vector2 operator * (Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public override string ToString () { return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})"); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static implicit operator Color (Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public override string ToString () { return FormattableString.Invariant($"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})"); }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf {
		public static float SmoothStep (float from, float to, float t) {
			t = Math.Clamp(t, 0f, 1f);
			t = t * t * (3f - 2f * t);
			return from + (to - from) * t;
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static void InitState (int seed) { generator = new System.Random(seed); }
		public static int Range (int min, int max) { return generator.Next(min, max); }
		public static float Range (float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Debug {
		/// <summary>
		/// Messages go to standard error here; Unity writes them to its own log and console.
		/// </summary>
		public static void Log (object message) { Console.Error.WriteLine(message); }
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts a fixed 0.02 s here, and time counts frames; in Unity both follow the
		/// real clock.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frame * deltaTime; } }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the process; Unity writes PlayerPrefs to disk, so they
		/// survive a restart.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt (string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static string GetString (string key) { return strings.TryGetValue(key, out string value) ? value : ""; }
		public static void SetString (string key, string value) { strings[key] = value; }
		public static void DeleteAll () { ints.Clear(); strings.Clear(); }
	}

	public static class Application {
		public static void LoadLevel (int index) { Engine.pending = index; }
		/// <summary>
		/// Quit only sets the flag that Program's loop and wait check; Unity closes the player.
		/// </summary>
		public static void Quit () { Engine.quitting = true; }
	}

	public class GameObject {
		public string name;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T> () { return components.OfType<T>().ToArray(); }
		public static GameObject Find (string name) { return Engine.scene.Find(o => o.name == name); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (Vector3 axis, float angle) { eulerAngles = eulerAngles + axis * angle; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
		public void StartCoroutine (IEnumerator routine) { Engine.Resume(routine); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Sprite {
		public string name;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class AudioSource : Component {
		public bool mute;
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	/// <summary>
	/// No gravity or drag acts here; in Unity a non-kinematic Rigidbody2D falls under gravity scale
	/// 1 by default.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
		Vector2 force;

		public void AddForce (Vector2 force) { this.force = new Vector2(this.force.x + force.x, this.force.y + force.y); }

		// The physics step: with mass 1, the step's force becomes velocity, and the body moves by it.
		internal void Step (float step) {
			if (!isKinematic) {
				velocity = new Vector2(velocity.x + force.x * step, velocity.y + force.y * step);
				transform.position = transform.position + (Vector3)velocity * step;
			}
			force = new Vector2(0f, 0f);
		}
	}

	public class Rigidbody : Component {
	}

	// Axis-aligned box around its object's position, the only collider the scenes use.
	public class BoxCollider : Component {
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Camera : Component {
		/// <summary>
		/// aspect stays 0 until a script sets it, unlike Unity, which takes it from the screen.
		/// </summary>
		public float aspect;

		/// <summary>
		/// The first camera in the scene counts as main here; Unity takes the enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		// Screen units are world units: the ray starts at the point, at the camera's depth, and looks
		// into the scene.
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Rigidbody rigidbody;
	}

	public static class Physics {
		// Hits the nearest box that the ray passes through (slab test, axis by axis).
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.scene.Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null)) {
				float enter = 0f, exit = float.MaxValue;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] center = { box.transform.position.x, box.transform.position.y, box.transform.position.z };
				float[] size = { box.size.x, box.size.y, box.size.z };
				for (int axis = 0; axis < 3; axis++) {
					float low = center[axis] - size[axis] / 2f, high = center[axis] + size[axis] / 2f;
					if (direction[axis] == 0f) {
						if (origin[axis] < low || origin[axis] > high) exit = -1f;
					} else {
						float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
						enter = Math.Max(enter, Math.Min(t1, t2));
						exit = Math.Min(exit, Math.Max(t1, t2));
					}
				}
				if (enter <= exit && enter < nearest) {
					nearest = enter;
					hitInfo.rigidbody = box.gameObject.GetComponent<Rigidbody>();
				}
			}
			return nearest < float.MaxValue;
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Touch[] touches { get { return Engine.touches; } }
		public static int touchCount { get { return Engine.touches.Length; } }

		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains(key); }
	}
}
