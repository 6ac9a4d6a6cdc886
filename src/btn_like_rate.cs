using UnityEngine;

public class btn_like_rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// Each button is told apart by its object name.
		if (name == "btn_rate") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		}
		if (name == "btn_like") {
			Application.OpenURL("https://social.example/studio-page");
		}
	}
}
