/*
 * Sets up and runs one level's zombie spawning, scaled by the level number chosen in Awake. Start
 * builds the tuning (spawn interval, speed, wave count, thresholds), places the map and, from
 * level 6 up, starts spawning; levels 1 to 5 wait in Update for their intro card to be clicked.
 * Spawning is a self-repeating chain: config_game picks a prefab and spawn point,
 * check_gioi_han_tung_dot decides whether to schedule a spawn, and each spawn coroutine calls
 * config_game again. The running count num_zom_sinh_ra is compared with cumulative thresholds in
 * the static arrays to switch between normal segments and faster wave segments, with warnings
 * shown in between.
 */
using UnityEngine;
using System.Collections;

public class config : MonoBehaviour {

	/// <summary>
	/// Cumulative spawn count at which each wave segment ends; the last filled entry equals
	/// numZom_start.
	/// </summary>
	public static int[] arr_index_zom_moi_lan_warning = new int[6];

	/// <summary>
	/// Cumulative spawn count at which each normal segment ends and its wave segment begins.
	/// </summary>
	public static int[] arr_index_luot_di = new int[6];

	/// <summary>
	/// Index of the current wave into both threshold arrays.
	/// </summary>
	public static int index_warning_next = 0;


	public int total_num_final ;

	private GameObject show_starrrr;

	public int num_zom_lv ;

	public static int numZom_scene ;

	public static int numZom_start;

	public int numZom_scroll;

	public GameObject[] arr_total_prefabs;

	public GameObject[] arr_map;

	public GameObject[] arr_introduce;
	
	public float time_Instantiate ;

	private GameObject new_zom;

	private GameObject enemy_zombie;

	public int timeShowFinal;

	
	private GameObject warning;
	private GameObject dangerours;


	public int index_zom;

	public int index_pos;

	public int score;

	public int numZom_final;

	/// <summary>
	/// Spawned-enemy counter; "man" spawns are taken back out, so only zombies count toward the
	/// thresholds.
	/// </summary>
	public int num_zom_sinh_ra;

	public int index_scene_config;

	public bool start_warning;



	public float speddd = 2f;

	public float speddd_final = 2.5f;

	private  GameObject introduce;
	
	public  bool runGameIntroduce;

	public bool invoke_final;
	
	public bool runFinal;
	

	/// <summary>
	/// While true, spawn coroutines do nothing and skip calling config_game, which ends the spawn
	/// chain.
	/// </summary>
	public  bool checkSinhZoombie;

	public bool checkRunfinal;




	private GameObject it1;
	private GameObject it2;

	private GameObject it3;


	/// <summary>
	/// Levels come from save_name_scene.name_lv when replaying and from write_Load.step otherwise;
	/// every later tier choice reads index_scene_config.
	/// </summary>
	void Awake(){

		show_starrrr = GameObject.Find("show_starrrr");

		enemy_zombie = GameObject.Find("Enemy_zombie");

		introduce = GameObject.Find("introduce");

		warning = GameObject.Find("warning");
		dangerours = GameObject.Find("dangerours");

		if(save_status.click_replay){
			index_scene_config = save_name_scene.name_lv;
		}else{
			index_scene_config = write_Load.step;
		}

		it1 = GameObject.Find("it1");
		it2 = GameObject.Find("it2");
		it3 = GameObject.Find("it3");
	}

	/// <summary>
	/// config_total must run before show_map and enable_collider, because it fills the tuning, and
	/// above level 5 it has already started spawning through config_game.
	/// </summary>
	void Start () {
		config_total();
		show_map();
		if(index_scene_config > 5){
			enable_collider();
		}
	}
	
