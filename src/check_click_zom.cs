/*
 * Moves this object to the mouse cursor every frame and handles what its 2D trigger touches. Each
 * named zombie loses hits, staggers or dies, and the human ends the run as a loss. Each kill goes
 * through checkClickZome, which adds to the combo and score and counts kills. The kill count opens
 * the final wave, and reaching the scene total calls show_end_level. show_end_level saves stars,
 * scores and points on a pass, or shows the failed panel. Static fields here and on other classes
 * carry counts, score and save data between calls.
 */
using UnityEngine;
using System.Collections;
using System;


public class check_click_zom : MonoBehaviour {

	public GameObject mauuuu;
	public GameObject thittt;
	public Vector3 startPoint;
	private float startTime;
	private Vector3 clickedPosition;
	/// <summary>
	/// Static, so every instance shares it and it outlives this object. It is compared with the
	/// warning table and with config.numZom_scene.
	/// </summary>
	public static int numKill=0;
	private GameObject vl;
	private GameObject combo_go;
	private GameObject bg_gameover,bg_failed;
	private GameObject config_go;
	private GameObject bg_complete;
	private GameObject write_end_game;
	public int star_end_game;
	public string str_score;
	public string str_star;
	public int numClick;
	private GameObject die_go;
	public int save_values_scene;
	public static int x2;
	private GameObject show_starrrr;
	private GameObject	click_smash;
	private GameObject zombie_big_attack;
	public AudioClip chem_zombie;
	public AudioClip audio_clip;
	public static int num_tg_game;
	/// <summary>
	/// Set to true on each enemy contact; this class never sets it back to false.
	/// </summary>
	public static bool va_cham_voi_zombie;

	/// <summary>
	/// The objects are looked up by name once. GameObject.Find returns only active objects, so each
	/// one must be active when Start runs.
	/// </summary>
	void Start ()
	{	
		startPoint = transform.position;
		startTime  = Time.time;
		vl = GameObject.Find("vl");
		zombie_big_attack = GameObject.Find("zombie_big_attack");
		click_smash = GameObject.Find("click_smash");
		show_starrrr = GameObject.Find("show_starrrr");
		combo_go = GameObject.Find("combo");
		bg_gameover = GameObject.Find("bg_gameover");
		config_go = GameObject.Find("config");
		bg_complete = GameObject.Find("bg_complete");
		write_end_game = GameObject.Find("write_end_game");
		bg_failed = GameObject.Find("bg_failed");
		die_go = GameObject.Find("die");
		// x2 reads numZom_final as it stands 1.5 s after Start, not its value at Start.
		Invoke("x22222",1.5f);
		splash = GameObject.Find("splash");
	}
	GameObject splash;

	void x22222(){
		x2 =  config.numZom_start-config_go.GetComponent<config>().numZom_final; 
	}

	void Update () 
	{	
		// ScreenToWorldPoint returns a z taken from the camera. Forcing z to 0 keeps the object on
		// the plane where its trigger can meet the enemies.
		clickedPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		clickedPosition.z = 0;
		transform.position = clickedPosition;
	}

	/// <summary>
	/// Hides the combo badge by scaling it to zero. It is invoked 0.5 s after every kill.
	/// </summary>
	void disable_combo(){	
		combo_go.transform.localScale = new Vector2(0, 0);
	}

	/// <summary>
	/// Runs 1 s after the human is touched. It hides the enemy container, slides the game-over
	/// panel in and writes the current point total.
	/// </summary>
	void delay_man()
	{
		GameObject Enemy_zombie = GameObject.Find("Enemy_zombie");
		Enemy_zombie.transform.localScale = new Vector2(0, 0);
		iTween.MoveTo(bg_gameover,new Vector2(0,0),1.5f);
		write_end_game.GetComponent<write_end_game>().write_pointt(pointt.filePoint.ToString());
	}

