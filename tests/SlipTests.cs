/*
 * Checks three paths: Program.Main starting the scene named on its command line, the tap handler
 * ending a lost level at level 7, and levels 35 and 45 played through to their end by Slash.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SlipTests
{
	[Fact]
	public void The_player_starts_at_the_scene_its_command_line_names ()
	{
		using (Play g = new Play ("menu")) {
			TextReader input = Console.In;
			// Console input is swapped for a single quit line so that Main returns, and the
			// original input is restored in finally.
			Console.SetIn (new StringReader ("quit\n"));
			try { Program.Main (new[] { "test" }); }
			finally { Console.SetIn (input); }
			Assert.Equal ("test", Application.loadedLevelName);
		}
	}

	[Fact]
	public void Tap_handler_level_end_from_level_6_on_finds_its_music ()
	{
		using (Play g = new Play ("main", 7)) {
			Runtime.Play (3);
			// Whichever walker appears first is renamed zom and given touch, so that Tap can find
			// it by that name.
			GameObject zombie = GameObject.FindGameObjectWithTag ("enemy") ?? GameObject.FindGameObjectWithTag ("man");
			zombie.name = "zom";
			zombie.AddComponent<touch> ();
			Runtime.Play (2);
			// numKill is set one short of the level's total, so this tap makes the last kill.
			touch.numKill = config.numZom_scene - 1;
			g.Tap ("zom");
			Assert.False (Play.Find ("bgm_1").GetComponent<AudioSource> ().enabled);
			Assert.True (string.IsNullOrEmpty (write_Load.arr_star[6]), "no stars for a failed level");
		}
	}

	[Theory]
	[InlineData (35)]
	[InlineData (45)]
	public void Levels_with_four_and_five_waves_play_to_their_end (int level)
	{
		using (Play g = new Play ("main", level)) {
			int waves = level < 40 ? 4 : 5;
			// The level's numZom_start must equal the last entry of the wave table: index 3 for
			// four waves, index 4 for five.
			Assert.Equal (config.numZom_start, config.arr_index_zom_moi_lan_warning[waves - 1]);
			g.Slash (Play.Ended, 1500);
			Assert.True (Play.Ended ());
			Assert.Equal (config.numZom_scene, check_click_zom.numKill);
		}
	}
}
