/*
 * Keeps the music and sound mute states in two static flags, so they carry over between scene
 * loads. Each state is shown by scaling the first child of btn_music or btn_sound to full size
 * when its flag is true and to zero when it is false. Start finds the scene objects, then OnLoad
 * applies the stored state: the current scene's music is paused or played, and while sounds are
 * muted each child source of Music_click is paused. OnMouseDown on btn_music or btn_sound flips
 * that flag and applies the same steps.
 */
using UnityEngine;

public class mute_music : MonoBehaviour {
	private GameObject btn_music;
	private GameObject btn_sound;
	private GameObject music_bg;
	private GameObject music_menu;
	private GameObject music_click;
	/// <summary>
	/// True means music is paused. A static bool starts false, so music plays on the first load.
	/// </summary>
	public static bool clickMusic;
	public static bool clickSounds = false;
	// Use this for initialization
	void Start () {
		music_bg = GameObject.Find("Music_bg");
		music_menu = GameObject.Find("Music_menu");
		music_click = GameObject.Find("Music_click");
		btn_music = GameObject.Find("btn_music");
		btn_sound = GameObject.Find("btn_sound");
		OnLoad();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnLoad(){
		// Music is paused only if it is playing, so a source that is already stopped is left
		// alone.
		if(clickMusic == true){
			btn_music.transform.GetChild(0).transform.localScale = new Vector2(1,1);
			if(Application.loadedLevelName == "menu" || Application.loadedLevelName == "select_lv"){
				if(music_menu.GetComponent<AudioSource>().isPlaying == true){
					music_menu.GetComponent<AudioSource>().Pause();
				}
			}
			if(Application.loadedLevelName == "main"){
				int config = GameObject.Find("config").GetComponent<config>().index_scene_config;
				// The main scene picks its track from the config index modulo 6; for example,
				// index 8 selects bgm_2.
				int num = config%6;
				GameObject music_main = GameObject.Find("bgm_"+num);
				if(music_main.GetComponent<AudioSource>().isPlaying == true){
					music_main.GetComponent<AudioSource>().Pause();
				}
			}
		}else{
			btn_music.transform.GetChild(0).transform.localScale = new Vector2(0,0);
			// When music is on, menu music starts only in the "menu" scene, not in "select_lv". In
			// "main", the track's source is enabled before Play is called.
			if(Application.loadedLevelName == "menu"){
				music_menu.GetComponent<AudioSource>().Play();
			}
			if(Application.loadedLevelName == "main"){
				int config = GameObject.Find("config").GetComponent<config>().index_scene_config;
				int num = config%6;
				GameObject music_main = GameObject.Find("bgm_"+num);
				music_main.GetComponent<AudioSource>().enabled = true;
				music_main.GetComponent<AudioSource>().Play();
			}
		}
		if(clickSounds == true){
			btn_sound.transform.GetChild(0).transform.localScale = new Vector2(1,1);
			// Only the direct children of Music_click are paused. enemyMovement reads clickSounds
			// itself before playing its own sounds.
			foreach(Transform child in music_click.transform)
			{
				child.gameObject.GetComponent<AudioSource>().Pause();
			}
		}else{
			btn_sound.transform.GetChild(0).transform.localScale = new Vector2(0,0);
		}
	}
	void OnMouseDown(){
		if(this.name == "btn_music"){
			// The flag flips before the branch, so the branch applies the new state, and each
			// click toggles it.
			clickMusic = !clickMusic;
			if(clickMusic == true){
				this.gameObject.transform.GetChild(0).transform.localScale = new Vector2(1,1);
				if(Application.loadedLevelName == "menu" || Application.loadedLevelName == "select_lv"){
					if(music_menu.GetComponent<AudioSource>().isPlaying == true){
						music_menu.GetComponent<AudioSource>().Pause();
					}
				}
				if(Application.loadedLevelName == "main"){
					int config = GameObject.Find("config").GetComponent<config>().index_scene_config;
					int num = config%6;
					GameObject music_main = GameObject.Find("bgm_"+num);
					if(music_main.GetComponent<AudioSource>().isPlaying == true){
						music_main.GetComponent<AudioSource>().Pause();
					}
				}
			}else{
				this.gameObject.transform.GetChild(0).transform.localScale = new Vector2(0,0);
				if(Application.loadedLevelName == "menu"){
					music_menu.GetComponent<AudioSource>().Play();
				}
				if(Application.loadedLevelName == "main"){
					int config = GameObject.Find("config").GetComponent<config>().index_scene_config;
					int num = config%6;
					GameObject music_main = GameObject.Find("bgm_"+num);
					music_main.GetComponent<AudioSource>().enabled = true;
					music_main.GetComponent<AudioSource>().Play();
				}
			}
		}
		if(this.name == "btn_sound"){
			// Muting sounds pauses the click sources, but unmuting does not restart them.
			clickSounds = !clickSounds;
			if(clickSounds == true){
				this.gameObject.transform.GetChild(0).transform.localScale = new Vector2(1,1);
				foreach(Transform child in music_click.transform)
				{
					child.gameObject.GetComponent<AudioSource>().Pause();
				}
			}else{
				this.gameObject.transform.GetChild(0).transform.localScale = new Vector2(0,0);
			}
		}
	}
}
