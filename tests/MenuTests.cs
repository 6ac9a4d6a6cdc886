/*
 * Checks the menu scene from a fresh run. Each test builds a Play, which resets the game's
 * statics, seeds the random generator with 7 and points the save folder at an empty temporary one.
 * The test then taps objects by name and advances Runtime time before reading positions, scales,
 * audio state, static fields and the printed log. Each Tap holds for one Runtime.Step and then
 * runs a frame, so asserts placed between Runtime.Play calls fall before or after a delayed
 * effect. Dispose fails the test if any script error was counted.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Each helper looks the object up by name at call time; if the name is missing from the
	/// current scene, Unity's Find returns null and the member access throws.
	/// </summary>
	static Vector3 At (string name) { return Play.Find (name).transform.position; }
	/// <summary>
	/// Only x is read, and the tests compare it against 0, 1, 1.5 and -1.5.
	/// </summary>
	static float Scale (string name) { return Play.Find (name).transform.localScale.x; }
	static bool Playing (string name) { return Play.Find (name).GetComponent<AudioSource> ().isPlaying; }

	[Fact]
	public void Save_file_is_made_with_defaults_and_loaded ()
	{
		// No level is passed, so Play writes no save, and the asserts check the file the game
		// creates for itself: 50 points, read back as step 1.
		using (Play g = new Play ("menu")) {
			Assert.Contains ("<point>50</point>", g.SaveFile);
			Assert.Equal (1, write_Load.step);
			Assert.Equal (50, pointt.filePoint);
		}
	}

	[Fact]
	public void An_existing_save_is_loaded_not_overwritten ()
	{
		// Play writes level 9, 4 of each item and 120 points before the scene starts; the file
		// must still hold level 9 afterwards, and each value must reach its static.
		using (Play g = new Play ("menu", 9, 4, 120)) {
			Assert.Contains ("<lv>9</lv>", g.SaveFile);
			Assert.Equal (9, write_Load.step);
			Assert.Equal (120, pointt.filePoint);
			Assert.Equal (4, show_bomb.index_bomb);
		}
	}

	[Fact]
	public void Play_keeps_the_menu_music_and_opens_the_level_select ()
	{
		using (Play g = new Play ("menu")) {
			// The reference is taken before the tap so that Assert.Same can show the same object
			// survives the load of select_lv.
			GameObject music = Play.Find ("Music_menu");
			g.Tap ("btn_play");
			// At 0.2 s the level has not changed yet and by 0.3 s it has, which brackets the load
			// delay.
			Runtime.Play (0.2f);
			Assert.Equal ("menu", Application.loadedLevelName);
			Runtime.Play (0.1f);
			Assert.Equal ("select_lv", Application.loadedLevelName);
			Assert.Same (music, Play.Find ("Music_menu"));
			Assert.True (Playing ("Music_menu"));
		}
	}

	[Fact]
	public void Help_slides_in_turns_pages_1_to_3_and_slides_out ()
	{
		using (Play g = new Play ("menu")) {
			g.Tap ("btn_help");
			// Three seconds lets the slide finish: help rests at y -0.5, btn has moved down to -7,
			// and the previous arrow is hidden on page 1.
			Runtime.Play (3);
			Assert.Equal (-0.5f, At ("help").y, 2);
			Assert.Equal (-7, At ("btn").y, 2);
			Assert.Equal (0, Scale ("mt_preview"));
			g.Tap ("mt_next");
			// On page 2 both arrows show; the -1.5 on mt_preview is a negative x scale, which
			// mirrors it against mt_next's 1.5.
			Assert.True (Scale ("2") == 1 && Scale ("1") == 0 && Scale ("mt_preview") == -1.5f && Scale ("mt_next") == 1.5f);
			g.Tap ("mt_next");
			Assert.True (Scale ("3") == 1 && Scale ("mt_next") == 0);
			// A further next on page 3 leaves currentPage at 3, and a third preview on page 1
			// leaves it at 1, so the pager stays within 1 to 3.
			g.Tap ("mt_next");
			Assert.Equal (3, remote_help.currentPage);
			g.Tap ("mt_preview");
			g.Tap ("mt_preview");
			Assert.True (Scale ("1") == 1 && Scale ("mt_preview") == 0 && Scale ("messi") == 1);
			g.Tap ("mt_preview");
			Assert.Equal (1, remote_help.currentPage);
			g.Tap ("mt_back");
			Runtime.Play (3);
			// After back and 3 s, help is up at y 10, the buttons are back at -0.66, and the bgg
			// Animator runs again.
			Assert.Equal (10, At ("help").y, 2);
			Assert.Equal (-0.66f, At ("btn").y, 2);
			Assert.True (At ("more") == new Vector3 (-4, -0.66f, 0));
			Assert.True (Play.Find ("bgg").GetComponent<Animator> ().enabled);
		}
	}

	[Fact]
	public void Settings_slide_their_buttons_down_and_back_up ()
	{
		using (Play g = new Play ("menu")) {
			Collider2D music = Play.Find ("btn_music").GetComponent<Collider2D> ();
			g.Tap ("btn_setting");
			// The collider is off straight after the tap and on again after 1 s, the length of the
			// slide.
			Assert.False (Play.Find ("btn_setting").GetComponent<Collider2D> ().enabled);
			Runtime.Play (1);
			Assert.True (Play.Find ("btn_setting").GetComponent<Collider2D> ().enabled);
			Assert.Equal (-0.5f, At ("btn_move").y, 2);
			// btn_music's collider follows the menu: enabled while it is down at -0.5, disabled
			// once it is back up at 4.
			Assert.True (music.enabled);
			g.Tap ("btn_setting");
			Runtime.Play (1);
			Assert.Equal (4, At ("btn_move").y, 2);
			Assert.False (music.enabled);
			// Left open, the menu comes back closed: the next tap opens it.
			g.Tap ("btn_setting");
			Runtime.Play (1);
			// The scene is reloaded directly with Application.LoadLevel, and 0.1 s gives the new
			// scene time to start before the tap.
			Application.LoadLevel ("menu");
			Runtime.Play (0.1f);
			g.Tap ("btn_setting");
			Runtime.Play (1);
			Assert.Equal (-0.5f, At ("btn_move").y, 2);
		}
	}

	[Fact]
	public void Mute_marks_and_silences_music_and_clicks_and_survives_the_next_scenes ()
	{
		using (Play g = new Play ("menu")) {
			g.Tap ("btn_setting");
			Runtime.Play (1);
			// Both toggles are tapped while the menu is open; the asserts read the x scale of
			// child 0 of each button, where 1 is the mute mark.
			g.Tap ("btn_music");
			g.Tap ("btn_sound");
			Assert.True (mute_music.clickMusic && mute_music.clickSounds);
			Assert.Equal (1, Play.Find ("btn_music").transform.GetChild (0).localScale.x);
			Assert.False (Playing ("Music_menu"));
			// btn_help is tapped only to make a click sound, which must stay silent while sounds
			// are muted.
			g.Tap ("btn_help");
			Assert.False (Playing ("btn_click"));
			g.Tap ("btn_play");
			Runtime.Play (0.5f);
			Assert.Equal (1, Play.Find ("btn_sound").transform.GetChild (0).localScale.x);
			Assert.False (Playing ("Music_menu"));
			// main is loaded directly: after 2 s its bgm_1 must be silent and btn_music must still
			// carry the mark, and one tap on btn_music starts bgm_1 again.
			Application.LoadLevel ("main");
			Runtime.Play (2);
			Assert.False (Playing ("bgm_1"));
			Assert.Equal (1, Play.Find ("btn_music").transform.GetChild (0).localScale.x);
			g.Tap ("btn_music");
			Assert.True (Playing ("bgm_1"));
		}
	}

	[Fact]
	public void Rate_like_and_more_open_their_addresses_close_ads_hides_the_banner_and_buttons_click ()
	{
		using (Play g = new Play ("menu")) {
			g.Tap ("btn_setting");
			// The click is checked right after the first tap, before any further Runtime.Play.
			Assert.True (Playing ("btn_click"));
			Runtime.Play (1);
			g.Tap ("btn_rate");
			g.Tap ("btn_like");
			// The addresses are read from the log, which Play pointed at Printed through
			// Runtime.Out.
			Assert.Contains ("open url: https://play.google.com/store/apps/details?id=YOUR_APP_ID", g.Printed.ToString ());
			Assert.Contains ("open url: https://social.example/studio-page", g.Printed.ToString ());
			// more opens its address only after a delay: straight after the tap the button is
			// shrunk below scale 1 and nothing is logged yet, and 0.5 s later the address appears.
			g.Tap ("more");
			Assert.True (Scale ("more") < 1);
			Assert.DoesNotContain ("&device=UNITY_ANDROID", g.Printed.ToString ());
			Runtime.Play (0.5f);
			Assert.Contains ("open url: http://redirect.studio.example/com.studio.zombiesurvivalslasher&device=UNITY_ANDROID", g.Printed.ToString ());
			g.Tap ("btn_close_ads");
			// Closing the ads must remove www from the scene, so Find returns null.
			Assert.Null (Play.Find ("www"));
		}
	}

	[Fact]
	public void Lights_and_camera_swing_their_colours_lights_take_distinct_targets_and_the_board_pulses ()
	{
		using (Play g = new Play ("menu")) {
			// The samples at 0.98, 1.98 and 2.98 s catch blue near 1, then red, then the camera's
			// red; a precision of 1 decimal tolerates values in between.
			Runtime.Play (0.98f);
			Assert.Equal (1, Play.Find ("Light_0").GetComponent<Light> ().color.b, 1);
			Runtime.Play (1);
			Assert.Equal (1, Play.Find ("Light_0").GetComponent<Light> ().color.r, 1);
			// bgg's scale is sampled at 1.98, 3.98 and 5.98 s and reads 1.1, 1 and 1.1.
			Assert.Equal (1.1f, Scale ("bgg"));
			Runtime.Play (1);
			Assert.Equal (1, Play.Find ("Main Camera").GetComponent<Camera> ().backgroundColor.r, 1);
			// All three lights must sit at three different x positions.
			Assert.Equal (3, new[] { At ("Light_0").x, At ("Light_1").x, At ("Light_2").x }.Distinct ().Count ());
			Runtime.Play (1);
			Assert.Equal (1, Scale ("bgg"));
			Runtime.Play (2);
			Assert.Equal (1.1f, Scale ("bgg"));
			// Each start may give any of the six layouts.
			HashSet<string> layouts = new HashSet<string> ();
			// Play seeded the generator once, and these twenty starts must between them reach six
			// different layouts, each with three different x values.
			for (int i = 0; i < 20; i++) {
				Scenes.Start ("menu");
				layouts.Add (At ("Light_0").x + "," + At ("Light_1").x + "," + At ("Light_2").x);
			}
			Assert.Equal (6, layouts.Count);
			Assert.All (layouts, l => Assert.Equal (3, l.Split (',').Distinct ().Count ()));
		}
	}
}

public class SceneTests
{
	[Theory]
	[InlineData ("menu")]
	[InlineData ("select_lv")]
	[InlineData ("main")]
	[InlineData ("test")]
	public void Each_scene_plays_30_seconds_without_a_script_error (string scene)
	{
		// Each scene runs for 30 s with no input; the only check is the script error count in
		// Dispose.
		using (Play g = new Play (scene)) Runtime.Play (30);
	}
}
