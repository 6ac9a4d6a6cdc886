// The scenes, built in code in place of the engine's scene files.
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Runtime.Scenes["menu"] = Menu;
	}

	static void Menu ()
	{
		new GameObject ("write_Load").AddComponent<write_Load> ();
	}
}
