/*
 * Handles taps on zombies and on the human in a level. Each zombie type takes a set number of
 * taps, and each kill adds score, combo and a shared kill count through checkClickZome. When
 * numKill reaches config.numZom_scene, the level ends. If the score meets the config threshold,
 * stars, score, step and points are saved and the complete panel is shown; if not, the failed
 * panel is shown. Tapping the human ends the game at once, stops and hides every enemy, records
 * the high score and slides in the game-over panel. Panels and sounds are found by name in Start,
 * so those objects must exist in the scene.
 */
using UnityEngine;

public class touch : MonoBehaviour {
	private GameObject vl;
	private GameObject combo_go;
	private GameObject bg_gameover;
	private GameObject bg_failed;
	private GameObject config_go;
	private GameObject bg_complete;
	private GameObject write_end_game;
	/// <summary>
	/// Stars earned at level end: three minus die.numDie, so one death gives 2.
	/// </summary>
	public int star_end_game;
	public string str_score;
	public string str_star;
	/// <summary>
	/// Taps left before a multi-tap zombie dies; the value reached picks the animation, so zom_pink
	/// starting at 3 plays zom1_double, then zompink_matmu, then dies.
	/// </summary>
	public int numClick;
	private GameObject die_go;
	/// <summary>
	/// Level number, 1-based: slot save_values_scene-1 of write_Load.arr_star and arr_score holds
	/// that level, so level 1 uses slot 0.
	/// </summary>
	public int save_values_scene;
	public static int x2;
	/// <summary>
	/// Static, so kills from every zombie in the scene add to one count; check_finall and the
	/// level-end test compare it with config values.
	/// </summary>
	public static int numKill=0;
	private GameObject show_starrrr;
	private GameObject click_smash;
	private GameObject zombie_big_attack;

