/*
 * Fixes the level index in Awake, from save_name_scene.name_lv on replay or write_Load.step
 * otherwise; one second after Start, unless mute_music.clickMusic is set, it enables bgm_N's
 * AudioSource for that index.
 */
using UnityEngine;

public class sounds_bgm : MonoBehaviour {
	private GameObject bgm_0;
	private GameObject bgm_1;
	private GameObject bgm_2;
	private GameObject bgm_3;
	private GameObject bgm_4;
	private GameObject bgm_5;
	public int index_scene_config;
	public int chuych;
	void Awake()
	{
		if (save_status.click_replay) {
			index_scene_config=save_name_scene.name_lv;
		} else {
			index_scene_config=write_Load.step;
		}
	}
	// Use this for initialization
	void Start () {
		Invoke ("check",1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void check()
	{
		if (!mute_music.clickMusic) {
			// Index 7 picks bgm_1.
			chuych=index_scene_config%6;
			GameObject bgm=GameObject.Find("bgm_"+chuych);
			bgm.GetComponent<AudioSource>().enabled=true;
		}
	}
}
