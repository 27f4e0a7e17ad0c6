// Stand-in for the Unity player loop, the part of the engine that runs the scripts: the host
// program hands in a scene builder and drives the frames, with the touches and keys of each frame.
// Each frame is 0.02 s: Start once, then FixedUpdate, the physics step, Update, and then the due
// invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static Action<int> build;
		internal static int frame;
		internal static int pending = -1;
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode[] keys = new KeyCode[0];

		public static int loadedLevel { get; private set; }
		public static bool quitting { get; internal set; }
		public static IEnumerable<GameObject> objects { get { return scene; } }

		// Starts the game as the phone does: the clock at 0 and scene 0 loaded.
		public static void Start (Action<int> buildScene) {
			build = buildScene;
			frame = 0;
			pending = -1;
			quitting = false;
			Load(0);
		}

		public static void Frame (Touch[] frameTouches = null, KeyCode[] frameKeys = null) {
			if (pending >= 0) {
				int level = pending;
				pending = -1;
				Load(level);
			}
			touches = frameTouches ?? new Touch[0];
			keys = frameKeys ?? new KeyCode[0];
			List<MonoBehaviour> scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts) Call(script, "FixedUpdate");
			foreach (Rigidbody2D body in scene.SelectMany(o => o.components).OfType<Rigidbody2D>()) body.Step(Time.deltaTime);
			foreach (MonoBehaviour script in scripts) Call(script, "Update");
			foreach (var call in invokes.Where(c => c.due <= Time.time).ToList()) {
				invokes.Remove(call);
				Call(call.target, call.method);
			}
			foreach (var waiting in coroutines.Where(c => c.due <= Time.time).ToList()) {
				coroutines.Remove(waiting);
				Resume(waiting.routine);
			}
			touches = new Touch[0];
			keys = new KeyCode[0];
			frame++;
		}

		// Runs a coroutine up to its next yield; a WaitForSeconds puts it off by its seconds, any
		// other yield to the next frame.
		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add((routine, Time.time + (wait != null ? wait.seconds : Time.deltaTime)));
			}
		}

		// A new scene drops the old one's objects, with their pending invokes and coroutines.
		static void Load (int level) {
			scene = new List<GameObject>();
			invokes.Clear();
			coroutines.Clear();
			loadedLevel = level;
			build(level);
		}

		static void Call (MonoBehaviour script, string name) {
			Type type = script.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method)) {
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, name)] = method;
			}
			if (method != null) method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
