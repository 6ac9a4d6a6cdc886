using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts a scene of the player as a fresh run of the game: the scripts' statics back to their
// first values and an empty save folder. Fails the test on any script error.
public class Play : IDisposable
{
	static Dictionary<FieldInfo, object> first;
	public readonly StringWriter Printed = new StringWriter ();
	public readonly string Save = Path.Combine (Path.GetTempPath (), "play-" + Guid.NewGuid ().ToString ("N"));

	// With a level, the save is written first: that level as the step, the points and each item.
	public Play (string scene, int level = 0, int items = 0, int points = 50)
	{
		if (first == null) {
			first = new Dictionary<FieldInfo, object> ();
			foreach (Type t in typeof (config).Assembly.GetTypes ())
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) first[f] = f.GetValue (null);
		}
		foreach (KeyValuePair<FieldInfo, object> f in first)
			f.Key.SetValue (null, f.Value is Array ? ((Array)f.Value).Clone () : f.Value);
		UnityEngine.Random.InitState (7);
		Runtime.Out = Printed;
		Directory.CreateDirectory (Save);
		if (level > 0)
			File.WriteAllText (Path.Combine (Save, "save_info.xml"), "<info><step><lv>" + level + "</lv><star>0</star><point>" + points + "</point><score>0</score></step><item><meat>"
				+ items + "</meat><power>" + items + "</power><bomb>" + items + "</bomb></item></info>");
		Application.persistentDataPath = Save;
		Scenes.Start (scene);
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }

	public void Tap (string name) { Press (Find (name).transform.position, Runtime.Step); }

	// Button down at a point for some seconds, then up for a frame.
	public void Press (Vector2 at, float seconds = 0.06f)
	{
		Input.Point (at);
		Input.Hold (true);
		Runtime.Play (seconds);
		Input.Hold (false);
		Runtime.Frame ();
	}

	// Presses on each zombie in view that no human stands close to, one press a zombie, until
	// done or the seconds are up. The first press of a level only counts, as for a player.
	public void Slash (Func<bool> done, float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end && !done ();) {
			GameObject target = Array.Find (GameObject.FindGameObjectsWithTag ("enemy"), z => z.GetComponent<Collider2D> ().enabled
				&& z.transform.position.x > -7 && z.transform.position.x < 8.3f && z.transform.localScale.x != 0
				&& !Array.Exists (GameObject.FindGameObjectsWithTag ("man"), m => Math.Abs (m.transform.position.x - z.transform.position.x) < 1.2f
					&& Math.Abs (m.transform.position.y - z.transform.position.y) < 1.2f));
			if (target == null) Runtime.Frame ();
			else Press (target.transform.position);
		}
	}

	// A walker of config's prefabs standing still at a point, named as config names it:
	// 1-5 zom, 6 man, 7 zom_yellow, 8 zom_pink, 9 zom_xanh.
	public static GameObject Spawn (int kind, float x, float y)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate (Find ("config").GetComponent<config> ().arr_total_prefabs[kind - 1], new Vector2 (x, y), Quaternion.identity);
		go.name = kind < 6 ? "zom" : new[] { "man", "zom_yellow", "zom_pink", "zom_xanh" }[kind - 6];
		go.transform.parent = Find ("Enemy_zombie").transform;
		return go;
	}

	public static bool Ended () { return Find ("bg_complete").transform.position.y < 1 || Find ("bg_failed").transform.position.y < 1; }

	public string SaveFile { get { return File.ReadAllText (Path.Combine (Save, "save_info.xml")); } }

	public void Dispose ()
	{
		Runtime.Out = Console.Out;
		Assert.True (Runtime.Errors == 0, Printed.ToString ());
		Directory.Delete (Save, true);
	}
}