	/// <summary>
	/// Each tutorial level 1 to 5 starts spawning only once its own click_introduce flag is set;
	/// runGameIntroduce keeps the start from repeating on later frames.
	/// </summary>
	void Update () {

		if(click_introduce.click_normal && index_scene_config == 1 && !runGameIntroduce ){
			enable_collider();
			config_game();
			runGameIntroduce = true;
		}

		if(click_introduce.not_click_man && index_scene_config == 2 && !runGameIntroduce ){
			enable_collider();
			config_game();
			runGameIntroduce = true;
		}

		if(click_introduce.click_yellow && index_scene_config == 3 && !runGameIntroduce ){
			enable_collider();
			config_game();
			runGameIntroduce = true;
		}

		if(click_introduce.click_pink && index_scene_config == 4 && !runGameIntroduce ){
			enable_collider();
			config_game();
			runGameIntroduce = true;
		}

		if(click_introduce.click_xanh && index_scene_config == 5 && !runGameIntroduce ){
			enable_collider();
			config_game();
			runGameIntroduce = true;
		}

		check_show_warning();
	}


	/// <summary>
	/// Turns on the pause button and turns each item button (meat, power, bomb) on or off by
	/// whether its static count is above zero; a negative count matches neither branch and leaves
	/// the button and its check untouched.
	/// </summary>
	public void enable_collider(){
		GameObject btn_pause = GameObject.Find("btn_pause");
		GameObject info = GameObject.Find("info");
		btn_pause.GetComponent<Collider2D>().enabled = true;



		if(show_meat.index_meat > 0){
			info.transform.FindChild("meat").GetComponent<Collider2D>().enabled = true;

			it1.GetComponent<show_meat>().check();
		}else if(show_meat.index_meat == 0){
			info.transform.FindChild("meat").GetComponent<Collider2D>().enabled = false;

			it1.GetComponent<show_meat>().check();
		}
		if(show_power.index_power > 0){
			info.transform.FindChild("power").GetComponent<Collider2D>().enabled = true;

			it2.GetComponent<show_power>().check();
		}else if(show_power.index_power == 0){
			info.transform.FindChild("power").GetComponent<Collider2D>().enabled = false;

			it2.GetComponent<show_power>().check();
		}
		if(show_bomb.index_bomb > 0){
			info.transform.FindChild("bomb").GetComponent<Collider2D>().enabled = true;


			it3.GetComponent<show_bomb>().check();
		}else if(show_bomb.index_bomb == 0){
			info.transform.FindChild("bomb").GetComponent<Collider2D>().enabled = false;

			it3.GetComponent<show_bomb>().check();
		}
	}




	private void show_map(){
		GameObject bg_force = GameObject.Find("bg_force");

		// Levels cycle through six maps, so arr_map needs at least six entries; for example level
		// 10 gives 10 % 6 = 4, which uses the other position and scale.
		int temp_index = index_scene_config % 6;
	
		Vector3 pos;
		if(temp_index != 4){
			pos = new Vector3(0.13f, 1.2f, 2.4f);
		}else{
			pos = new Vector3(-1.7f, -0.06f , 2.44f);
		}
		GameObject map = Instantiate(arr_map[temp_index].gameObject, pos, Quaternion.identity) as GameObject;

		if(temp_index != 4){
			map.transform.localScale = new Vector3(-2.2f, 1.7f, -1.4f);
		}else{
			map.transform.localScale = new Vector3(-2.52f, 1.87f, -1.12f);
		}

		map.transform.Rotate( new Vector3(270f, 0, 0) );


		GameObject fruit = GameObject.Find("fruit");

		GameObject camera_main = GameObject.Find("Main Camera");

		// The fruit's first child and the camera's DrawLine are enabled for every level above 5,
		// and for levels 1 to 5 only once that level's intro card has been clicked.
		if(index_scene_config > 5){

			fruit.transform.GetChild(0).gameObject.SetActive(true);
			
			camera_main.GetComponent<DrawLine>().enabled = true;
			
		}else{
			if(index_scene_config == 1 && click_introduce.click_normal){
				fruit.transform.GetChild(0).gameObject.SetActive(true);
				
				camera_main.GetComponent<DrawLine>().enabled = true;
				
			}
			if(index_scene_config == 2 && click_introduce.not_click_man){
				
				fruit.transform.GetChild(0).gameObject.SetActive(true);
				
				camera_main.GetComponent<DrawLine>().enabled = true;
				
			}
			
			
			if(index_scene_config == 3 && click_introduce.click_yellow){
				
				fruit.transform.GetChild(0).gameObject.SetActive(true);
				
				camera_main.GetComponent<DrawLine>().enabled = true;
				
			}
			
			
			if(index_scene_config == 4 && click_introduce.click_pink){
				
				fruit.transform.GetChild(0).gameObject.SetActive(true);
				
				camera_main.GetComponent<DrawLine>().enabled = true;
				
			}
			
			
			if(index_scene_config == 5 && click_introduce.click_xanh){
				
				fruit.transform.GetChild(0).gameObject.SetActive(true);
				
				camera_main.GetComponent<DrawLine>().enabled = true;
				
			}
		}
	}

	
	


