// The scenes, built in code in place of the engine's scene files (which are not part of this
// source): just the objects the scripts look up, with the components, tags and inspector values
// those lookups use, laid out as a player sees them. The camera shows x -8.9..8.9, y -5..5.
using UnityEngine;

/// <summary>
/// Each scene is a method that builds its objects in code, registered by name in Runtime.Scenes.
/// Within a builder, order matters: GameObject.Find calls only see objects that were built earlier.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		Runtime.Scenes["menu"] = Menu;
		Runtime.Scenes["select_lv"] = SelectLevel;
		Runtime.Scenes["main"] = Level;
		Runtime.Scenes["test"] = Test;
		// boot holds only the save loader. Start runs it ahead of any scene other than menu.
		Runtime.Scenes["boot"] = () => Obj ("write_Load").AddComponent<write_Load> ();
	}

	// The game loads its save in the menu; a start at another scene loads it first, as a run of
	// the game that began at the menu would have. Returns once the scene's scripts have started.
	public static void Start (string scene)
	{
		Register ();
		// The menu is started directly. Any other scene gets boot first, one frame on boot, then
		// LoadLevel and a frame on the requested scene.
		Runtime.Start (scene == "menu" ? scene : "boot");
		if (scene != "menu") {
			Runtime.Frame ();
			Application.LoadLevel (scene);
			Runtime.Frame ();
		}
		// The last frame runs for every scene, menu included.
		Runtime.Frame ();
	}

	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to the parent. A null tag
	/// leaves the object's default tag unchanged.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, 0);
		if (tag != null) go.tag = tag;
		return go;
	}

	static GameObject Sprite (string name, float x = 0, float y = 0, GameObject parent = null, float scale = 1)
	{
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<SpriteRenderer> ();
		// A scale of 0 starts the sprite hidden: isVisible reports false at zero scale, and a
		// collider on the sprite or its children gives no box. The z scale stays 1.
		go.transform.localScale = new Vector3 (scale, scale, 1);
		return go;
	}

	// A sprite with a box collider, on or off.
	static GameObject Button (string name, float x, float y, GameObject parent = null, bool on = true, float w = 1, float h = 1)
	{
		GameObject go = Sprite (name, x, y, parent);
		Collider2D box = go.AddComponent<Collider2D> ();
		// The collider's w by h box is in local units. Collider2D.Box multiplies it by the
		// object's world scale.
		box.size = new Vector2 (w, h);
		box.enabled = on;
		return go;
	}

	static AudioSource Sound (string name, GameObject parent, bool music = false)
	{
		AudioSource a = Obj (name, 0, 0, parent).AddComponent<AudioSource> ();
		// loop marks music. A looping source reports isPlaying until paused, while any other
		// source stops reporting it one second after Play.
		a.loop = music;
		a.clip = new AudioClip (name);
		return a;
	}

	static void Camera ()
	{
		// The MainCamera tag is what Camera.main looks up. With orthographic size 5 on a 1280 by
		// 720 screen, the half-width is 5 × 1280 / 720 ≈ 8.9, which gives the x range -8.9..8.9.
		Obj ("Main Camera", 0, 0, null, "MainCamera").AddComponent<Camera> ().transform.localPosition = new Vector3 (0, 0, -10);
	}

	// The mute buttons with their marks, and the click sounds they silence.
	static GameObject MuteButtons (GameObject parent, float x, float y, bool on)
	{
		foreach (string name in new[] { "btn_music", "btn_sound" }) {
			// The two buttons stack 1.2 apart: btn_music at y and btn_sound at y - 1.2. Each has a
			// mark child at scale 0.
			GameObject b = Button (name, x, y, parent, on);
			b.AddComponent<mute_music> ();
			b.AddComponent<click_btn> ();
			Sprite ("mark", 0, 0, b, 0);
			y -= 1.2f;
		}
		// Music_click holds the click sound. It is returned so that Level can hang its other
		// sounds under the same object.
		GameObject click = Obj ("Music_click");
		Sound ("btn_click", click);
		return click;
	}

	// A number shown as digit sprites, children of a holder.
	static GameObject Digits (string holder, float x, float y, GameObject parent, params string[] names)
	{
		GameObject h = Obj (holder, x, y, parent);
		// Digits sit 0.5 apart from left to right, in the order of names. With Names("item1_", 2),
		// item1_1 is at local x 0 and item1_2 at 0.5.
		for (int i = 0; i < names.Length; i++) Sprite (names[i], 0.5f * i, 0, h);
		return h;
	}
	static string[] Names (string prefix, int count)
	{
		string[] names = new string[count];
		// Numbering starts at 1: Names("num_point_", 3) gives num_point_1, num_point_2 and
		// num_point_3.
		for (int i = 0; i < count; i++) names[i] = prefix + (i + 1);
		return names;
	}

	static void Menu ()
	{
		Camera ();
		// The camera has to exist before this Find, which is why Camera() comes first.
		GameObject.Find ("Main Camera").AddComponent<change_color_camera> ();
		Obj ("write_Load").AddComponent<write_Load> ();
		Sound ("Music_menu", null, true);
		GameObject bgg = Sprite ("bgg", -0.8f, 2.2f);
		bgg.AddComponent<Animator> ();
		bgg.AddComponent<bgg_main> ();
		GameObject btn = Obj ("btn", 0, -0.66f);
		foreach (string name in new[] { "btn_play", "btn_help" }) {
			// Under btn at y -0.66, btn_play lands at world y -0.66 and btn_help at -2.16.
			GameObject b = Button (name, 0, name == "btn_play" ? 0 : -1.5f, btn);
			b.AddComponent<click_mainmenu> ();
			b.AddComponent<click_btn> ();
		}
		// btnn's own place is below the screen, where the help slides it; more shows above it.
		GameObject btnn = Obj ("btnn", -4f, -7f);
		// btnn sits at (-4, -7), so the more button's local y of 6.34 puts it at world (-4,
		// -0.66), on screen.
		Button ("more", 0, 6.34f, btnn).AddComponent<more> ();

		GameObject help = Obj ("help", 0, 10);
		// help waits at y 10, above the view, which ends at y 5. Page "1" has scale 1; pages "2"
		// and "3" start at scale 0.
		for (int page = 1; page <= 3; page++) Sprite (page.ToString (), 0, 0, help, page == 1 ? 1 : 0);
		// remote_help shows one page child of help at a time; messi holds what every page shows.
		GameObject messi = Sprite ("messi", 0, 0, help);
		Sprite ("like_and_rate", 0, -3, messi);
		foreach (string name in new[] { "mt_next", "mt_preview", "mt_back" }) {
			// mt_next goes at (6, 0), mt_preview at (-6, 0) and mt_back at (6, 3.5), all relative
			// to messi.
			GameObject b = Button (name, name == "mt_next" ? 6 : name == "mt_preview" ? -6 : 6, name == "mt_back" ? 3.5f : 0, messi);
			b.AddComponent<remote_help> ();
			b.AddComponent<click_btn> ();
		}
		GameObject.Find ("mt_next").transform.localScale = new Vector3 (1.5f, 1.5f, 1);
		// At scale 0, mt_preview starts unseen, and its collider gives no box, so it cannot be
		// hit.
		GameObject.Find ("mt_preview").transform.localScale = new Vector3 (0, 0, 1);

		GameObject setting = Button ("btn_setting", 7.5f, 4, null);
		setting.AddComponent<click_btn_mn> ();
		setting.AddComponent<click_btn> ();
		GameObject move = Obj ("btn_move", 7.5f, 4);
		// The mute buttons under btn_move start with their colliders off, as do rate and like.
		// btn_setting at the same spot is the only one there that can be hit at first.
		MuteButtons (move, 0, 0, false);
		foreach (string name in new[] { "btn_rate", "btn_like" })
			Button (name, -1.2f, name == "btn_rate" ? 0 : -1.2f, move, false).AddComponent<btn_like_rate> ();
		// Only the z changes here, to -1, which is nearer the camera at z -10 than btn_move's
		// children at z 0.
		setting.transform.localPosition = new Vector3 (7.5f, 4, -1);

		GameObject www = Sprite ("www", 0, -4.4f);
		Button ("btn_close_ads", 3, 0, www).AddComponent<close_ads> ();

		Obj ("Light_0").AddComponent<Light> ().gameObject.AddComponent<light_1> ();
		Obj ("Light_1").AddComponent<Light> ().gameObject.AddComponent<light_2> ();
		Obj ("Light_2").AddComponent<Light> ().gameObject.AddComponent<_3light> ();
		// The three targets sit at x -5, 0 and 5, all at y 3.
		for (int i = 0; i < 3; i++) Obj ("target_" + i, -5 + 5 * i, 3);
		Obj ("lights").AddComponent<random_pos_light> ();
	}

	static void SelectLevel ()
	{
		Camera ();
		// An existing Music_menu is reused; a new one is made only when none is found, so there is
		// never a second one.
		if (!GameObject.Find ("Music_menu")) Sound ("Music_menu", null, true);
		// Here the mute buttons start hittable, at (8, 4) and (8, 2.8).
		MuteButtons (null, 8, 4, true);
		Button ("btn_back", -8, 4).AddComponent<escape> ();
		GameObject.Find ("btn_back").AddComponent<click_btn> ();

		GameObject bgg = Obj ("bgg", 0, 10);
		GameObject level = Obj ("level", 0, 0, bgg);
		for (int page = 1; page <= 5; page++) {
			GameObject lv = Obj ("lv_" + page, 0, 0, level);
			for (int i = 0; i < 20; i++) {
				// Each page holds 20 tiles in 5 columns, named by level number 1..100. For page 2
				// with i = 7, the name is 28, x = -4 + 2 × 2 = 0 and y = 3 - 1.6 × 1 = 1.4. Tiles
				// start at scale 0 with colliders off.
				GameObject tile = Button ((20 * (page - 1) + i + 1).ToString (), -4 + 2 * (i % 5), 3 - 1.6f * (i / 5), lv, false);
				tile.transform.localScale = new Vector3 (0, 0, 1);
				tile.AddComponent<load_info_step> ();
				tile.AddComponent<click_level> ();
				Sprite ("name", 0, 0, tile);
				Sprite ("star_def", 0, -0.4f, tile);
				GameObject star = Sprite ("star", 0, -0.4f, tile);
				// The star marks s_1..s_3 sit at local x -0.2, 0.1 and 0.4, each at scale 0.
				for (int s = 1; s <= 3; s++) Sprite ("s_" + s, -0.5f + 0.3f * s, 0, star, 0);
			}
		}
		foreach (string name in new[] { "btn_next", "btn_preview" }) {
			GameObject b = Button (name, name == "btn_next" ? 7 : -7, -1, bgg);
			b.AddComponent<remote_lv> ();
			b.AddComponent<click_btn> ();
		}

		GameObject shop = Obj ("shop", 0, 2.33f);
		// At scale 0 the whole shop is hidden, and every collider inside it gives no box until the
		// shop is scaled up.
		shop.transform.localScale = new Vector3 (0, 0, 1);
		GameObject shop_1 = Obj ("shop_1", 0, 0, shop);
		GameObject shop_2 = Obj ("shop_2", 0, -5, shop);
		for (int i = 1; i <= 3; i++) {
			// buy_item_1..3 sit at x -1, 2 and 5, matching the x of the it1..it3 displays below.
			GameObject buy = Button ("buy_item_" + i, -4 + 3 * i, -1, shop_1);
			buy.AddComponent<click_shop> ();
			buy.AddComponent<click_btn> ();
		}
		Digits ("it1", -1, 0, shop_1, Names ("item1_", 2)).AddComponent<show_meat> ();
		Digits ("it2", 2, 1.17f, shop_1, Names ("item2_", 2)).AddComponent<show_power> ();
		Digits ("it3", 5, 0, shop_1, Names ("item3_", 2)).AddComponent<show_bomb> ();
		Digits ("num_point", 0, 2, shop_1, Names ("num_point_", 3)).AddComponent<pointt> ();
		Button ("shop_btn_Play", 0, 0, shop_2).AddComponent<click_shop> ();
	}

	static void Level ()
	{
		Camera ();
		DrawLine line = GameObject.Find ("Main Camera").AddComponent<DrawLine> ();
		// DrawLine starts disabled. click_introduce turns it on when a tutorial card is tapped.
		line.enabled = false;
		line.audio_clip = new AudioClip ("swing");
		line.chem_zombie = new AudioClip ("slash_hit");

		Obj ("MainScripts").AddComponent<sounds_bgm> ();
		GameObject blade = Obj ("check_click_zom", 1, 5.5f);
		check_click_zom slash = blade.AddComponent<check_click_zom> ();
		slash.mauuuu = Prefab (Sprite ("blood"));
		slash.thittt = Prefab (Sprite ("meat_piece"));
		// The blade's 0.3 by 0.3 collider starts off, at y 5.5, just above the top of the view.
		Collider2D edge = blade.AddComponent<Collider2D> ();
		edge.size = new Vector2 (0.3f, 0.3f);
		edge.enabled = false;
		Obj ("write_end_game").AddComponent<write_end_game> ();

		GameObject click = MuteButtons (null, 8.2f, -1, true);
		foreach (string name in new[] { "click_smash", "zombie_big_attack", "human_die", "splash", "final_wawe", "laser",
			"click_meat", "click_bom", "lv_complete", "lv_failed", "chem_trung_zombie", "star_1", "star_2", "star_3" })
			Sound (name, click);
		for (int i = 1; i <= 6; i++) Sound ("zombie_die_" + i, click);
		for (int i = 1; i <= 9; i++) Sound ("xh_zom_" + i, click);
		GameObject music = Obj ("Music_bg");
		// The six background tracks start disabled. AudioSource.Play does nothing while a source
		// is disabled.
		for (int i = 0; i < 6; i++) Sound ("bgm_" + i, music, true).enabled = false;

		Sprite ("bg_force", 0, 0).transform.localPosition = new Vector3 (0, 0, 3);
		Sprite ("vl", 0, 0);
		Obj ("introduce");
		GameObject fruit = Sprite ("fruit", -7.5f, -0.8f);
		// fruit_open must stay fruit's first child, because click_introduce turns it on through
		// GetChild(0).
		Sprite ("fruit_open", 0, 0, fruit).SetActive (false);
		GameObject die = Obj ("die", -8, -0.5f);
		die.AddComponent<die> ();
		// The 1 by 9 box at x -8 spans the lanes. die counts only objects tagged enemy that enter
		// it.
		die.AddComponent<Collider2D> ().size = new Vector2 (1, 9);
		// Spawn points sit at x 9.5, just past the right edge at 8.9, at y 2, 0.6, -0.8, -2.2 and
		// -3.6.
		for (int i = 1; i <= 5; i++) Obj ("pos_" + i, 9.5f, 2 - 1.4f * (i - 1));
		Obj ("Enemy_zombie");
		Obj ("top", 0, 2.9f, null, "top").AddComponent<Collider2D> ().size = new Vector2 (20, 0.2f);
		Obj ("bot", 0, -4.5f, null, "bot").AddComponent<Collider2D> ().size = new Vector2 (20, 0.2f);
		Obj ("scroll_line", 7.5f, -0.8f, null, "scroll").AddComponent<Collider2D> ().size = new Vector2 (0.2f, 10);

		// The HUD: items pinned top left, pause top right, the progress bar and level at the top.
		GameObject info = Obj ("info");
		marginTopLeft left = info.AddComponent<marginTopLeft> ();
		left.marginTop = 0.8f;
		left.marginLeft = 0.9f;
		GameObject meat = Button ("meat", 0, 0, info, false);
		meat.AddComponent<click_item_main> ();
		Digits ("it11", 0, -0.2f, meat, "item1_1_m_1", "item1_2_m_2").AddComponent<show_meat> ();
		// box_meat's 2 by 7 collider starts off. Its local (5.9, -5) is relative to meat.
		GameObject bait = Button ("box_meat", 5.9f, -5, meat, false, 2, 7);
		bait.AddComponent<item_meat> ();
		GameObject power = Button ("power", 1.3f, 0, info, false);
		power.AddComponent<click_item_main> ();
		Digits ("it22", 0, -0.2f, power, "item2_1_p_1", "item2_2_p_2").AddComponent<show_power> ();
		GameObject laser = Button ("pow", 0, 0, power, true, 7.3f, 8.2f);
		laser.transform.localScale = new Vector3 (0.01f, 0.01f, 1);
		// Box scales both size and offset by world scale, so at 0.01 the laser's box is 0.073 by
		// 0.082 and near pow. Scaled to 1, it covers 7.3 by 8.2 centred 6 right of and 4.5 below
		// pow.
		laser.GetComponent<Collider2D> ().offset = new Vector2 (6, -4.5f);
		laser.AddComponent<pow> ();
		GameObject bomb = Button ("bomb", 2.6f, 0, info, false);
		bomb.AddComponent<click_item_main> ().pre = Prefab (Sprite ("bomb_effect"));
		Digits ("it33", 0, -0.2f, bomb, "item3_1_b_1", "item3_2_b_2").AddComponent<show_bomb> ();
		// At y 20, these item counters are far above the view.
		GameObject items = Obj ("items", 0, 20);
		Digits ("it1", 0, 0, items, Names ("item1_", 2)).AddComponent<show_meat> ();
		Digits ("it2", 0, -1.2f, items, Names ("item2_", 2)).AddComponent<show_power> ();
		Digits ("it3", 0, -2.4f, items, Names ("item3_", 2)).AddComponent<show_bomb> ();

		GameObject pause = Button ("btn_pause", 0, 0, null, false);
		marginTopRight right = pause.AddComponent<marginTopRight> ();
		right.marginTop = 0.7f;
		right.marginRight = 0.7f;
		GameObject scroll = Obj ("scroll", -1.5f, 4.4f);
		// scroll_width is the one sprite here given a size: 3 by 0.3 in its bounds. leuleu starts
		// at x 3 relative to scroll.
		Obj ("scroll_width", 0, 0, scroll).AddComponent<SpriteRenderer> ().sprite = new Sprite ("scroll_width", 3, 0.3f);
		Sprite ("leuleu", 3, 0, scroll).AddComponent<scrollll> ();
		Digits ("lv", 3, 4.4f, null, "n_11", "n_22").AddComponent<show_lv> ();
		Digits ("score", -7, 3, null, "score_11", "score_22", "score_33", "score_44");
		GameObject combo = Obj ("combo");
		// combo starts at scale 0, so the combo number is hidden until it is scaled up.
		combo.transform.localScale = new Vector3 (0, 0, 1);
		Digits ("num_combo", 0, 0, combo, Names ("num_combo_", 2)).AddComponent<show_num_combo> ();
		GameObject flash = Obj ("effff_pow");
		Sprite ("red_flash", 0, 0, flash).SetActive (false);
		Sprite ("warning_banner", 0, 1, Obj ("warning")).SetActive (false);
		Sprite ("dangerours_banner", 0, 1, Obj ("dangerours")).SetActive (false);

		// Panels that slide in at the end, waiting above the screen.
		GameObject over = Sprite ("bg_gameover", 0, 12);
		Digits ("go_score", -2, 1, over, Names ("go_score_", 4));
		Digits ("go_bonus", -2, 0, over, Names ("go_bonus_", 2)).AddComponent<show_bonus> ();
		Digits ("go_high_score", -2, -1, over, Names ("go_high_score_", 4)).AddComponent<show_high_score> ();
		GameObject complete = Sprite ("bg_complete", 0, 12);
		Digits ("score_complete", -2, -1, complete, "s11", "s22", "s33", "s44");
		// name[2] - '1' is 0, 1 and 2 for s_111, s_222 and s_333, which places them at x -2, 0 and
		// 2.
		foreach (string name in new[] { "s_111", "s_222", "s_333" }) Sprite (name, -2 + 2 * (name[2] - '1'), 1.5f, complete, 0);
		Button ("btn_next", 0, -3, complete, false);
		Sprite ("bg_failed", 0, 12);
		// show_score is added only now, once all three score holders exist for Find to reach.
		foreach (string name in new[] { "score", "go_score", "score_complete" }) GameObject.Find (name).AddComponent<show_score> ();
		Obj ("show_starrrr").AddComponent<test_star> ().enabled = false;

		GameObject effect = Sprite ("effect_pow", 0, 0);
		effect.AddComponent<pow_effect> ();
		// The p_ sprites run from x -4 to 8 in steps of 2, each at scale 0. The matching vl_
		// cracks below start inactive.
		for (int i = 1; i <= 7; i++) Sprite ("p_" + i, -6 + 2 * i, 2, effect, 0);
		GameObject crack = Obj ("vet_nut");
		for (int i = 1; i <= 7; i++) Sprite ("vl_" + i, -6 + 2 * i, 2, crack).SetActive (false);
		GameObject lamp = Obj ("lighttt_final");
		lamp.AddComponent<Light> ().enabled = false;

		// Last, so that the item displays have started when config's Start calls them.
		config config = Obj ("config").AddComponent<config> ();
		config.arr_total_prefabs = new GameObject[9];
		// arr_total_prefabs[i - 1] holds walker kind i, so index 5 is the human.
		for (int i = 1; i <= 9; i++) config.arr_total_prefabs[i - 1] = Walker ("enemy_" + i, i);
		config.arr_map = new GameObject[6];
		for (int i = 0; i < 6; i++) config.arr_map[i] = Prefab (Sprite ("map_" + i));
		config.arr_introduce = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			// Each tutorial card has an 8 by 6 collider, so a tap almost anywhere near the middle
			// of the view hits it.
			GameObject card = Button ("introduce_" + i, 0, 0, null, true, 8, 6);
			card.AddComponent<click_introduce> ();
			config.arr_introduce[i] = Prefab (card);
		}
	}

	static GameObject Prefab (GameObject go) { return Runtime.Prefab (go); }

	// A walker: 1-5 plain zombies, 6 the human, 7 yellow, 8 pink, 9 xanh (the armoured ones take
	// 3, 3 and 2 hits).
	static GameObject Walker (string name, int kind)
	{
		GameObject go = Button (name, 0, 0, null, true, 0.8f, 1.2f);
		// Only kind 6 is tagged man; die counts only enemy-tagged objects that pass, so the human
		// is not counted.
		go.tag = kind == 6 ? "man" : "enemy";
		go.AddComponent<AudioSource> ();
		go.AddComponent<enemyMovement> ().num_X = kind;
		// numClick is 3 for kinds 7 and 8, 2 for kind 9 and 0 for the rest.
		go.AddComponent<Enemy> ().numClick = kind == 7 || kind == 8 ? 3 : kind == 9 ? 2 : 0;
		if (kind == 6) go.AddComponent<man> ();
		GameObject body = Sprite ("zombie", 0, 0, go);
		body.AddComponent<Animator> ();
		Sprite ("mt", 0, 0.6f, body, 0);
		// Only zombies get the three inactive pow_xxx children; the human has none.
		for (int i = 1; i <= 3 && kind != 6; i++) Sprite ("pow_xxx_" + i, 0, 0, go).SetActive (false);
		return Prefab (go);
	}

	static void Test ()
	{
		Camera ();
		Button ("1", -7.5f, 4).AddComponent<RayCastHit> ();
		Button ("test_follow", 0, 0, null, true, 0.5f, 0.5f).AddComponent<testttttttttt_follow> ();
		Point line = Obj ("line").AddComponent<Point> ();
		line.LinePre = Prefab (Sprite ("dot", 0, 0, null, 0.1f));
		line.LineParent = Prefab (Obj ("line_parent", 0, 0, null, "Obj")).transform;
		GameObject label = Obj ("label");
		label.AddComponent<JS1> ().message = "Hello from JS1";
		label.AddComponent<CSharp2> ();
		Obj ("touch_check").AddComponent<OnTouchh> ();
		Sprite ("opopop", 6, 4, null, 0);
		for (int i = 1; i <= 5; i++) Obj ("pos_" + i, 9.5f, 2 - 1.4f * (i - 1));
		config_auto spawner = Obj ("config_auto").AddComponent<config_auto> ();
		spawner.timeInstantiate = 2;
		spawner.speed_move = 2;
		spawner.arr_go = new GameObject[9];
		// Names and kinds differ here: enemy_2 is kind 7, enemy_4 is kind 8, enemy_5 is kind 9,
		// and every other entry is kind 1.
		for (int i = 0; i < 9; i++) spawner.arr_go[i] = Walker ("enemy_" + (i + 1), i == 1 ? 7 : i == 3 ? 8 : i == 4 ? 9 : 1);
	}
}
