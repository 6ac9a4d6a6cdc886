/*
 * Checks two endings of a main-scene level. A zombie let through after one kill costs a star,
 * which shows on the board and in the saved stars. A level whose last zombie falls to a bomb
 * slides the failed board in.
 */
using UnityEngine;
using Xunit;

public class OwnClassTests
{
	[Fact]
	public void A_zombie_let_through_costs_a_star_and_still_counts_as_gone ()
	{
		using (Play g = new Play ("main")) {
			g.Tap ("kill_zombie_normal");
			while (die.numDie == 0) Runtime.Frame ();
			Assert.Equal (1, check_click_zom.numKill);
			g.Slash (Play.Ended, 400);
			Runtime.Play (8);
			Assert.Equal (2, Play.Find ("show_starrrr").GetComponent<test_star> ().indexxxxx);
			Assert.Contains ("<star>2,", g.SaveFile);
		}
	}

	[Fact]
	public void A_level_whose_last_zombie_falls_to_a_bomb_ends ()
	{
		using (Play g = new Play ("main")) {
			show_bomb.index_bomb = 3;
			g.Tap ("kill_zombie_normal");
			// The level total is cut to 1 after the tap, so the bomb's kill is the last one.
			config.numZom_scene = 1;
			while (!System.Array.Exists (GameObject.FindGameObjectsWithTag ("enemy"), z => z.GetComponent<SpriteRenderer> ().isVisible)) Runtime.Frame ();
			g.Tap ("bomb");
			Runtime.Play (2);
			Assert.Equal (-0.5f, Play.Find ("bg_failed").transform.position.y, 2);
		}
	}
}