	/// <summary>
	/// Shows the intro card for levels 1 to 5 unless it was already clicked; the arr_introduce
	/// index does not follow the level order (level 2 uses slot 4, level 4 uses slot 1).
	/// </summary>
	private void show_introduce(){
		switch(index_scene_config){
		case 1:
			if(!click_introduce.click_normal){
				GameObject card = Instantiate(arr_introduce[0].gameObject, Vector3.zero, Quaternion.identity) as GameObject;
				
				card.name = "kill_zombie_normal";
				
			}
			break;
		
		case 2:
			if(!click_introduce.not_click_man){
				GameObject card = Instantiate(arr_introduce[4].gameObject, Vector3.zero, Quaternion.identity) as GameObject;
				
				card.name = "not_kill_man";
				
			}
			break;
			
		case 3:
			if(!click_introduce.click_yellow){
				GameObject card = Instantiate(arr_introduce[3].gameObject, Vector3.zero, Quaternion.identity) as GameObject;
				
				card.name = "kill_zombie_yellow";
				
			}
			break;
			
		case 4:
			if(!click_introduce.click_pink){
				GameObject card = Instantiate(arr_introduce[1].gameObject, Vector3.zero, Quaternion.identity) as GameObject;
				
				card.name = "kill_zombie_pink";
				
			}
			break;
			
		case 5:
			if(!click_introduce.click_xanh){
				GameObject card = Instantiate(arr_introduce[2].gameObject, Vector3.zero, Quaternion.identity) as GameObject;
				
				card.name = "kill_zombie_xanh";
				
			}
			break;
		default:
			break;
		}
	}


	public static int num_trung_gian = 0;
	public int numTurn = 0 ;
	

	/// <summary>
	/// arr_index_luot_di and arr_index_zom_moi_lan_warning hold five waves and one empty slot,
	/// which is read once index_warning_next has moved past the last wave. numTurn must stay
	/// between 1 and 5; a value of 0 would divide by zero on the first division.
	/// </summary>
	private void fix_total_num_final(){
		num_trung_gian = numZom_start;
		for(int i = 0; i < numTurn; i++){
			// Random.Range with int arguments excludes the max, so this adds a value from 1 to
			// numTurn-1, or exactly 1 when numTurn is 1.
			arr_index_zom_moi_lan_warning[i] = num_trung_gian/(numTurn*2) + Random.Range(1,numTurn);
			num_trung_gian -= arr_index_zom_moi_lan_warning[i];
		}

		// The last wave also takes what is left of num_trung_gian, so the last threshold below is
		// numZom_start. With 43 and one turn it is 21 - 0 = 21.
		arr_index_luot_di[numTurn-1] = num_trung_gian - (numTurn-1)*(num_trung_gian/numTurn);
		for(int j = 0; j < numTurn -1; j++){
			arr_index_luot_di[j] = num_trung_gian/numTurn;
		}


		// Order matters here: arr_index_zom_moi_lan_warning[i-1] is already cumulative when it is
		// added, so every threshold builds on the one before. With 76 enemies and two turns: waves
		// 20 and 15, rest 41, segments 20 and 21, giving thresholds 20/40 and 61/76.
		for(int i = 0; i < numTurn; i++){
			if(i > 0){
				arr_index_luot_di[i] += arr_index_zom_moi_lan_warning[i-1];
			}
			arr_index_zom_moi_lan_warning[i] += arr_index_luot_di[i];	
		}

		for(int i = 0; i < numTurn; i++){
			Debug.Log("luot di:" + arr_index_luot_di[i]);
			Debug.Log("zom warning: "+ arr_index_zom_moi_lan_warning[i]);
		}
	}

