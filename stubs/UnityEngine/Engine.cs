// Stand-in for the Unity engine: the frame loop, messages, coroutines, removals and scene loading.
// Engine is a stand-in name, not the engine's own: a host (or a test) registers scene builders,
// loads a scene and calls Engine.Step for each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static List<Repeating> repeating = new List<Repeating>();
		static List<(Object target, double at)> removals = new List<(Object, double)>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static List<string> scenes = new List<string>();
		internal static string sceneName = "";
		internal static string nextScene;
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static double now;
		internal static int frame;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<Renderer, bool> seen = new Dictionary<Renderer, bool>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Everything the scripts logged, in order.</summary>
		public static List<string> log = new List<string>();

		/// <summary>Registers the builder that makes a scene's objects; the index follows the order.</summary>
		public static void Register(string scene, Action build)
		{
			builders[scene] = build;
			if (!scenes.Contains(scene)) scenes.Add(scene);
		}

		/// <summary>An empty world at time 0, with no scenes, input, loads or log.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); routines.Clear(); repeating.Clear(); removals.Clear(); builders.Clear();
			scenes.Clear(); loads.Clear(); touching.Clear(); seen.Clear(); log.Clear();
			sceneName = ""; nextScene = null; now = 0; frame = 0;
			Time.timeScale = 1; Time.deltaTime = 0;
			Input.Clear();
			Handheld.vibrations = 0;
			Screen.sleepTimeout = 0;
		}

		/// <summary>Opens a scene at once: every object not kept is removed, then the builder runs.</summary>
		public static void Load(string scene)
		{
			foreach (GameObject o in objects.Where(o => o.transform.parentTransform == null && !o.kept).ToList()) Remove(o);
			sceneName = scene;
			if (!scenes.Contains(scene)) scenes.Add(scene);
			if (builders.TryGetValue(scene, out Action build)) build();
			Awaken();
		}

		/// <summary>One frame of the given real seconds, in the engine's order.</summary>
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Input.NextFrame();
			Awaken();
			foreach (MonoBehaviour s in Scripts())
			{
				// Checked as each Start runs, since an earlier Start may disable a script (StarterDelay does).
				if (s.started || s.destroyed || !s.enabled || !s.gameObject.activeInHierarchy) continue;
				s.started = true;
				Call(s, "Start");
			}
			// FixedUpdate runs exactly once a frame with the frame's deltaTime here, unlike Unity,
			// which runs it on a fixed timestep zero or more times a frame.
			Broadcast("FixedUpdate");
			Physics.Move();
			Contacts();
			Broadcast("Update");
			foreach (Routine r in routines.ToList()) r.Resume();
			routines.RemoveAll(r => r.done);
			foreach (Repeating r in repeating.ToList())
				if (now + 1e-6 >= r.next && r.owner && r.owner.gameObject.activeInHierarchy)
				{
					r.next += r.rate;
					Call(r.owner, r.name);
				}
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			Visibility();
			foreach (var due in removals.Where(d => d.at <= now + 1e-6).ToList())
			{
				removals.Remove(due);
				Remove(due.target);
			}
			string scene = nextScene;
			AsyncOperation load = loads.FirstOrDefault(l => l.allowSceneActivation);
			nextScene = null;
			if (scene == null && load != null)
			{
				loads.Remove(load);
				scene = load.scene;
			}
			if (scene != null) Load(scene);
		}

		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.Where(o => !o.destroyed).SelectMany(o => o.parts.OfType<MonoBehaviour>()).Where(s => !s.destroyed).ToList();

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour s in Scripts())
				if (s.started && s.enabled && !s.destroyed && s.gameObject.activeInHierarchy) Call(s, message);
		}

		/// <summary>Awake, then Main, once for each script of an active object.</summary>
		internal static void Awaken()
		{
			foreach (MonoBehaviour s in Scripts().Where(s => !s.awoken && s.gameObject.activeInHierarchy))
			{
				s.awoken = true;
				Call(s, "Awake");
				Call(s, "Main");
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(c => c.Name == name);
			return methods[(type, name)] = m;
		}

		/// <summary>
		/// Calls a script's method by name; one that returns IEnumerator runs as a coroutine, and an
		/// exception is logged while the frame goes on. False when the script has no such method.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string name, object[] args = null)
		{
			MethodInfo m = Method(script.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length > (args?.Length ?? 0))
			{
				Debug.LogError($"Failed to call function {name} of class {script.GetType().Name}: it needs {ps.Length} parameter(s)");
				return true;
			}
			object[] given = ps.Select((p, i) => args[i] is IConvertible && p.ParameterType.IsPrimitive
				? Convert.ChangeType(args[i], p.ParameterType) : args[i]).ToArray();
			try
			{
				if (m.Invoke(script, given) is IEnumerator routine) script.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		/// <summary>Calls the method on every script of the object, enabled or not.</summary>
		internal static void Deliver(GameObject target, string name, object[] args, bool needsReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour s in target.parts.OfType<MonoBehaviour>().ToList())
				if (!s.destroyed) received |= Call(s, name, args);
			if (needsReceiver && !received) Debug.LogError($"SendMessage {name} has no receiver!");
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, handle = new Coroutine() };
			routines.Add(r);
			r.Advance();
			return r.handle;
		}

		internal static void StopRoutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines) if (r.owner == owner) r.Finish();
		}

		internal static void Repeat(MonoBehaviour owner, string name, float time, float rate) =>
			repeating.Add(new Repeating { owner = owner, name = name, next = now + time, rate = rate });
		internal static void CancelRepeat(MonoBehaviour owner, string name) =>
			repeating.RemoveAll(r => r.owner == owner && r.name == name);

		internal static void Destroy(Object target, float t)
		{
			if (target) removals.Add((target, now + t));
		}

		static void Remove(Object target)
		{
			if (!target) return;
			target.destroyed = true;
			if (target is Component part)
			{
				part.gameObject.parts.Remove(part);
				return;
			}
			var o = (GameObject)target;
			foreach (Component p in o.parts) p.destroyed = true;
			foreach (Transform child in o.transform.children.ToList()) Remove(child.gameObject);
			o.transform.parentTransform?.children.Remove(o.transform);
			objects.Remove(o);
			repeating.RemoveAll(r => r.owner.destroyed);
		}

		/// <summary>Trigger enter and exit, and collision enter, from overlapping colliders.</summary>
		static void Contacts()
		{
			List<Collider> all = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// Contact messages fire here whether or not either object has a Rigidbody, and
					// overlapping bodies are never pushed apart, unlike Unity, where one of the
					// pair needs a Rigidbody and solid colliders are separated.
					if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Deliver(a.gameObject, "OnTriggerEnter", new object[] { b }, false);
						Deliver(b.gameObject, "OnTriggerEnter", new object[] { a }, false);
					}
					else
					{
						Deliver(a.gameObject, "OnCollisionEnter", new object[] { new Collision(b, a) }, false);
						Deliver(b.gameObject, "OnCollisionEnter", new object[] { new Collision(a, b) }, false);
					}
				}
			// Only trigger exits are sent here. Unity also sends OnTriggerStay, OnCollisionStay
			// and OnCollisionExit.
			foreach (var (a, b) in touching.Except(now))
				if (a && b && (a.isTrigger || b.isTrigger) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
				{
					Deliver(a.gameObject, "OnTriggerExit", new object[] { b }, false);
					Deliver(b.gameObject, "OnTriggerExit", new object[] { a }, false);
				}
			touching = now;
		}

		/// <summary>OnBecameVisible and OnBecameInvisible as a renderer enters or leaves the main camera's view.</summary>
		static void Visibility()
		{
			Camera cam = Camera.main;
			foreach (Renderer r in Object.FindObjectsOfType<Renderer>())
			{
				Vector3 p = cam ? cam.WorldToScreenPoint(r.transform.position) : Vector3.zero;
				// Visibility tests only the renderer's transform position against the main camera.
				// In Unity, any camera, including the Scene view, that sees the renderer's bounds
				// makes it visible.
				bool visible = cam && p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
				seen.TryGetValue(r, out bool was);
				seen[r] = visible;
				if (visible != was) Deliver(r.gameObject, visible ? "OnBecameVisible" : "OnBecameInvisible", null, false);
			}
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public Coroutine handle, waitFor;
			public double wakeAt;
			public int lastFrame;
			public bool done;

			public void Resume()
			{
				if (done) return;
				if (!owner || !owner.gameObject.activeInHierarchy) { Finish(); return; }
				if (lastFrame == frame || (waitFor != null && !waitFor.done) || now + 1e-6 < wakeAt) return;
				Advance();
			}

			public void Advance()
			{
				lastFrame = frame;
				waitFor = null;
				try
				{
					if (!body.MoveNext()) { Finish(); return; }
					if (body.Current is WaitForSeconds w) wakeAt = now + w.seconds;
					else if (body.Current is Coroutine c) waitFor = c;
				}
				catch (Exception e) { Debug.LogException(e); Finish(); }
			}

			public void Finish() { done = true; handle.done = true; }
		}

		class Repeating
		{
			public MonoBehaviour owner;
			public string name;
			public double next;
			public float rate;
		}
	}

	public sealed class Coroutine
	{
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float)Engine.now;
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string text = message?.ToString() ?? "Null";
			Engine.log.Add(text);
			Console.WriteLine(text);
		}
		/// <summary>
		/// Errors go into the same log as plain messages, with nothing marking them, unlike Unity,
		/// which records them at error level.
		/// </summary>
		public static void LogError(object message) => Log(message);
		internal static void LogException(Exception e) => Log($"{e.GetType().Name}: {e.Message}");
		/// <summary>
		/// DrawRay draws nothing here. In Unity it draws only in the Scene view, so game logic sees
		/// no difference.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
