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
	public readonly string Save = Path.Combine (Path.GetTempPath (), "play-" + Guid.NewGuid ().ToString ("N"));

	public Play (string scene)
	{
		if (first == null) {
			first = new Dictionary<FieldInfo, object> ();
			foreach (Type t in typeof (config).Assembly.GetTypes ())
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) first[f] = f.GetValue (null);
		}
		foreach (KeyValuePair<FieldInfo, object> f in first)
			f.Key.SetValue (null, f.Value is Array ? ((Array)f.Value).Clone () : f.Value);
		Directory.CreateDirectory (Save);
		Application.persistentDataPath = Save;
		Scenes.Start (scene);
	}

	public string SaveFile { get { return File.ReadAllText (Path.Combine (Save, "save_info.xml")); } }

	public void Dispose ()
	{
		Assert.Equal (0, Runtime.Errors);
		Directory.Delete (Save, true);
	}
}