	private void config_similar(){
		numZom_scene = num_zom_lv;
		
		numZom_start = num_zom_lv;
		
		numZom_scroll = num_zom_lv;
		
		// For example 43 enemies give 43 * 3 * 0.7 = 90.3, truncated to 90.
		score =(int)( num_zom_lv * 3 * 0.7f);

	}

	void config_total(){

		show_introduce();

		// Enemy count rises by 3 per level, so level 1 gives 43 and level 12 gives 76.
		num_zom_lv = 40 + index_scene_config*3;
		// Bands use <= on their lower half and < on the next band, so level 20 falls into the 20
		// to 25 tier with three turns, not into the second band.
		if(index_scene_config <=10){
			if(index_scene_config <=5){
				time_Instantiate = 3f;
				speddd = 2.2f;
				numTurn = 1;
			}else{
				time_Instantiate = 2.8f;
				speddd = 2.35f;
				numTurn = 1;
			}
		}else if(index_scene_config < 20){
			if(index_scene_config <=15){
				time_Instantiate = 2.6f;
				speddd = 2.5f;
				numTurn = 2;
				
			}else{
				time_Instantiate = 2.4f;
				speddd = 2.65f;
				numTurn = 2;
			}
		}else if(index_scene_config < 30){
			if(index_scene_config <=25){
				time_Instantiate = 2.2f;
				speddd = 2.8f;
				numTurn = 3;
				
			}else{
				time_Instantiate = 2f;
				speddd = 2.95f;
				numTurn = 3;
			}
		}else if(index_scene_config < 40){
			if(index_scene_config <=35){
				time_Instantiate = 1.8f;
				speddd = 3.2f;
				numTurn = 4;
				
			}else{
				time_Instantiate = 1.6f;
				speddd = 3.35f;
				numTurn = 4;
			}
		}else if(index_scene_config < 50){
			if(index_scene_config <=45){
				time_Instantiate = 1.4f;
				speddd = 3.5f;
				numTurn = 5;
				
			}else{
				time_Instantiate = 1.4f;
				speddd = 3.5f;
				numTurn = 5;
			}
		}else if(index_scene_config < 60){
			if(index_scene_config <=55){
				time_Instantiate = 1.4f;
				speddd = 3.5f;
				numTurn = 5;
				
			}else{
				time_Instantiate = 1.2f;
				speddd = 3.5f;
				numTurn = 5;
			}
		}else{
			time_Instantiate = 1.2f;
			speddd = 3.5f;
			numTurn = 5;
		}

		config_similar();

		num_trung_gian = numZom_start - numZom_final;

		// Enemies spawned inside a wave segment move half a unit faster than normal ones.
		speddd_final = speddd + 0.5f;

		fix_total_num_final();
		if(index_scene_config > 5){
			config_game();
		}

	}


	/// <summary>
	/// check_final.checkFinal is raised outside this class; it is cleared here so the warning
	/// coroutine starts once per raise, and invoke_final lets the delayed delay_final be scheduled
	/// only once.
	/// </summary>
	public void check_show_warning(){
		if(check_final.checkFinal){
			
			StartCoroutine(delay_warning(time_Instantiate));
			
			if(!invoke_final){
				Invoke("delay_final", time_Instantiate + 3);
				checkRunfinal = true;
				invoke_final = true;
			}
			
			
			check_final.checkFinal = false;
		}
	}