	public void check_finall()
	{	
		// The test is equality, and numKill rises by one per kill. For example, if the entry at
		// the current index is 10, the 10th kill stops the warning and sets the final flag.
		if(numKill == config.arr_index_luot_di[config.index_warning_next]) 
		{	
			config_go.GetComponent<config>().start_warning = false;
			config_go.GetComponent<config>().invoke_final = false;
			check_final.checkFinal = true;
		}
	}

	void Instan_thit(GameObject zombie)
	{	
		// Spawns the hit effect at the zombie's position and removes it after 1.5 s.
		Vector3 position_zombie = zombie.transform.position;
		GameObject thit = (GameObject)Instantiate(thittt,position_zombie, Quaternion.identity);
		Destroy(thit,1.5f);
	}

	/// <summary>
	/// Freezes the zombie for 0.5 s. Speed then comes back as config.speddd, not as the zombie's
	/// speed before the hit.
	/// </summary>
	void bi_chem(GameObject zombie)
	{
		zombie.GetComponent<enemyMovement>().speed = 0;
		StartCoroutine(delay_return_speed(zombie,0.5f));
	}

	IEnumerator delay_return_speed(GameObject zombie,float time){
		yield return new WaitForSeconds(time);
		zombie.GetComponent<enemyMovement>().speed = config_go.GetComponent<config>().speddd;
	}

