// The host's part: plays the game headless on the stand-in engine. It starts a scene, then takes
// one command a line from standard input for the pointer and the clock, and prints what the
// screen would show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// Parsing and printing use the invariant culture, so "wait 0.5" and "down 1.5 -2" read the
		// same on every machine, and positions print with a dot as the decimal mark.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// --data takes the argument after it as the save folder. A --data with nothing after it
		// throws on the next line.
		int data = Array.IndexOf (args, "--data");
		if (data >= 0) Application.persistentDataPath = args[data + 1];
		// The scene is the first argument that is neither a --flag nor the value after --data, or
		// menu when there is none. For "--data saves main", index 1 is skipped and main is chosen.
		string scene = args.Where ((a, i) => !a.StartsWith ("--") && (data < 0 || i != data + 1)).FirstOrDefault () ?? "menu";
		Scenes.Start (scene);
		Console.WriteLine ("scene " + Application.loadedLevelName + " (commands: tap NAME, down X Y, move X Y, up, wait S, show NAME, list [TAG], quit)");
		string line;
		// Reading stops at the end of input, or when Run returns false for quit. Lines are trimmed
		// first, so a blank line reaches Run as an empty command and does nothing.
		while ((line = Console.ReadLine ()) != null && Run (line.Trim ())) { }
	}

	static bool Run (string line)
	{
		// The line splits into at most two words: the command, then the rest kept whole. So "down
		// 3 4" gives arg "3 4", which Point splits again.
		string[] w = line.Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = w.Length > 1 ? w[1] : "";
		// The scene is kept so that a scene change caused by this command is printed after it.
		string scene = Application.loadedLevelName;
		switch (w.Length > 0 ? w[0] : "") {
		case "tap":
			GameObject target = GameObject.Find (arg);
			if (!target) { Console.WriteLine ("no active object " + arg); break; }
			// A tap is a press in one frame and a release in the next, at the object's world
			// position. Scripts therefore see the down and the up in two separate frames.
			Input.Point (target.transform.position);
			Input.Hold (true);
			Runtime.Frame ();
			Input.Hold (false);
			Runtime.Frame ();
			break;
		case "down": Input.Point (Point (arg)); Input.Hold (true); Runtime.Frame (); break;
		case "move": Input.Point (Point (arg)); Runtime.Frame (); break;
		case "up": Input.Hold (false); Runtime.Frame (); break;
		case "wait": Runtime.Play (float.Parse (arg)); break;
		case "show": Show (arg); break;
		case "list":
			// Only objects active in the hierarchy are listed. An empty arg lists all of them; any
			// other arg lists only objects whose tag matches it exactly.
			foreach (GameObject go in Objects ().Where (o => o.activeInHierarchy && (arg == "" || o.tag == arg)))
				Console.WriteLine (go.name + " " + go.transform.position);
			break;
		case "quit": return false;
		case "": break;
		default: Console.WriteLine ("unknown command: " + line); break;
		}
		if (Application.loadedLevelName != scene) Console.WriteLine ("scene " + Application.loadedLevelName);
		return true;
	}

	static Vector2 Point (string xy)
	{
		string[] p = xy.Split (' ');
		// Expects exactly two numbers with one space between them. A doubled space gives an empty
		// part, which float.Parse rejects.
		return new Vector2 (float.Parse (p[0]), float.Parse (p[1]));
	}

	static GameObject[] Objects () { return Runtime.Objects.ToArray (); }

	// One line for the object, one for each component, with each game script's public fields.
	static void Show (string name)
	{
		// Unlike tap, which goes through GameObject.Find, this searches every object by name,
		// inactive ones included, and takes the first match.
		GameObject go = Objects ().FirstOrDefault (o => o.name == name);
		if (!go) { Console.WriteLine ("no object " + name); return; }
		Console.WriteLine (go.name + " active=" + go.activeInHierarchy + " position=" + go.transform.position + " scale=" + go.transform.localScale + " tag=" + go.tag);
		foreach (Component c in go.GetComponents<Component> ()) {
			if (c is Collider2D) Console.WriteLine ("  collider enabled=" + ((Collider2D)c).enabled);
			SpriteRenderer r = c as SpriteRenderer;
			if (r) Console.WriteLine ("  sprite " + (r.sprite ? r.sprite.name : "-") + " order=" + r.sortingOrder + " alpha=" + r.color.a + " visible=" + r.isVisible);
			AudioSource a = c as AudioSource;
			if (a) Console.WriteLine ("  audio enabled=" + a.enabled + " playing=" + a.isPlaying);
			Animator anim = c as Animator;
			if (anim) Console.WriteLine ("  animator state=" + anim.state + " speed=" + anim.speed);
			Light l = c as Light;
			if (l) Console.WriteLine ("  light enabled=" + l.enabled + " color=" + l.color);
			// Every script other than iTween gets one line: its enabled flag, then its public
			// fields.
			if (c is MonoBehaviour && !(c is iTween)) {
				Console.Write ("  " + c.GetType ().Name + " enabled=" + ((MonoBehaviour)c).enabled);
				// DeclaredOnly keeps to fields that the script's own class declares and leaves out
				// inherited ones. Static fields are read with a null target and printed with
				// "static" before the name.
				foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
					Console.Write (" " + (f.IsStatic ? "static " : "") + f.Name + "=" + Value (f.GetValue (f.IsStatic ? null : c)));
				Console.WriteLine ();
			}
		}
	}

	static string Value (object v)
	{
		// Array elements print through this same method, so nested arrays nest. An array holding 1
		// and an array of 2 and 3 prints as [1,[2,3]].
		if (v is Array) return "[" + string.Join (",", ((Array)v).Cast<object> ().Select (Value)) + "]";
		// Engine objects print by name. One whose bool test is false prints "null", the same as a
		// plain null reference below.
		if (v is UnityEngine.Object) return (UnityEngine.Object)v ? ((UnityEngine.Object)v).name : "null";
		return v == null ? "null" : v.ToString ();
	}
}