	/// <summary>
	/// Int Random.Range excludes the max, so level 1 picks prefab 1 to 5, level 2 adds 6 ("man"),
	/// and each later tutorial level adds one more kind; levels above 5 pick from all nine.
	/// index_pos 1 to 5 selects a spawn object named pos_1 to pos_5.
	/// </summary>
	public void config_game(){
		switch(index_scene_config){
		case 1:
			index_zom = 1 + Random.Range(0,5);
			break;
		case 2:
			index_zom = 1 + Random.Range(0,6);
			break;
		case 3:
			index_zom = 1 + Random.Range(0,7);
			break;
		case 4:
			index_zom = 1 + Random.Range(0,8);
			break;
		case 5:
			index_zom = 1 + Random.Range(0,9);
			break;
		default:
			index_zom = 1 + Random.Range(0,9);
			break;
		}
		

		index_pos = 1 + Random.Range(0,5);

		check_gioi_han_tung_dot();
	}

	/// <summary>
	/// In a normal segment a spawn is scheduled and the wave effect hidden. Inside a wave segment a
	/// fast spawn is scheduled only while checkRunfinal is set, so otherwise the chain pauses until
	/// check_show_warning resumes it. At the wave's end the wave index advances and normal spawning
	/// resumes after one interval.
	/// </summary>
	void check_gioi_han_tung_dot(){

		// index_warning_next is static and not reset anywhere, so it carries over between
		// loads of this scene. Once it reaches numTurn, it points past the last filled slot.
		if(num_zom_sinh_ra < arr_index_luot_di[index_warning_next]){
			StartCoroutine(delayInstantiate(time_Instantiate));
			
			GameObject next_warning = GameObject.Find("effff_pow").transform.GetChild(0).gameObject;
			next_warning.SetActive(false);
		}else if(num_zom_sinh_ra < arr_index_zom_moi_lan_warning[index_warning_next]){
			if(checkRunfinal){
				delay_final();
			}
		}else if(num_zom_sinh_ra == arr_index_zom_moi_lan_warning[index_warning_next]){
			
			index_warning_next ++;
			checkRunfinal = false;
			Invoke ("delay_dot_222", time_Instantiate);

		}

	}

	/// <summary>
	/// Restarts the normal chain after a wave ends, unless all numZom_start enemies have been
	/// spawned.
	/// </summary>
	private void delay_dot_222(){
		if(num_zom_sinh_ra < numZom_start){
			StartCoroutine(delayInstantiate(time_Instantiate));
		}
	}



	



	/// <summary>
	/// Wave spawns use half the normal interval, e.g. 3 s becomes 1.5 s.
	/// </summary>
	private void delay_final(){
		if(num_zom_sinh_ra < numZom_start){
			StartCoroutine(delayInstantiate_final(time_Instantiate/2.0f));
		}
		
	}






	
	/// <summary>
	/// Spawns the chosen prefab at the chosen point, applies speed, name, animation speed and
	/// movement mode, then calls config_game to schedule the next spawn. index_zom must be 1 to 9
	/// here, because it indexes arr_total_prefabs at index_zom-1.
	/// </summary>
	IEnumerator delayInstantiate(float time){
		yield return new WaitForSeconds(time);
		if(!checkSinhZoombie){
			num_zom_sinh_ra ++;
			
			Debug.Log("sinh_ra: " + num_zom_sinh_ra);
			
			
			var name_pos = "pos_" + index_pos;
			
			
			GameObject pos = GameObject.Find(name_pos);
			
			
			new_zom = Instantiate( arr_total_prefabs[index_zom-1].gameObject, new Vector2(pos.transform.position.x, pos.transform.position.y), Quaternion.identity) as GameObject;
		
			new_zom.GetComponent<enemyMovement>().speed = speddd;
			new_zom.transform.parent = enemy_zombie.transform;



			// The object names set here set apart plain zombies, the "man" and the coloured
			// zombies; a "man" is uncounted again below.
			if(index_zom == 5 || index_zom == 1 ||  index_zom == 2||  index_zom == 3||  index_zom == 4){
				new_zom.name = "zom";
			}
			
			if(index_zom == 6){
				new_zom.name = "man";
				num_zom_sinh_ra --;
			}
			if(index_zom == 7){
				new_zom.name = "zom_yellow";
			}
			if(index_zom == 8){
				new_zom.name = "zom_pink";
			}
			if(index_zom == 9){
				new_zom.name = "zom_xanh";
			}
			
			
			config_speed_animation();
			
			// Levels 1 to 5 keep the prefab's own movement flags; levels 6 to 10 use the three-way
			// pick and higher levels the two-way pick.
			if(index_scene_config <= 10){
				if(index_scene_config > 5){
					fix_huong_di_0_3(new_zom);
				}
			}else{
				fix_huong_di_0_2(new_zom);
			}
			
			// Both picks are cleared before config_game chooses new ones for the next spawn.
			index_pos = 0;
			index_zom = 0;
			
			config_game();
			
		}
	}