	void OnTriggerEnter2D (Collider2D coll) 
	{ 	
		// Routing uses the tag and the exact object name, so a renamed clone matches none of these
		// branches.
		if(coll.gameObject.tag == "enemy" && coll.name == "zom_xanh")
		{	
			va_cham_voi_zombie = true;
			// The counter drops before the switch, so the remaining count picks the case. A
			// zom_xanh starting at 2 goes to 1 on the first contact and staggers, then to 0 on the
			// second and dies. Any other value still decrements but does nothing.
			coll.GetComponent<Enemy>().numClick -- ;

			switch(coll.GetComponent<Enemy>().numClick)
			{	

				case 0:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zomxanh_die");
					// Turning the collider off stops further contacts on a dying zombie, and
					// disabling movement holds it in place while the die animation plays.
					coll.gameObject.GetComponent<Collider2D>().enabled = false;
					coll.GetComponent<enemyMovement>().speed = 0;
					coll.GetComponent<enemyMovement>().enabled = false;
					StartCoroutine(delay_zombieDie(coll.gameObject,0.5f));
					checkClickZome(coll.gameObject);
					break;	

				case 1:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zomxanh_first");
					// The shared clickSounds flag mutes sound: when set, the clip is paused
					// instead of played.
					if(!mute_music.clickSounds){zombie_big_attack.GetComponent<AudioSource>().Play();}	
					else{zombie_big_attack.GetComponent<AudioSource>().Pause();}
					Instan_thit(coll.gameObject);
					bi_chem(coll.gameObject);
					break;

				default:
					break;	
			}
		}

		// Pink has two stagger stages (2 and 1) before 0, so a pink starting at 3 needs three
		// contacts.
		if(coll.gameObject.tag == "enemy" && coll.name == "zom_pink")
		{	
			coll.GetComponent<Enemy>().numClick -- ;
			va_cham_voi_zombie = true;
			switch(coll.GetComponent<Enemy>().numClick)
			{	

				case 0:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zompink_die");
					coll.GetComponent<enemyMovement>().speed = 0;
					coll.gameObject.GetComponent<Collider2D>().enabled = false;
					coll.GetComponent<enemyMovement>().enabled = false;
					StartCoroutine(delay_zombieDie(coll.gameObject,0.5f));
					checkClickZome(coll.gameObject);
					break;	

				case 1:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zompink_matmu");
					if(!mute_music.clickSounds){zombie_big_attack.GetComponent<AudioSource>().Play();}	
					else{zombie_big_attack.GetComponent<AudioSource>().Pause();}
					Instan_thit(coll.gameObject);
					bi_chem(coll.gameObject);
					break;

				case 2:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zom1_double");
					if(!mute_music.clickSounds){zombie_big_attack.GetComponent<AudioSource>().Play();}	
					else{zombie_big_attack.GetComponent<AudioSource>().Pause();}
					Instan_thit(coll.gameObject);
					bi_chem(coll.gameObject);
					break;

				default:
					break;	
			}
		}

		// Yellow follows the same three-stage pattern as pink, with its own animations.
		if(coll.gameObject.tag == "enemy" && coll.name == "zom_yellow")
		{	
			va_cham_voi_zombie = true;
			coll.GetComponent<Enemy>().numClick -- ;
			switch(coll.GetComponent<Enemy>().numClick)
			{	

				case 0:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zomyellow_die");
					coll.gameObject.GetComponent<Collider2D>().enabled = false;
					coll.GetComponent<enemyMovement>().speed = 0;
					coll.GetComponent<enemyMovement>().enabled = false;
					StartCoroutine(delay_zombieDie(coll.gameObject,0.5f));
					checkClickZome(coll.gameObject);
					break;	

				case 1:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zomyellow_matmu");
					if(!mute_music.clickSounds){zombie_big_attack.GetComponent<AudioSource>().Play();}	
					else{zombie_big_attack.GetComponent<AudioSource>().Pause();}
					Instan_thit(coll.gameObject);
					bi_chem(coll.gameObject);
					break;

				case 2:
					coll.transform.FindChild("zombie").GetComponent<Animator>().Play("zom1_first_blood");
					if(!mute_music.clickSounds){zombie_big_attack.GetComponent<AudioSource>().Play();}	
					else{zombie_big_attack.GetComponent<AudioSource>().Pause();}
					Instan_thit(coll.gameObject);
					bi_chem(coll.gameObject);
					break;

				default:
					break;	
			}
		}

		// Touching the human ends the run as a loss. Input is locked, results are prepared, and
		// the game-over panel follows 1 s later through delay_man.
		if(coll.gameObject.tag == "man" && coll.name == "man")
		{	
			GameObject effect_pow = GameObject.Find("effect_pow");
			Destroy(effect_pow);
			GameObject human_die = GameObject.Find("human_die");
			if(!mute_music.clickSounds){human_die.GetComponent<AudioSource>().Play();}	
			else{human_die.GetComponent<AudioSource>().Pause();}
			// The best combo is recorded first because the bonus display below reads combo_max.
			if(max_combo.max_index_combo >=  max_combo.combo_max){max_combo.combo_max = max_combo.max_index_combo;}
			GameObject btn_pause_edit = GameObject.Find("btn_pause");
			GameObject bg_info_ig = GameObject.Find("info");
			btn_pause_edit.GetComponent<Collider2D>().enabled = false;
			// Every child of info must carry a Collider2D, or GetComponent returns null here.
			foreach(Transform child in bg_info_ig.transform){child.gameObject.GetComponent<Collider2D>().enabled = false;}
			GameObject go_bonus = GameObject.Find("go_bonus");
			show_bonus.index_bonus = max_combo.combo_max;
			go_bonus.GetComponent<show_bonus>().check();
			Handheld.Vibrate();
			coll.transform.GetChild(0).gameObject.GetComponent<Animator>().Play("man_die");
			coll.GetComponent<enemyMovement>().enabled = false;
			GameObject[] enemy = GameObject.FindGameObjectsWithTag("enemy");
			// Every enemy found by the tag search stops and is hidden.
			for(int i=0;i<enemy.Length;i++)
			{enemy[i].GetComponent<enemyMovement>().enabled = false;enemy[i].transform.localScale = new Vector2(0, 0);}
			GameObject go_high_score = GameObject.Find("go_high_score");
				// The level slot comes from name_lv on replay, else from write_Load.step. Arrays
				// are indexed at slot-1, so slot 1 reads index 0.
				if(save_status.click_replay){save_values_scene = save_name_scene.name_lv;}
				else{save_values_scene = write_Load.step;}
			// The stored score string is parsed, and the higher of the stored and current scores
			// is shown. For a stored "120" and a score of 95, 120 is shown. A non-numeric stored
			// string makes int.Parse throw.
			if(write_Load.arr_score[save_values_scene-1] != string.Empty && write_Load.arr_score[save_values_scene-1] != null)
			{	
				if(show_score.score >= int.Parse(write_Load.arr_score[save_values_scene-1])){go_high_score.GetComponent<show_high_score>().high_score = show_score.score;}
				else{go_high_score.GetComponent<show_high_score>().high_score = int.Parse(write_Load.arr_score[save_values_scene-1]);}

			}
			else
			{go_high_score.GetComponent<show_high_score>().high_score = show_score.score;}
			go_high_score.GetComponent<show_high_score>().check();
			GameObject scroll = GameObject.Find("scroll");
			scroll.transform.localScale = new Vector2(0, 0);
			Invoke("delay_man",1);
		}

		// Plain zom has no hit counter and dies on the first contact.
		if(coll.gameObject.tag == "enemy" && coll.name == "zom")
		{	
			va_cham_voi_zombie = true;
			StartCoroutine(delay_zombieDie(coll.gameObject,0.5f));
			coll.gameObject.GetComponent<Collider2D>().enabled = false;
			coll.gameObject.GetComponent<enemyMovement>().enabled = false;
			checkClickZome(coll.gameObject);
			// Integer Random.Range excludes the upper bound, so rand_num is 0 or 1, and each picks
			// one death animation.
			int rand_num = UnityEngine.Random.Range(0,2);
			switch(rand_num)
			{
				case 0:
					coll.transform.GetChild(0).GetComponent<Animator>().Play("zom1_die");
					break;
				case 1:
					coll.transform.GetChild(0).GetComponent<Animator>().Play("zom1_die_2");
					break;

						default:
					break;	
			}
		}
	}

