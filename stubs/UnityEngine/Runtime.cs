// Stand-in for Unity's engine (not Unity's code): the headless runtime. A host registers a builder
// for each scene, loads one and plays frames on a fixed clock; each frame sends the scripts their
// messages in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Runtime
	{
		public static TextWriter Out = Console.Out;
		public static float Step = 0.02f;
		// Script exceptions so far: printed as they come, counted so that tests can fail on any.
		public static int Errors;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();

		// Every object in the scene, active or not, parents before children.
		public static IEnumerable<GameObject> Objects { get { return objects.ToList (); } }

		internal static float time;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>> ();
		internal static List<Call> invokes = new List<Call> (), routines = new List<Call> ();
		internal static string pendingLevel;
		static bool building;
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();
		static Dictionary<string, string> labels = new Dictionary<string, string> (), shownLabels = new Dictionary<string, string> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		internal class Call
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		// Clears every object, timer and input, then builds the scene.
		public static void Start (string scene)
		{
			foreach (GameObject go in objects.ToList ()) go.kept = false;
			time = 0;
			destroys.Clear (); invokes.Clear (); routines.Clear (); touching.Clear (); shownLabels.Clear ();
			Input.Hold (false); Input.NextFrame (); Input.NextFrame ();
			Errors = 0;
			Load (scene);
		}

		// Takes an object and its children out of the scene: an asset that only its clones play.
		public static GameObject Prefab (GameObject go)
		{
			go.Leave ();
			return go;
		}

		public static void Play (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Step); i > 0; i--) Frame ();
		}

		public static void Frame ()
		{
			time += Step;
			Input.NextFrame ();
			foreach (MonoBehaviour b in Scripts ())
				if (b.enabled && b.awoken && !b.started && Active (b)) { b.started = true; Send (b, "Start"); }
			Triggers ();
			if (Input.GetMouseButtonDown (0)) {
				Collider2D hit = ColliderAt (Input.world);
				if (hit) SendAll (hit.gameObject, "OnMouseDown");
			}
			foreach (MonoBehaviour b in Scripts ())
				if (b.enabled && b.started && Active (b)) Send (b, "Update");
			foreach (Call c in invokes.ToList ())
				if (c.due <= time + 1e-4f) {
					invokes.Remove (c);
					if (!c.owner.gameObject.destroyed) Send (c.owner, c.method);
				}
			foreach (Call c in routines.ToList ())
				if (c.due <= time + 1e-4f && !Advance (c)) routines.Remove (c);
			foreach (SpriteRenderer r in objects.ToList ().SelectMany (o => o.components.OfType<SpriteRenderer> ())) {
				bool seen = r.isVisible;
				if (seen && !r.wasVisible) SendAll (r.gameObject, "OnBecameVisible");
				r.wasVisible = seen;
			}
			labels.Clear ();
			foreach (MonoBehaviour b in Scripts ())
				if (b.enabled && b.started && Active (b)) Send (b, "OnGUI");
			foreach (KeyValuePair<string, string> l in labels)
				if (!shownLabels.ContainsKey (l.Key) || shownLabels[l.Key] != l.Value) Out.WriteLine ("label: " + l.Value);
			shownLabels = new Dictionary<string, string> (labels);
			foreach (KeyValuePair<float, Object> d in destroys.ToList ())
				if (d.Key <= time + 1e-4f) { destroys.Remove (d); DestroyNow (d.Value); }
			if (pendingLevel != null) Load (pendingLevel);
		}

		static void Load (string scene)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.ToList ())
				if (go.transform.parent == null && !go.kept) DestroyNow (go);
			Application.loadedLevelName = scene;
			int first = objects.Count;
			building = true;
			try {
				Scenes[scene] ();
			} finally {
				building = false;
			}
			foreach (GameObject go in objects.Skip (first).ToList ())
				if (go.transform.parent == null) AwakeAll (go);
		}

		static IEnumerable<MonoBehaviour> Scripts ()
		{
			return objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}
		static bool Active (Component c) { return !c.destroyed && c.gameObject.inScene && c.gameObject.activeInHierarchy; }

		internal static void AwakeAll (GameObject go)
		{
			if (building || !go.inScene || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.awoken) { b.awoken = true; Send (b, "Awake"); }
			foreach (Transform child in go.transform) AwakeAll (child.gameObject);
		}

		// Runs a coroutine to its next yield; false when it has ended or its object has gone.
		internal static bool Advance (Call c)
		{
			if (!Active (c.owner)) return false;
			try {
				if (!c.routine.MoveNext ()) return false;
			} catch (Exception e) {
				Report (e);
				return false;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.due = time + (wait != null ? wait.seconds : Step / 2);
			return true;
		}

		internal static void SendAll (GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ()) Send (b, message, args);
		}

		static void Send (MonoBehaviour b, string message, params object[] args)
		{
			string key = b.GetType ().FullName + "." + message + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				m = b.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (x => x.Name == message && x.GetParameters ().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return;
			try {
				IEnumerator routine = m.Invoke (b, args) as IEnumerator;
				if (routine != null) b.StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
		}

		static void Report (Exception e)
		{
			Errors++;
			string at = (e.StackTrace ?? "").Split ('\n').FirstOrDefault ()?.Trim ();
			Out.WriteLine ("error: " + e.GetType ().Name + ": " + e.Message + " " + at);
		}

		static void Triggers ()
		{
			List<Collider2D> live = objects.ToList ().SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.Live).ToList ();
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && live[i].Overlaps (live[j])) now.Add (Tuple.Create (live[i], live[j]));
			foreach (Tuple<Collider2D, Collider2D> p in touching.Where (p => !now.Contains (p) && !p.Item1.destroyed && !p.Item2.destroyed).ToList ())
				Both (p, "OnTriggerExit2D");
			foreach (Tuple<Collider2D, Collider2D> p in now)
				Both (p, touching.Contains (p) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			touching = now;
		}
		static void Both (Tuple<Collider2D, Collider2D> p, string message)
		{
			SendAll (p.Item1.gameObject, message, p.Item2);
			SendAll (p.Item2.gameObject, message, p.Item1);
		}

		// The front collider under a point: nearest to the camera, then highest sorting order,
		// then the newest.
		internal static Collider2D ColliderAt (Vector2 point)
		{
			return objects.ToList ().SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.Holds (point))
				.OrderBy (c => c.transform.position.z)
				.ThenByDescending (c => c.GetComponent<SpriteRenderer> () ? c.GetComponent<SpriteRenderer> ().sortingOrder : 0)
				.ThenByDescending (c => objects.IndexOf (c.gameObject)).FirstOrDefault ();
		}

		static void DestroyNow (Object o)
		{
			Component c = o as Component;
			if (c) {
				c.gameObject.components.Remove (c);
				c.destroyed = true;
				return;
			}
			GameObject go = o as GameObject;
			if (!go) return;
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
			Gone (go);
		}
		static void Gone (GameObject go)
		{
			foreach (Transform child in go.transform) Gone (child.gameObject);
			go.Leave ();
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}

		internal static void Label (Rect r, string text)
		{
			labels[r.x + "," + r.y] = text;
		}
	}

	public static class Time
	{
		public static float time { get { return Runtime.time; } }
		public static float deltaTime { get { return Runtime.Step; } }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine { }

	public enum KeyCode { Mouse0 = 323 }

	// The pointer, set by the host in world units; one button, which is also the one touch.
	public static class Input
	{
		internal static Vector2 world;
		static bool want, held, wasHeld;

		public static void Point (Vector2 position) { world = position; }
		public static void Hold (bool down) { want = down; }
		internal static void NextFrame ()
		{
			wasHeld = held;
			held = want;
		}

		public static Vector3 mousePosition { get { Camera cam = Camera.main; return cam ? cam.WorldToScreenPoint (world) : Vector3.zero; } }
		public static bool GetMouseButton (int button) { return held; }
		public static bool GetMouseButtonDown (int button) { return held && !wasHeld; }
		public static bool GetMouseButtonUp (int button) { return !held && wasHeld; }
		public static bool GetKey (KeyCode key) { return held; }
		public static bool GetKeyDown (KeyCode key) { return held && !wasHeld; }
		public static bool GetKeyUp (KeyCode key) { return !held && wasHeld; }
		public static int touchCount { get { return held ? 1 : 0; } }
	}

	public static class Application
	{
		static string dataPath;
		public static string loadedLevelName { get; internal set; }

		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null) dataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "game");
				Directory.CreateDirectory (dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static void LoadLevel (string name) { Runtime.pendingLevel = name; }
		public static void OpenURL (string url) { Runtime.Out.WriteLine ("open url: " + url); }
	}

	public static class Handheld
	{
		public static void Vibrate () { Runtime.Out.WriteLine ("vibrate"); }
	}

	public static class Debug
	{
		public static void Log (object message) { Runtime.Out.WriteLine (message); }
	}

	public static class GUI
	{
		public static void Label (Rect position, string text) { Runtime.Label (position, text); }
	}

	// One sprite per placeholder image in the Resources folder under path, in name order.
	public static class Resources
	{
		static Dictionary<string, Sprite[]> loaded = new Dictionary<string, Sprite[]> ();

		public static T[] LoadAll<T> (string path) where T : Object
		{
			Sprite[] sprites;
			if (!loaded.TryGetValue (path, out sprites)) {
				string folder = Path.Combine (AppContext.BaseDirectory, "Resources", path);
				sprites = (Directory.Exists (folder) ? Directory.GetFiles (folder, "*.png") : new string[0])
					.OrderBy (f => f, StringComparer.Ordinal).Select (f => new Sprite (Path.GetFileNameWithoutExtension (f))).ToArray ();
				loaded[path] = sprites;
			}
			return sprites.OfType<T> ().ToArray ();
		}
	}
}
