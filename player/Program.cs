// The host's part: plays the game headless on the stand-in engine.
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Scenes.Register ();
		Runtime.Start (args.Length > 0 ? args[0] : "menu");
	}
}