	/// <summary>
	/// With time 0.5 the sound starts 0.75 s after the call and the object is destroyed at 1.0 s,
	/// so the sound coroutine can still read the zombie's name.
	/// </summary>
	IEnumerator delay_zombieDie(GameObject zombie,float time){
		yield return new WaitForSeconds(time);
		StartCoroutine(delay_sounds_die(zombie));
		Destroy(zombie,time);
	}

	/// <summary>
	/// The death sound index cycles 1 to 6 through a static field. It starts at a random value,
	/// then steps with wrap-around. For example, 5 is followed by 6 and then 1.
	/// </summary>
	IEnumerator delay_sounds_die(GameObject zombie){
		yield return new WaitForSeconds(0.25f);
		if(combo.click_num_sounds_die == 0)
		{combo.click_num_sounds_die = UnityEngine.Random.Range(1,7);}
		else{
			combo.click_num_sounds_die++;
			if(combo.click_num_sounds_die > 6 )
			{combo.click_num_sounds_die = 1 ; }
		}
		GameObject sounds_die = GameObject.Find("zombie_die_" + combo.click_num_sounds_die );
		if(!mute_music.clickSounds)
		{
			
			// For plain zom the clip starts only if it is not already playing. The coloured
			// zombies always restart it.
			if(zombie.name != "zom_yellow" && zombie.name != "zom_pink" && zombie.name != "zom_xanh")
				{if(!sounds_die.GetComponent<AudioSource>().isPlaying){sounds_die.GetComponent<AudioSource>().Play();}}
				else {sounds_die.GetComponent<AudioSource>().Play();}
			}
		else{sounds_die.GetComponent<AudioSource>().Pause();}

	}

