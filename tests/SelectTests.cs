/*
 * Checks the level-select scene: the tiles, the pager, the shop and the start of a level. Select
 * builds a Play at step 3, rewrites the saved stars to 3,1, restarts the scene so the tiles read
 * the edited file, and waits 1.5 s for the board to come in. Shop taps change the static item
 * counters, the points and the digit sprites at once, while the start tap writes them to the save
 * before main loads.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SelectTests
{
	static float Scale (string name) { return Play.Find (name).transform.localScale.x; }

	// Step 3, a save with stars 3 and 1 for the cleared levels; the board is in after 1.5 s.
	static Play Select (int points = 50, int items = 0)
	{
		// Play has already started select_lv from the first file, so after the star field is
		// replaced the scene is started again to read the edited one.
		Play g = new Play ("select_lv", 3, items, points);
		File.WriteAllText (Path.Combine (g.Save, "save_info.xml"), g.SaveFile.Replace ("<star>0</star>", "<star>3,1</star>"));
		Scenes.Start ("select_lv");
		Runtime.Play (1.5f);
		return g;
	}

	[Fact]
	public void Tiles_show_cleared_current_and_locked_levels_with_their_stars ()
	{
		using (Play g = Select ()) {
			// Levels 1 and 2 are cleared with 3 and 1 stars, level 3 is the current step, and
			// level 4 is locked with its collider off.
			Transform one = Play.Find ("1").transform, two = Play.Find ("2").transform;
			Assert.True (one.GetComponent<Collider2D> ().enabled && two.GetComponent<Collider2D> ().enabled);
			Assert.Equal (1, one.FindChild ("star").FindChild ("s_3").localScale.x);
			Assert.Equal (1, two.FindChild ("star").FindChild ("s_1").localScale.x);
			Assert.Equal (0, two.FindChild ("star").FindChild ("s_2").localScale.x);
			Assert.Equal ("kotex_0", Play.Find ("3").GetComponent<SpriteRenderer> ().sprite.name);
			Assert.True (Play.Find ("3").GetComponent<Collider2D> ().enabled);
			GameObject locked = Play.Find ("4");
			Assert.Equal ("bcs_0", locked.GetComponent<SpriteRenderer> ().sprite.name);
			Assert.False (locked.GetComponent<Collider2D> ().enabled);
			Assert.True (locked.transform.FindChild ("name").localScale.x == 1 && locked.transform.FindChild ("star").localScale.x == 0);
		}
	}

	[Fact]
	public void Pager_opens_on_the_current_levels_page_and_turns_within_1_to_5 ()
	{
		// Step 25 opens on page 2 and step 20 on page 1; from page 3, three previews stop at 1,
		// and from page 1, five nexts stop at 5.
		using (Play g = new Play ("select_lv", 25)) {
			Assert.Equal (1, Scale ("lv_2"));
			g.Tap ("btn_next");
			Assert.Equal (1, Scale ("lv_3"));
			g.Tap ("btn_preview");
			g.Tap ("btn_preview");
			g.Tap ("btn_preview");
			Assert.True (Scale ("lv_1") == 1 && remote_lv.currentPage == 1);
			for (int i = 0; i < 5; i++) g.Tap ("btn_next");
			Assert.True (Scale ("lv_5") == 1 && remote_lv.currentPage == 5);
		}
		using (Play g = new Play ("select_lv", 20)) Assert.Equal (1, Scale ("lv_1"));
	}

	[Fact]
	public void A_tile_chooses_its_level_hides_the_board_and_brings_the_shop_in ()
	{
		using (Play g = Select ()) {
			// Tapping the locked tile 4 must leave the shop at scale 0.
			g.Tap ("4");
			Assert.Equal (0, Scale ("shop"));
			g.Tap ("2");
			Assert.Equal (2, save_name_scene.name_lv);
			Assert.Equal (0, Scale ("bgg"));
			// The shop shows at once at scale 0.9, while shop_1 starts high at y 7 and slides down
			// to 2.33 within 1.5 s.
			Assert.Equal (0.9f, Scale ("shop"), 2);
			Assert.Equal (7, Play.Find ("shop_1").transform.position.y, 0);
			Runtime.Play (1.5f);
			Assert.Equal (2.33f, Play.Find ("shop_1").transform.position.y, 2);
		}
	}

	[Fact]
	public void Shop_sells_packs_of_3_for_5_10_and_15_points_and_the_digits_follow ()
	{
		// 45 points buys one pack of each at 5, 10 and 15 points, which leaves 15, shown as the
		// digits 1 and 5; each pack adds 3 of its item.
		using (Play g = Select (45)) {
			g.Tap ("2");
			g.Tap ("buy_item_1");
			g.Tap ("buy_item_2");
			g.Tap ("buy_item_3");
			Assert.Equal (15, pointt.filePoint);
			Assert.True (show_meat.index_meat == 3 && show_power.index_power == 3 && show_bomb.index_bomb == 3);
			Assert.Equal ("n_2_1", Play.Find ("num_point_1").GetComponent<SpriteRenderer> ().sprite.name);
			Assert.Equal ("n_2_5", Play.Find ("num_point_2").GetComponent<SpriteRenderer> ().sprite.name);
			Assert.Equal ("n_2_3", Play.Find ("item1_1").GetComponent<SpriteRenderer> ().sprite.name);
		}
	}

	[Fact]
	public void A_buy_is_refused_when_points_are_short_or_the_item_is_at_36 ()
	{
		// 14 points cannot pay for the 15-point bomb pack. One 5-point meat pack takes meat from
		// 35 to 36 and points from 14 to 9, and a second meat buy at 36 is refused even though 9
		// points would cover it.
		using (Play g = Select (14, 35)) {
			g.Tap ("2");
			g.Tap ("buy_item_3");
			Assert.True (pointt.filePoint == 14 && show_bomb.index_bomb == 35);
			g.Tap ("buy_item_1");
			Assert.True (pointt.filePoint == 9 && show_meat.index_meat == 36);
			g.Tap ("buy_item_1");
			Assert.True (pointt.filePoint == 9 && show_meat.index_meat == 36);
			// item1_2 shows 6, the units digit of 36.
			Assert.Equal ("n_2_6", Play.Find ("item1_2").GetComponent<SpriteRenderer> ().sprite.name);
		}
	}

	[Theory]
	[InlineData ("2", true)]
	[InlineData ("3", false)]
	public void Start_saves_items_and_points_marks_a_replay_and_opens_the_level (string tile, bool replay)
	{
		// Tile 2 is a cleared level, so starting it counts as a replay; tile 3 is the current
		// step. Buying power for 10 points leaves 40.
		using (Play g = Select ()) {
			g.Tap (tile);
			g.Tap ("buy_item_2");
			g.Tap ("shop_btn_Play");
			// Music_menu is gone straight after the start tap.
			Assert.Null (Play.Find ("Music_menu"));
			Assert.Contains ("<power>3</power>", g.SaveFile);
			Assert.Contains ("<point>40</point>", g.SaveFile);
			// shop_1 has slid up to y 9 by 0.75 s, and main has loaded by 1.05 s.
			Runtime.Play (0.75f);
			Assert.Equal (9, Play.Find ("shop_1").transform.position.y, 2);
			Runtime.Play (0.3f);
			Assert.Equal ("main", Application.loadedLevelName);
			Assert.Equal (replay, save_status.click_replay);
			Assert.Equal (int.Parse (tile), Play.Find ("config").GetComponent<config> ().index_scene_config);
		}
	}

	[Fact]
	public void Back_opens_the_menu_after_a_moment ()
	{
		using (Play g = Select ()) {
			// The menu loads between 0.3 and 0.35 s after the back tap.
			g.Tap ("btn_back");
			Runtime.Play (0.3f);
			Assert.Equal ("select_lv", Application.loadedLevelName);
			Runtime.Play (0.05f);
			Assert.Equal ("menu", Application.loadedLevelName);
		}
	}
}