	/// <summary>
	/// Same as delayInstantiate except that it uses speddd_final; it also ends by calling
	/// config_game, so the chain continues through check_gioi_han_tung_dot.
	/// </summary>
	IEnumerator delayInstantiate_final(float time){
		yield return new WaitForSeconds(time);
		if(!checkSinhZoombie){
			num_zom_sinh_ra ++;
			
			Debug.Log("sinh_ra: " + num_zom_sinh_ra);
			
			
			var name_pos = "pos_" + index_pos;
			
			
			GameObject pos = GameObject.Find(name_pos);


			new_zom = Instantiate( arr_total_prefabs[index_zom-1].gameObject, new Vector2(pos.transform.position.x, pos.transform.position.y), Quaternion.identity) as GameObject;

			new_zom.GetComponent<enemyMovement>().speed = speddd_final;
			new_zom.transform.parent = enemy_zombie.transform;
			
			
			if(index_zom == 5 || index_zom == 1 ||  index_zom == 2||  index_zom == 3||  index_zom == 4){
				new_zom.name = "zom";
			}
			
			if(index_zom == 6){
				new_zom.name = "man";
				num_zom_sinh_ra --;
			}
			if(index_zom == 7){
				new_zom.name = "zom_yellow";
			}
			if(index_zom == 8){
				new_zom.name = "zom_pink";
			}
			if(index_zom == 9){
				new_zom.name = "zom_xanh";
			}
			
			
			config_speed_animation();
			
			if(index_scene_config <= 10){
				if(index_scene_config > 5){
					fix_huong_di_0_3(new_zom);
				}
			}else{
				fix_huong_di_0_2(new_zom);
			}
			
			index_pos = 0;
			index_zom = 0;
			
			config_game();
			
		}
	}
	
	/// <summary>
	/// Runs one second after a warning is shown; it hides the same object that delay_warning
	/// showed, chosen by the same comparison of index_warning_next with numTurn - 1.
	/// </summary>
	private void disable_wawe(){
		GameObject final_wawe = GameObject.Find("final_wawe");
		final_wawe.GetComponent<AudioSource>().enabled = false;

		if(index_warning_next < numTurn -1){
			dangerours.transform.GetChild(0).gameObject.SetActive(false);
		}
		
		if(index_warning_next == numTurn - 1){
			warning.transform.GetChild(0).gameObject.SetActive(false);
		}


	}

	/// <summary>
	/// Shows "dangerours" before every wave except the last and "warning" before the last one,
	/// plays the wave sound unless sounds are muted, and shows the effff_pow effect. start_warning
	/// stops a second run from showing it again.
	/// </summary>
	IEnumerator delay_warning(float time){
		yield return new WaitForSeconds(time);
		
		if(!start_warning){

			if(index_warning_next < numTurn - 1){
				dangerours.transform.GetChild(0).gameObject.SetActive(true);
			}
			
			if(index_warning_next == numTurn - 1){
				warning.transform.GetChild(0).gameObject.SetActive(true);
			}

			GameObject final_wawe = GameObject.Find("final_wawe");

			if(!mute_music.clickSounds){
				final_wawe.GetComponent<AudioSource>().Play();
			}else{
				final_wawe.GetComponent<AudioSource>().Pause();
			}


			GameObject effect_pow = GameObject.Find("effff_pow").transform.GetChild(0).gameObject;
			
			effect_pow.SetActive(true);
			
			Invoke("disable_wawe", 1f);
			
			start_warning = true;
		}
		
	}