	/// <summary>
	/// Invoked 2 s after a passed level end. It hides the enemies, slides the complete panel in and
	/// plays its sound.
	/// </summary>
	void delay_complete()
	{   
	 	GameObject Enemy_zombie = GameObject.Find("Enemy_zombie");
		Enemy_zombie.transform.localScale = new Vector2(0, 0);
		iTween.MoveTo(bg_complete,new Vector2(0,0),1f);
		GameObject lv_complete = GameObject.Find("lv_complete");
		if(!mute_music.clickSounds){lv_complete.GetComponent<AudioSource>().Play();}	
		else{lv_complete.GetComponent<AudioSource>().Pause();}
	}

	/// <summary>
	/// Invoked 4.3 s after a passed level end, after the complete panel. It hands the star count to
	/// the star display.
	/// </summary>
	void delay_star(){
		show_starrrr.GetComponent<test_star>().enabled = true;
		show_starrrr.GetComponent<test_star>().indexxxxx = star_end_game;
	}

	/// <summary>
	/// Handles one kill: effects and sound, the combo, score by zombie name, the kill count, the
	/// final-wave and level-end checks, then refreshes the three score displays.
	/// </summary>
	public void checkClickZome(GameObject zombie)
	{		
			combo.numCombo ++;
			Vector3 position_zombie2 = zombie.transform.position;
			GameObject mau = (GameObject)Instantiate(mauuuu,position_zombie2, Quaternion.identity);
			GameObject thit = (GameObject)Instantiate(thittt,position_zombie2, Quaternion.identity);
			Destroy(mau,2);
			Destroy(thit,1.5f);
			if(!mute_music.clickSounds){click_smash.GetComponent<AudioSource>().Play();}	
			else{click_smash.GetComponent<AudioSource>().Pause();}
		 	// This class only increments numCombo. From the third counted kill on, each kill adds
		 	// one to max_index_combo and shows the badge at the cursor.
		 	if(combo.numCombo >= 3){
				combo_go.transform.localScale = new Vector2(1,1);	
				max_combo.max_index_combo ++ ; 
				show_num_combo.numCombo = max_combo.max_index_combo;
				if(max_combo.max_index_combo >=  max_combo.combo_max){max_combo.combo_max = max_combo.max_index_combo;}
				combo_go.transform.position = new Vector2(transform.position.x, transform.position.y);
				combo_go.transform.FindChild("num_combo").GetComponent<show_num_combo>().check();
			}
			Invoke("disable_combo",0.5f);
	 		// Points are 3 for zom, 4 for zom_xanh and 5 for pink or yellow; any other name adds
	 		// nothing. A zom then a pink kill adds 8.
	 		switch(zombie.name){
				case "zom":
					show_score.score +=3;
					break;

				case "zom_pink":
					show_score.score +=5;
					break;

				case "zom_yellow":
					show_score.score +=5;
					break;

				case "zom_xanh":
					show_score.score +=4;
					break;

				default:
					break;
			}		
			numKill++;
			check_finall();

			// Equality makes the level end once, at the exact kill that reaches the scene total.
			if(numKill == config.numZom_scene)
			{	
				show_end_level();
			}
			GameObject.Find("score").GetComponent<show_score>().check();
			GameObject.Find("go_score").GetComponent<show_score>().check();
			GameObject.Find("score_complete").GetComponent<show_score>().check();
			zombie.GetComponent<enemyMovement>().checkRun = true;
	}

