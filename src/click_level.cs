/*
 * Tapping a level button stores the level number from the object's name in
 * save_name_scene.name_lv, hides the backdrop and opens the shop with its two halves sliding in
 * from above and below. The click sound plays unless clicks are muted.
 */
using UnityEngine;
using System.Text.RegularExpressions;
public class click_level : MonoBehaviour {


	GameObject btn_click;
	// Use this for initialization
	void Start () {
		btn_click = GameObject.Find ("btn_click");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Takes the first run of digits in the name, so "lv12" gives 12; a name without digits
		// makes int.Parse throw.
		string strNum = Regex.Match(this.name,@"\d+").Value;
		save_name_scene.name_lv = int.Parse (strNum);

		GameObject bg = GameObject.Find ("bgg");
		bg.transform.localScale = new Vector2 (0f, 0f);

		GameObject shop = GameObject.Find ("shop");
		shop.transform.localScale = new Vector2 (0.9f, 0.9f);
		shop.transform.position = new Vector2 (0f, 2.33f);


		GameObject shop_1 = GameObject.Find ("shop_1");
		GameObject shop_2= GameObject.Find ("shop_2");

		iTween.MoveFrom (shop_1, new Vector2 (0f, 7f),1.5f);
		iTween.MoveFrom (shop_2, new Vector2 (0f, -7f),1.5f);

		if (mute_music.clickSounds == false) {
			btn_click.GetComponent<AudioSource> ().Play ();
		} else {
			btn_click.GetComponent<AudioSource> ().Pause ();
		}
	}
}
