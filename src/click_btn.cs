using UnityEngine;

public class click_btn : MonoBehaviour {
	private GameObject btn_click;

	// Use this for initialization
	void Start () {
		btn_click=GameObject.Find("btn_click");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// The flag being true means click sounds are off, so the click is paused instead of
		// played.
		if (!mute_music.clickSounds) {
			btn_click.GetComponent<AudioSource> ().Play ();
		} else {
			btn_click.GetComponent<AudioSource> ().Pause ();
		}
	}
}