	/// <summary>
	/// Ends the level once every zombie is gone: the failed panel under config's score, else the
	/// stars, the save and the complete panel. die calls it too, for the zombies that did not fall
	/// to the blade.
	/// </summary>
	public void show_end_level()
	{
		// Gameplay stops first: the main scripts are destroyed, line drawing is turned off, vl is
		// hidden and the music is muted.
		GameObject mainscript = GameObject.Find("MainScripts");
		Destroy(mainscript);
		GameObject maincamera = GameObject.Find("Main Camera");
		maincamera.GetComponent<DrawLine>().enabled = false;
		vl.transform.localScale = new Vector2(0,0);
		sounds_bgm_off();
		GameObject effect_pow = GameObject.Find("effect_pow");
		Destroy(effect_pow);
		if(save_status.click_replay){save_values_scene = save_name_scene.name_lv;}
		else{save_values_scene = write_Load.step;}
		// Each counted death costs a star. For example, one death gives 2 stars.
		star_end_game = 3 - die.numDie;
		// Best stars per passed level are kept; a new value replaces the stored one only when
		// higher.
		if(show_score.score >= config_go.GetComponent<config>().score)
		{
			if(write_Load.arr_star[save_values_scene-1] != null && write_Load.arr_star[save_values_scene-1] != string.Empty)
			{if(star_end_game > int.Parse(write_Load.arr_star[save_values_scene-1]))
			{write_Load.arr_star[save_values_scene-1] = star_end_game.ToString();}}
			else{write_Load.arr_star[save_values_scene-1] = star_end_game.ToString();}
		}
		// The stars are joined into one comma string whether or not the level passed. A null or
		// empty entry leaves an empty field, as in "3,2,".
		str_star = write_Load.arr_star[0];
		for(int i=1;i<write_Load.arr_star.Length;i++){str_star = str_star + "," + write_Load.arr_star[i];}

		if(show_score.score >= config_go.GetComponent<config>().score)
		{
			// A stored score is replaced only by a strictly higher one, and an empty slot is
			// always filled.
			if(write_Load.arr_score[save_values_scene-1] != null && write_Load.arr_score[save_values_scene-1] != string.Empty)
			{if(show_score.score > int.Parse(write_Load.arr_score[save_values_scene-1]))
			{write_Load.arr_score[save_values_scene-1] = show_score.score.ToString();}}
			else{write_Load.arr_score[save_values_scene-1] = show_score.score.ToString();}
			str_score = write_Load.arr_score[0];
			for(int i=1;i<write_Load.arr_score.Length;i++){str_score = str_score + "," + write_Load.arr_score[i];}
			// step advances only outside replay, but name_lv always advances.
			if(!save_status.click_replay){write_Load.step ++;}
			save_name_scene.name_lv ++;
			// A pass adds the best combo plus 3 to the points. A combo_max of 5 adds 8.
			pointt.filePoint = pointt.filePoint + max_combo.combo_max + 3;
			Invoke("delay_complete",2f);
			Invoke("delay_star",4f +0.3f);
			// The save file is written at once, before the delayed panels appear.
			write_end_game.GetComponent<write_end_game>().write_file(write_Load.step,str_star,str_score,
				show_meat.index_meat.ToString(),show_power.index_power.ToString(),show_bomb.index_bomb.ToString(),pointt.filePoint.ToString());

		}
		else{
			// Below the config score the level fails: the enemies are hidden and the failed panel
			// slides in. Nothing is saved.
			GameObject Enemy_zombie = GameObject.Find("Enemy_zombie");
			Enemy_zombie.transform.localScale = new Vector2(0, 0);
			iTween.MoveTo(bg_failed,new Vector2(0,-0.5f),1.5f);
			GameObject lv_failed = GameObject.Find("lv_failed");
			if(!mute_music.clickSounds){lv_failed.GetComponent<AudioSource>().Play();}	
			else{lv_failed.GetComponent<AudioSource>().Pause();}
		}
		// Called on both branches, after the pass or fail handling.
		config_go.GetComponent<config>().disable_end_game();
	}

	void sounds_bgm_off(){	
		// The music index wraps by 6, so scene index 8 turns off child bgm_2. Music_bg must have
		// children bgm_0 to bgm_5.
		int index_bgm =  config_go.GetComponent<config>().index_scene_config%6;
		GameObject bgm = GameObject.Find("Music_bg").transform.FindChild("bgm_"+index_bgm).gameObject;
		bgm.GetComponent<AudioSource>().enabled = false;
	}

 }