	/// <summary>
	/// Cases 0 and 2 set the same flags, so about two spawns in three get checkDiNghieng and one in
	/// three gets checkRun.
	/// </summary>
	private void fix_huong_di_0_3(GameObject zombie){
		int a = Random.Range(0,3);
		
		switch(a){
		case 0:
			zombie.GetComponent<enemyMovement>().checkRun = false;
			zombie.GetComponent<enemyMovement>().checkMeat = true;
			zombie.GetComponent<enemyMovement>().checkDown = true;
			zombie.GetComponent<enemyMovement>().checkDiNghieng = true;
			break;
		case 1:
			zombie.GetComponent<enemyMovement>().checkRun = true;
			zombie.GetComponent<enemyMovement>().checkMeat = true;
			zombie.GetComponent<enemyMovement>().checkDown = true;
			zombie.GetComponent<enemyMovement>().checkDiNghieng = false;
			break;
		case 2:
			zombie.GetComponent<enemyMovement>().checkRun = false;
			zombie.GetComponent<enemyMovement>().checkMeat = true;
			zombie.GetComponent<enemyMovement>().checkDown = true;
			zombie.GetComponent<enemyMovement>().checkDiNghieng = true;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Even split between the checkDiNghieng set and the checkRun set.
	/// </summary>
	private void fix_huong_di_0_2(GameObject zombie){
		int a = Random.Range(0,2);
		
		switch(a){
		case 0:
			zombie.GetComponent<enemyMovement>().checkRun = false;
			zombie.GetComponent<enemyMovement>().checkMeat = true;
			zombie.GetComponent<enemyMovement>().checkDown = true;
			zombie.GetComponent<enemyMovement>().checkDiNghieng = true;
			break;
		case 1:
			zombie.GetComponent<enemyMovement>().checkRun = true;
			zombie.GetComponent<enemyMovement>().checkMeat = true;
			zombie.GetComponent<enemyMovement>().checkDown = true;
			zombie.GetComponent<enemyMovement>().checkDiNghieng = false;
			break;
		default:
			break;
		}
	}


	/// <summary>
	/// Animator speed goes up by 0.15 per half-band, from 1.5 at levels 1 to 5 to 3.3 from level
	/// 60, using the same band edges as config_total.
	/// </summary>
	private void config_speed_animation(){
		if(index_scene_config <= 10){
			if(index_scene_config <=5){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 1.5f;
				
			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 1.65f;
				
			}

		}else if(index_scene_config < 20){
			if(index_scene_config <=15){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 1.8f;

			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 1.95f;
			}
		}else if(index_scene_config < 30){
			if(index_scene_config <=25){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.1f;

			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.25f;
			}
		}else if(index_scene_config < 40){
			if(index_scene_config <=35){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.4f;

			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.55f;
			}
		}else if(index_scene_config < 50){
			if(index_scene_config <=45){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.7f;

			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 2.85f;
			}
		}else if(index_scene_config < 60){
			if(index_scene_config <=55){
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 3f;

			}else{
				new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 3.15f;
			}
		}else{
			new_zom.transform.FindChild("zombie").GetComponent<Animator>().speed = 3.3f;

		}
	}





	/// <summary>
	/// Turns off the pause button and every child of info; each child is expected to have a
	/// Collider2D.
	/// </summary>
	public void disable_end_game(){
		GameObject btn_pause = GameObject.Find("btn_pause");
		GameObject info = GameObject.Find("info");

		btn_pause.GetComponent<Collider2D>().enabled = false;

		foreach(Transform child in info.transform){
			child.gameObject.GetComponent<Collider2D>().enabled = false;
		}
	}


}
