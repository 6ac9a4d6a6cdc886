/*
 * Plays a star award: indexxxxx from 1 to 3 sets how many stars, and check schedules each star's
 * entrance one second apart from 0.75 seconds, then re-enables the btn_next collider one second
 * after the last. Each pos method sets a star to 0.8 scale, animates it in from off to the side at
 * four times size, plays its sound unless click sounds are muted, and starts a pulse loop.
 */
using UnityEngine;
using System.Collections;

public class test_star : MonoBehaviour {
	GameObject s_111, s_222, s_333;
	GameObject star_1, star_2, star_3;
	public int indexxxxx;
	public bool checkRun;
	void Start () {
		s_111 = GameObject.Find ("s_111");
		s_222 = GameObject.Find ("s_222");
		s_333 = GameObject.Find ("s_333");

		star_1 = GameObject.Find ("star_1");
		star_2 = GameObject.Find ("star_2");
		star_3 = GameObject.Find ("star_3");
		check ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void pos_1(){
		// Only the first star also switches off the check_click_zom collider.
		GameObject go = GameObject.Find ("check_click_zom");
		go.GetComponent<Collider2D> ().enabled = false;
		
		s_111.transform.localScale = new Vector2 (0.8f, 0.8f);
		iTween.MoveFrom (s_111, new Vector2 (-10, -1.2f), 0.6f);
		iTween.ScaleFrom (s_111, new Vector2 (4, 4), 1.3f);
		if (!mute_music.clickSounds) {
			star_1.GetComponent<AudioSource> ().Play ();
		} else {
			star_1.GetComponent<AudioSource> ().Pause ();
		}
		StartCoroutine (scale_pos (111, 1.5f));
	}
	/// <summary>
	/// Restarts itself, so every 1.5 seconds the star named from x (s_111, s_222 or s_333) is
	/// scaled back to 1 while this component runs.
	/// </summary>
	IEnumerator scale_pos (int x,float time) {
		yield return new WaitForSeconds(time);
		GameObject star=GameObject.Find ("s_"+x);
		iTween.ScaleTo (star, new Vector3 (1, 1, 1), 0.2f);
		StartCoroutine (scale_pos (x,1.5f));
	}
	void pos_2(){
		s_222.transform.localScale = new Vector2 (0.8f, 0.8f);
		iTween.MoveFrom (s_222, new Vector2 (0, -7), 0.6f);
		iTween.ScaleFrom (s_222, new Vector2 (4, 4), 1.3f);
		StartCoroutine (scale_pos (222, 1.5f));
		if (!mute_music.clickSounds) {
			star_2.GetComponent<AudioSource> ().Play ();
		} else {
			star_2.GetComponent<AudioSource> ().Pause ();
		}
	}
	void pos_3(){
		s_333.transform.localScale = new Vector2 (0.8f, 0.8f);
		iTween.MoveFrom (s_333, new Vector2 (11f, -1.2f), 0.6f);
		iTween.ScaleFrom (s_333, new Vector2 (4, 4), 1.3f);
		StartCoroutine (scale_pos (333, 1.5f));
		if (!mute_music.clickSounds) {
			star_3.GetComponent<AudioSource> ().Play ();
		} else {
			star_3.GetComponent<AudioSource> ().Pause ();
		}
	}
	void check(){
		switch(indexxxxx){
		case 1:
			Invoke("pos_1",0.75f);
			Invoke("enable_btn_next",0.75f);
			break;
		case 2:
			Invoke("pos_1",0.75f);
			Invoke("pos_2",1.75f);
			Invoke("enable_btn_next",2.75f);
			break;
		case 3:
			Invoke("pos_1",0.75f);
			Invoke("pos_2",1.75f);
			Invoke("pos_3",2.75f);
			Invoke("enable_btn_next",3.75f);
			break;
		// Any other value, including 0, schedules nothing, and btn_next is left as it was.
		default:
			break;
		}
	}
	void enable_btn_next(){
		GameObject go=GameObject.Find("btn_next");
		go.GetComponent<Collider2D>().enabled=true;
	}
}
