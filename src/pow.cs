using UnityEngine;
using System.Collections;
/// <summary>
/// Handles a hit on a zombie: counts it, shows a pow sprite, plays a death sound, awards score and
/// removes the zombie after the effect.
/// </summary>
public class pow : MonoBehaviour {

	public static int numZom = 0;

	GameObject config_go;
	public int save_index_sounds_die;
	public int index_pow_die;
	public int index_xyz =0;


	// Use this for initialization
	void Start () {
		config_go = GameObject.Find ("config");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// bien cau mat da kill
	public bool checkRunAnimation;
	void OnTriggerEnter2D(Collider2D coll){
	
		if (coll.gameObject.tag == "enemy") {
			// numZom is reset to 0 at the end of this same call, so it never holds more than 1
			// between hits.
			numZom = numZom + 1;

			GameObject go_die = GameObject.Find ("die");
			check_click_zom.numKill++;
				// When the hit count reaches the scene's zombie total, the die object decides
				// whether to show the failed screen.
				if (check_click_zom.numKill == config.numZom_scene) {
						go_die.GetComponent<die> ().check_show_failed ();
				}

			// check show wanring
			if (check_click_zom.numKill == config.arr_index_luot_di [config.index_warning_next]) {
				config_go.GetComponent<config> ().start_warning = false;
				config_go.GetComponent<config> ().invoke_final = false;
				check_final.checkFinal = true;
			}


			// disable thg zom; its collider goes now, so the blade or a bomb cannot count it again
			coll.gameObject.GetComponent<enemyMovement> ().speed = 0;
			coll.gameObject.GetComponent<Collider2D> ().enabled = false;

			index_pow (coll.gameObject);

			// Zero means no pow variant has been assigned yet; index_pow leaves it unset on
			// the first hit, so variant 1 is used then.
			if (coll.gameObject.GetComponent<Enemy> ().num_pow_enemy == 0) {
				coll.gameObject.GetComponent<Enemy> ().num_pow_enemy = 1;
			}
			// show pow
			GameObject pow_x	= coll.gameObject.transform.FindChild ("pow_xxx_" + coll.gameObject.GetComponent<Enemy>().num_pow_enemy).gameObject;
			pow_x.SetActive (true);
			// disable zom
			GameObject zom_x = coll.gameObject.transform.FindChild ("zombie").gameObject;
			zom_x.SetActive (false);
			// chay am thanh
			index_sounds_die ();
			GameObject sounds_die = GameObject.Find ("zombie_die_" + combo.num_sounds_die);
			if(mute_music.clickSounds==false){
				if (!sounds_die.GetComponent<AudioSource> ().isPlaying) {
					sounds_die.GetComponent<AudioSource> ().Play ();
				}
			}else{
				sounds_die.GetComponent<AudioSource> ().Pause ();
			}

			// Must start after the pow is shown; the coroutine swaps the pow back to the zombie
			// sprite after 0.5s.
			StartCoroutine (delay_pow (coll.gameObject,0.5f));
		}

	// Score runs for every trigger, not only for enemy tags, and is keyed on the exact object
	// name; other names add nothing.
	switch (coll.gameObject.name) {
		case "zom":
				show_score.score += 3;
				break;
		case "zom_pink":
				show_score.score += 5;
				break;
		case "zom_yellow":
				show_score.score += 5;
				break;
		case "zom_xanh":
				show_score.score += 4;
				break;
		}
	GameObject.Find ("score").GetComponent<show_score> ().check ();
	GameObject.Find ("go_score").GetComponent<show_score> ().check ();
		GameObject.Find ("score_complete").GetComponent<show_score> ().check ();

	numZom = 0;
	}
	// pow
	 IEnumerator  delay_pow(GameObject zombie,float time){
		yield return new WaitForSeconds (time);
		// disable
		GameObject pow_x = zombie.transform.FindChild ("pow_xxx_" + zombie.GetComponent<Enemy>().num_pow_enemy).gameObject;
		pow_x.SetActive (false);
		GameObject zom_x = zombie.transform.FindChild ("zombie").gameObject;
		zom_x.SetActive (true);

		if(checkRunAnimation==false){
			// The collider is off since the hit, so the same zombie is not counted again while it
			// plays its animation.
			zombie.GetComponent<Collider2D>().enabled = false;
			zombie.GetComponent<enemyMovement> ().enabled = false;

			// random ani

			int index = Random.Range (0, 2);
			switch (index) {
			case 0:
				zombie.transform.FindChild ("zombie").GetComponent<Animator> ().Play ("zom1_pow");
				break;
			case 1:
				zombie.transform.FindChild ("zombie").GetComponent<Animator> ().Play ("zom1_pow_2");
				break;
			}
			checkRunAnimation = true;
		}
		// Reset straight away, so every call still plays an animation; the flag only matters
		// inside one call.
		checkRunAnimation = false;
		// destory zom
		StartCoroutine(delay_disable_zom(zombie));
	}
	IEnumerator  delay_disable_zom(GameObject zombie){
		yield return new WaitForSeconds (1f);
		Destroy (zombie);
	}
	// index pow
	void index_pow(GameObject zombie){
		if (combo.num_pow == 0) {
			combo.num_pow = Random.Range (1, 4);
		} else {
			combo.num_pow = combo.num_pow + 1;
			if (combo.num_pow > 3) {
				combo.num_pow = 1;
			}
			zombie.GetComponent<Enemy> ().num_pow_enemy = combo.num_pow;
		}
	}

	/// <summary>
	/// Same cycle over 1..6 for the zombie_die_N sound objects; Random.Range upper bound is
	/// exclusive, so 1..6.
	/// </summary>
	void index_sounds_die(){
		if (combo.num_sounds_die == 0) {
			combo.num_sounds_die = Random.Range (1, 7);
		} else {

			combo.num_sounds_die = combo.num_sounds_die + 1;
			if (combo.num_sounds_die > 6) {
				combo.num_sounds_die = 1;
			}
		}
	}

}