	// Use this for initialization
	void Start () {
		vl=GameObject.Find("vl");
        zombie_big_attack = GameObject.Find("zombie_big_attack");
		click_smash=GameObject.Find("click_smash");
		show_starrrr=GameObject.Find("show_starrrr");
		combo_go=GameObject.Find("combo");
		bg_gameover=GameObject.Find("bg_gameover");
		config_go=GameObject.Find("config");
		bg_complete=GameObject.Find("bg_complete");
		write_end_game=GameObject.Find("write_end_game");
		bg_failed=GameObject.Find("bg_failed");
		die_go=GameObject.Find("die");
		Invoke("x22222",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void x22222()
	{
		// Read 1.5 s after Start; with numZom_start 20 and numZom_final 5, x2 becomes 15.
		x2=config.numZom_start-config_go.GetComponent<config>().numZom_final;
	}
	void disable_combo()
	{
		combo_go.transform.localScale=new Vector2(0,0);
	}
	void delay_man()
	{
		GameObject Enemy_zombie=GameObject.Find ("Enemy_zombie");
		Enemy_zombie.transform.localScale = new Vector2 (0, 0);
		// Slides the game-over panel to the world origin over 1.5 s and passes the point total as
		// a string.
		iTween.MoveTo(bg_gameover,new Vector2(0,0),1.5f);
		write_end_game.GetComponent<write_end_game> ().write_pointt(""+pointt.filePoint);
	}
	public void check_finall()
	{
		// Equality only: with num_trung_gian 10, the tenth kill sets checkFinal and later kills
		// leave it as it is.
		if (numKill == config.num_trung_gian) {
			check_final.checkFinal=true;
		}
	}
	void OnMouseDown () {
		if (name == "zom_xanh") {
			numClick--;
			// With numClick 2, the first tap drops it to 1 and plays the hit animation, and the
			// second drops it to 0 and kills; lower values fall to default and do nothing.
			switch(numClick)
			{
				case 0:
				transform.GetChild(0).GetComponent<Animator>().Play ("zomxanh_die");
				checkClickZome();
				break;
				case 1:
				transform.GetChild(0).GetComponent<Animator>().Play ("zomxanh_first");
				// Sounds play unless mute_music.clickSounds is set, in which case the source is
				// paused instead; the same pattern recurs below.
				if (! mute_music.clickSounds) {
					zombie_big_attack.GetComponent<AudioSource> ().Play ();
				} else {
					zombie_big_attack.GetComponent<AudioSource> ().Pause ();
				}
				break;
				default:
				break;
			}
		}
		if (name == "zom_pink") {
			numClick--;
			switch(numClick)
			{
				case 0:
				transform.GetChild(0).GetComponent<Animator>().Play ("zompink_die");
				checkClickZome();
				break;
				case 1:
				transform.GetChild(0).GetComponent<Animator>().Play ("zompink_matmu");
				if (! mute_music.clickSounds) {
					zombie_big_attack.GetComponent<AudioSource> ().Play ();
				} else {
					zombie_big_attack.GetComponent<AudioSource> ().Pause ();
				}
				break;
				case 2:
				transform.GetChild(0).GetComponent<Animator>().Play ("zom1_double");
				if (! mute_music.clickSounds) {
					zombie_big_attack.GetComponent<AudioSource> ().Play ();
				} else {
					zombie_big_attack.GetComponent<AudioSource> ().Pause ();
				}
				break;
				default:
				break;
			}
		}
		if (name == "zom_yellow") {
			numClick--;
			switch(numClick)
			{
				case 0:
				transform.GetChild(0).GetComponent<Animator>().Play ("zomyellow_die");
				checkClickZome();
				break;
				case 1:
				transform.GetChild(0).GetComponent<Animator>().Play ("zomyellow_matmu");
				if (! mute_music.clickSounds) {
					zombie_big_attack.GetComponent<AudioSource> ().Play ();
				} else {
					zombie_big_attack.GetComponent<AudioSource> ().Pause ();
				}
				break;
				case 2:
				transform.GetChild(0).GetComponent<Animator>().Play ("zom1_first_blood");
				if (! mute_music.clickSounds) {
					zombie_big_attack.GetComponent<AudioSource> ().Play ();
				} else {
					zombie_big_attack.GetComponent<AudioSource> ().Pause ();
				}
				break;
				default:
				break;
			}
		}
		if (name == "man") {
			GameObject effect_pow=GameObject.Find("effect_pow");
			Destroy (effect_pow);
			GameObject human_die = GameObject.Find ("human_die");
			if (! mute_music.clickSounds) {
				human_die.GetComponent<AudioSource>().Play ();
			} else {
				human_die.GetComponent<AudioSource>().Pause ();
			}

			// The current streak becomes the best combo if it matches or beats it, before the
			// bonus display reads combo_max.
			if(max_combo.max_index_combo>=max_combo.combo_max)
			{
				max_combo.combo_max=max_combo.max_index_combo;
			}

			GameObject go_bonus=GameObject.Find("go_bonus");
			show_bonus.index_bonus=max_combo.combo_max;
			go_bonus.GetComponent<show_bonus>().check();
				
			Handheld.Vibrate ();
			transform.GetChild(0).gameObject.GetComponent<Animator>().Play ("man_die");
			GetComponent<enemyMovement>().enabled=false;
			GameObject[] enemyObjs = GameObject.FindGameObjectsWithTag("enemy");
			// Every enemy the tag search returns stops and is hidden.
			for (int i=0; i<enemyObjs.Length;i++)
			{
				enemyObjs[i].GetComponent<enemyMovement>().enabled=false;
				enemyObjs[i].transform.localScale=new Vector2(0,0);
			}

			GameObject go_high_score=GameObject.Find("go_high_score");


			if(save_status.click_replay)
			{
				save_values_scene=save_name_scene.name_lv;
			}
			else
			{
				save_values_scene=write_Load.step;
			}
			
			// Stored scores are strings, and an empty or null slot counts as no record. With "12"
			// stored, a score of 15 shows 15 and a score of 10 shows 12.
			if(write_Load.arr_score[save_values_scene-1]!=string.Empty && write_Load.arr_score[save_values_scene-1]!=null)
			{
				if(show_score.score>=int.Parse(write_Load.arr_score[save_values_scene-1]))
				{
					go_high_score.GetComponent<show_high_score>().high_score=show_score.score;
				}
				else
				{
					go_high_score.GetComponent<show_high_score>().high_score=int.Parse(write_Load.arr_score[save_values_scene-1]);
				}
			}
			else
			{
				go_high_score.GetComponent<show_high_score>().high_score=show_score.score;
			}
			go_high_score.GetComponent<show_high_score>().check();
			GameObject scroll=GameObject.Find("scroll");
			scroll.transform.localScale=new Vector2(0,0);
			// delay_man runs 1 s later, so the death animation plays before the game-over panel
			// moves in.
			Invoke ("delay_man",1f);
		}
		if (name == "zom") {
			checkClickZome();
			// Random.Range with int arguments excludes the upper bound, so ranDie is 0 or 1 and
			// default never runs.
			int ranDie=Random.Range(0, 2);
			switch(ranDie)
			{
				case 0:
				transform.GetChild(0).GetComponent<Animator>().Play ("zom1_die");
				break;
				case 1:
				transform.GetChild(0).GetComponent<Animator>().Play ("zom1_die_2");
				break;
				default:
				break;
			}
		}
	}
	void zombieDie(){
		Destroy (gameObject);
	}
	void delay_complete()
	{
		GameObject Enemy_zombie=GameObject.Find ("Enemy_zombie");
		Enemy_zombie.transform.localScale = new Vector2 (0, 0);
		iTween.MoveTo(bg_complete,new Vector2(0,0),0.8f);
		GameObject lv_complete=GameObject.Find("lv_complete");
		if (! mute_music.clickSounds) {
			lv_complete.GetComponent<AudioSource>().Play ();
		} else {
			lv_complete.GetComponent<AudioSource>().Pause ();
		}
	}
	void delay_star()
	{
		// Enables the star display and hands it star_end_game 0.9 s after the kill, once the
		// complete panel has started moving.
		show_starrrr.GetComponent<test_star>().enabled=true;
		show_starrrr.GetComponent<test_star>().indexxxxx=star_end_game;
	}
	public void checkClickZome()
	{
		// combo.numCombo counts kills; from the third onward, each kill raises max_index_combo by
		// one and shows the combo display at this zombie.
		combo.numCombo++;
		if (! mute_music.clickSounds) {
			click_smash.GetComponent<AudioSource>().Play ();
		} else {
			click_smash.GetComponent<AudioSource>().Pause ();
		}

		if(combo.numCombo>=3)
		{
			combo_go.transform.localScale=new Vector2(1,1);
			max_combo.max_index_combo+=1;
			show_num_combo.numCombo=max_combo.max_index_combo;

			if(max_combo.max_index_combo>=max_combo.combo_max)
			{
				max_combo.combo_max=max_combo.max_index_combo;
			}

			combo_go.transform.position=new Vector2(gameObject.transform.position.x,transform.position.y);
			combo_go.transform.FindChild ("num_combo").GetComponent<show_num_combo> ().check ();
		}
		
		// Turning off the collider and movement keeps a dying zombie from taking more taps or
		// moving while it waits to be destroyed.
		GetComponent<Collider2D>().enabled=false;
		GetComponent<enemyMovement>().enabled=false;
		Invoke ("disable_combo",0.5f);
		// Points per kill: zom 3, zom_xanh 4, zom_pink and zom_yellow 5.
		switch(name)
		{
			case "zom":
			show_score.score+=3;
			break;
			case "zom_pink":
			show_score.score+=5;
			break;
			case "zom_yellow":
			show_score.score+=5;
			break;
			case "zom_xanh":
			show_score.score+=4;
			break;
			default:
			break;
		}
		config_go.GetComponent<config> ().num_zom_lv--;
		numKill++;
		check_finall ();
		// Level end: the kill that makes numKill equal config.numZom_scene runs this block, and
		// the score threshold then picks complete or failed.
		if (numKill == config.numZom_scene) {
			vl.transform.localScale=new Vector2(0,0);
			sounds_bgm_off();
			GameObject effect_pow=GameObject.Find("effect_pow");
			Destroy (effect_pow);
			// effect_pow is still usable here because Destroy takes effect only at the end of the frame.
			foreach(Transform tran in effect_pow.transform)
			{
				tran.gameObject.SetActive(false);
			}

			if(save_status.click_replay)
			{
				save_values_scene=save_name_scene.name_lv;
			}
			else
			{
				save_values_scene=write_Load.step;
			}
			star_end_game=3-die.numDie;
			// Stars are kept for a passed level only.
			if (show_score.score >= config_go.GetComponent<config>().score) {
				if(write_Load.arr_star[save_values_scene-1]!=null 
				   && write_Load.arr_star[save_values_scene-1]!=string.Empty)
				{
					// A star count replaces the stored one only if strictly higher: a stored "2"
					// with 3 earned becomes "3", and with 2 earned it stays.
					if(star_end_game>int.Parse(write_Load.arr_star[save_values_scene-1]))
					{
						write_Load.arr_star[save_values_scene-1]=""+star_end_game;
					}
				}
				else
				{
					write_Load.arr_star[save_values_scene-1]=""+star_end_game;
				}
			}

			// Joins all slots with commas, so slots "3", "2", "" give "3,2,"; this string and
			// str_score go to write_file.
			str_star=write_Load.arr_star[0];
			for(int i=1;i<write_Load.arr_star.Length;i++)
			{
				str_star=str_star+","+write_Load.arr_star[i];
			}

			if (show_score.score >= config_go.GetComponent<config>().score) {
				if(write_Load.arr_score[save_values_scene-1]!=null 
				   && write_Load.arr_score[save_values_scene-1]!=string.Empty)
				{
					if(show_score.score>int.Parse(write_Load.arr_score[save_values_scene-1]))
					{
						write_Load.arr_score[save_values_scene-1]=""+show_score.score;
					}
				}
				else
				{
					write_Load.arr_score[save_values_scene-1]=""+show_score.score;
				}
				str_score=write_Load.arr_score[0];
				for(int i=1;i<write_Load.arr_score.Length;i++)
				{
					str_score=str_score+","+write_Load.arr_score[i];
				}
					

				// Progress moves to the next level only outside replay, so replaying an older
				// level does not skip ahead.
				if(! save_status.click_replay)
				{
					write_Load.step+=1;
				}

				// Points earned are the best combo plus 3, so combo_max 4 adds 7.
				pointt.filePoint+=max_combo.combo_max+3;
				Invoke ("delay_complete",0.2f);
				Invoke ("delay_star",0.9f);

				write_end_game.GetComponent<write_end_game>().write_file(write_Load.step,str_star,str_score,""+show_meat.index_meat,""+show_power.index_power,""+show_bomb.index_bomb,""+pointt.filePoint);
			} else {
				// Failed: enemies are hidden and the failed panel slides to (0, -0.5) over 1.5 s;
				// nothing is saved.
				GameObject Enemy_zombie=GameObject.Find ("Enemy_zombie");
				Enemy_zombie.transform.localScale = new Vector2 (0, 0);
				iTween.MoveTo(bg_failed,new Vector2(0,-0.5f),1.5f);
				GameObject lv_failed=GameObject.Find("lv_failed");
				if (! mute_music.clickSounds) {
					lv_failed.GetComponent<AudioSource>().Play ();
				} else {
					lv_failed.GetComponent<AudioSource>().Pause ();
				}
			}


		}
		GameObject.Find("score").GetComponent<show_score>().check();
		GameObject.Find("go_score").GetComponent<show_score>().check();
		GameObject.Find("score_complete").GetComponent<show_score>().check();
		
		GetComponent<enemyMovement>().checkRun=true;
		// The zombie is destroyed 1 s later, leaving its death animation time to show.
		Invoke ("zombieDie",1);
	}
	void sounds_bgm_off()
	{
		// Six background tracks are used in turn, as in sounds_bgm.
		int index_bgm=config_go.GetComponent<config>().index_scene_config%6;
		// Index 8 turns off Music_bg's child bgm_2.
		GameObject bgm=GameObject.Find("Music_bg").transform.FindChild("bgm_"+index_bgm).gameObject;
		bgm.GetComponent<AudioSource>().enabled=false;
	}
}
