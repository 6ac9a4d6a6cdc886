using UnityEngine;

/// <summary>
/// The trigger at the end of the lanes. Each zombie that gets through counts a death (a star less
/// at the level's end) and also counts as gone, with the same checks pow makes, so the level
/// still ends.
/// </summary>
public class die : MonoBehaviour {
	public static int numDie;
	private GameObject config_go;

	void Start(){
		// numDie is static, so it starts again with each level.
		numDie = 0;
		config_go = GameObject.Find("config");
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.tag == "enemy"){
			numDie ++;
			check_click_zom.numKill ++;
			if(check_click_zom.numKill == config.numZom_scene){
				check_show_failed();
			}

			if(check_click_zom.numKill == config.arr_index_luot_di[config.index_warning_next]){
				config_go.GetComponent<config>().start_warning = false;
				config_go.GetComponent<config>().invoke_final = false;
				check_final.checkFinal = true;
			}
			Destroy(coll.gameObject);
		}
	}

	/// <summary>
	/// Called once the last zombie has gone to the laser, a bomb or this zone: the level ends as
	/// it does at the blade's last kill.
	/// </summary>
	public void check_show_failed(){
		GameObject.Find("check_click_zom").GetComponent<check_click_zom>().show_end_level();
	}
}
