/*
 * Moves the object each frame by speed times deltaTime, in directions chosen by four flags that
 * trigger contacts and delayBool set. Touching "bot" turns on upward movement and touching "top"
 * turns on downward movement. delayBool, keyed on status, returns the object to leftward or
 * diagonal movement. Touching "scroll" lowers a counter in config, calls checkScroll, and plays or
 * pauses the sound object picked by num_X.
 */
using UnityEngine;

public class enemyMovement : MonoBehaviour {
	public float speed;
	public bool checkRun;
	public bool checkMeat = true;
	public bool checkDown = true;
	public string status = string.Empty; 
	public bool checkDiNghieng = true;
	public int num_X;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Diagonal movement also sets checkRun to false, so the leftward step below runs in the
		// same frame as well.
		if(checkDiNghieng == false){
			transform.Translate(new Vector3(-0.3f,-0.3f,0)*speed*Time.deltaTime);
			checkRun = false;
		}
		
		if(checkRun == false){
			transform.Translate(Vector3.left*speed*Time.deltaTime);
		}
		
		if(checkMeat == false){
			transform.Translate(Vector3.up*speed*Time.deltaTime);
			// Upward movement sets checkRun to true, which stops the leftward step from the next
			// frame on.
			checkRun = true;
		}
		
		if(checkDown == false){
			transform.Translate(Vector3.down*speed*Time.deltaTime);
		}
	}
	public void delayBool(){
		if(status == "run"){
			checkMeat = true;
			checkRun = false;
			checkDown = true;
		}
		if(status == "nghieng"){
			checkMeat = true;
			checkDiNghieng = false;
			checkDown = true;

		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if ( coll.gameObject.tag == "bot"){
			checkMeat = false;
			checkDown = true;
		}
		if ( coll.gameObject.tag == "top"){
			checkMeat = true;
			checkDown = false;
		}
		if ( coll.gameObject.tag == "scroll"){
			GameObject config = GameObject.Find("config");
			config.GetComponent<config>().numZom_scroll--;
			GameObject scroll = GameObject.Find("leuleu");
			scroll.GetComponent<scrollll>().checkScroll();
			GameObject sound_bone = GameObject.Find("xh_zom_"+num_X);
			if(mute_music.clickSounds == false){
				if(this.name != "zom_yellow" && this.name != "zom_pink" && this.name != "zom_xanh"){
					if(sound_bone.GetComponent<AudioSource>().isPlaying == false)
						sound_bone.GetComponent<AudioSource>().Play();
				}else {
					sound_bone.GetComponent<AudioSource>().Play();
				}
			}else{
				sound_bone.GetComponent<AudioSource>().Pause();
			}
		}
	}

}
