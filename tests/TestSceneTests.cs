/*
 * Checks the test scene's dot line, held ray, follower, label and timed spawns, then tap kills
 * with score in main and the save writers. These tests drive Input directly with Point and Hold
 * and step single frames, so counts are read at exact frames. Dots counts clones named dot(Clone)
 * in Runtime.Objects. Tappable spawns a standing walker through Play.Spawn and adds touch with a
 * hit count.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TestSceneTests
{
	static int Dots () { return Runtime.Objects.Count (o => o.name == "dot(Clone)"); }

	[Fact]
	public void Holding_lays_dots_along_the_path_that_go_after_release ()
	{
		using (Play g = new Play ("test")) {
			Input.Point (new Vector2 (-3, -4));
			Input.Hold (true);
			Runtime.Frame ();
			Input.Point (new Vector2 (-1, -4));
			Runtime.Frame ();
			// A drag of 2 units within one frame yields 25 dots, each lying between the start x
			// and the end x.
			Assert.Equal (25, Dots ());
			Assert.All (Runtime.Objects.Where (o => o.name == "dot(Clone)"), d => Assert.InRange (d.transform.position.x, -3, -1));
			Input.Hold (false);
			// The dots remain 0.18 s after release and are gone by 0.22 s.
			Runtime.Play (0.18f);
			Assert.Equal (25, Dots ());
			Runtime.Play (0.04f);
			Assert.Equal (0, Dots ());

			// A stroke begun within the 0.2 s keeps its own dots.
			Input.Hold (true);
			Runtime.Frame ();
			Input.Point (new Vector2 (-3, -4));
			Runtime.Frame ();
			Input.Hold (false);
			Runtime.Frame ();
			Input.Hold (true);
			Runtime.Frame ();
			Input.Point (new Vector2 (-1, -4));
			// The second hold begins one frame after the release, inside the 0.2 s window; it is
			// still held after 0.3 s and its 25 dots remain, so the earlier stroke's removal did
			// not take them.
			Runtime.Play (0.3f);
			Assert.Equal (25, Dots ());
		}
	}

	[Fact]
	public void The_held_ray_removes_what_is_under_it_but_the_follower_and_1_reloads ()
	{
		using (Play g = new Play ("test")) {
			// By 2.1 s the first timed spawn has happened, and the enemy's speed is set to 0 so
			// that the press lands on it.
			Runtime.Play (2.1f);
			GameObject zombie = GameObject.FindGameObjectsWithTag ("enemy")[0];
			zombie.GetComponent<enemyMovement> ().speed = 0;
			g.Press (zombie.transform.position, 0.4f);
			// The ray logs the hit object's name on its own line; the log is read with carriage
			// returns removed. The object still exists at once and is gone 0.1 s later.
			Assert.Contains (zombie.name + "\n", g.Printed.ToString ().Replace ("\r", ""));
			Assert.True (zombie);
			Runtime.Play (0.1f);
			Assert.False (zombie);
			Assert.True (Play.Find ("test_follow"));
			// Tapping 1 reloads the test scene, which starts with no enemies.
			g.Tap ("1");
			Assert.Empty (GameObject.FindGameObjectsWithTag ("enemy"));
			Assert.Equal ("test", Application.loadedLevelName);
		}
	}

	[Fact]
	public void The_follower_follows_the_pointer_and_removes_the_enemies_it_touches ()
	{
		using (Play g = new Play ("test")) {
			// The pointer is placed before the wait, so the follower is already on it when the
			// check runs at 2.1 s.
			Input.Point (new Vector2 (5, 0.6f));
			Runtime.Play (2.1f);
			Assert.Equal (new Vector3 (5, 0.6f, 0), Play.Find ("test_follow").transform.position);
			GameObject zombie = GameObject.FindGameObjectsWithTag ("enemy")[0];
			// The zombie is moved onto the follower; one frame later the log shows Trigger with
			// its name, and within 0.5 s the zombie is removed.
			zombie.transform.position = new Vector2 (5, 0.6f);
			zombie.GetComponent<enemyMovement> ().speed = 0;
			Runtime.Frame ();
			Assert.Contains ("Trigger: " + zombie.name, g.Printed.ToString ());
			Runtime.Play (0.5f);
			Assert.False (zombie);
		}
	}

	[Fact]
	public void The_label_shows_JS1s_message_and_opopop_shows_only_while_touched ()
	{
		using (Play g = new Play ("test")) {
			Assert.Contains ("label: Hello from JS1", g.Printed.ToString ());
			Assert.Equal (0, Play.Find ("opopop").transform.localScale.x);
			// opopop shows only while a touch is held at this point and hides again on release.
			Input.Point (new Vector2 (0, -4.5f));
			Input.Hold (true);
			Runtime.Frame ();
			Assert.Equal (1, Play.Find ("opopop").transform.localScale.x);
			Input.Hold (false);
			Runtime.Frame ();
			Assert.Equal (0, Play.Find ("opopop").transform.localScale.x);
		}
	}

	[Fact]
	public void Config_auto_spawns_a_walker_on_a_lane_every_interval ()
	{
		using (Play g = new Play ("test")) {
			Input.Point (new Vector2 (-8, 4.8f));
			Runtime.Play (1.9f);
			// No enemy exists at 1.9 s and exactly one at 2.0 s, on one of the five lanes and with
			// speed 2; 4 s later there are three.
			Assert.Empty (GameObject.FindGameObjectsWithTag ("enemy"));
			Runtime.Play (0.1f);
			GameObject first = GameObject.FindGameObjectsWithTag ("enemy").Single ();
			Assert.Contains (new[] { 2f, 0.6f, -0.8f, -2.2f, -3.6f }, y => y == first.transform.position.y);
			Assert.Equal (2, first.GetComponent<enemyMovement> ().speed);
			Runtime.Play (4);
			Assert.Equal (3, GameObject.FindGameObjectsWithTag ("enemy").Length);
		}
	}
}

public class TapKillTests
{
	/// <summary>
	/// The walker stands at y 0, and touch.numClick is set to the number of hits given.
	/// </summary>
	static GameObject Tappable (int kind, float x, int hits = 0)
	{
		GameObject z = Play.Spawn (kind, x, 0);
		z.AddComponent<touch> ().numClick = hits;
		return z;
	}

	[Fact]
	public void Taps_kill_zombies_armoured_ones_after_their_hits_with_score_and_combo ()
	{
		using (Play g = new Play ("main", 12)) {
			// The camera's DrawLine is switched off before any press.
			Play.Find ("Main Camera").GetComponent<DrawLine> ().enabled = false;
			GameObject plain = Tappable (1, -2), yellow = Tappable (7, 0, 3), other = Tappable (1, 2);
			Runtime.Frame ();
			g.Tap ("zom");
			Assert.True (!plain.GetComponent<Collider2D> ().enabled && show_score.score == 3 && touch.numKill == 1);
			// The first tap scores 3, counts one kill, and leaves num_zom_lv at 75 at level 12.
			Assert.Equal (75, Play.Find ("config").GetComponent<config> ().num_zom_lv);
			// Each of the yellow walker's three presses moves its child's Animator to the next
			// listed state, ending with zomyellow_die.
			foreach (string hurt in new[] { "zom1_first_blood", "zomyellow_matmu", "zomyellow_die" }) {
				g.Press (yellow.transform.position, Runtime.Step);
				Assert.Equal (hurt, yellow.transform.GetChild (0).GetComponent<Animator> ().state);
			}
			g.Press (other.transform.position, Runtime.Step);
			// 11 is 3 for each plain kill plus 5 for the yellow one, and the combo shows after the
			// third kill.
			Assert.Equal (3 + 5 + 3, show_score.score);
			Assert.Equal (1, Play.Find ("combo").transform.localScale.x);
			Runtime.Play (1);
			Assert.False (plain);
		}
	}
}

public class WriteEndGameTests
{
	[Fact]
	public void The_writers_rewrite_their_fields_of_a_save_and_leave_a_missing_one_alone ()
	{
		using (Play g = new Play ("menu")) {
			// write_end_game is added to a new object instead of being found in the scene.
			write_end_game writer = new GameObject ("writer").AddComponent<write_end_game> ();
			// write_file rewrites lv, star and bomb among its fields; write_pointt changes only
			// point, and write_file_star sets score and point while lv stays 5.
			writer.write_file (5, "3,2", "10,20", "1", "2", "4", "99");
			Assert.Contains ("<lv>5</lv>", g.SaveFile);
			Assert.Contains ("<star>3,2</star>", g.SaveFile);
			Assert.Contains ("<bomb>4</bomb>", g.SaveFile);
			writer.write_pointt ("7");
			Assert.Contains ("<point>7</point>", g.SaveFile);
			writer.write_file_star ("11", "12");
			Assert.Contains ("<score>11</score>", g.SaveFile);
			Assert.Contains ("<point>12</point>", g.SaveFile);
			Assert.Contains ("<lv>5</lv>", g.SaveFile);
			string path = Path.Combine (g.Save, "save_info.xml");
			// Once the save is deleted, none of the three writers may create it again.
			File.Delete (path);
			writer.write_file (6, "", "", "", "", "", "");
			writer.write_pointt ("1");
			writer.write_file_star ("1", "1");
			Assert.False (File.Exists (path));
		}
	}
}
