using UnityEngine;

/// <summary>
/// Shows "opopop" while at least one touch is on the screen, and hides it otherwise.
/// </summary>
public class OnTouchh : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(checkTouch() == true){
			GameObject touch = GameObject.Find("opopop");
			touch.transform.localScale = new Vector2(1,1);
		}else{
			GameObject touch = GameObject.Find("opopop");
			touch.transform.localScale = new Vector2(0,0);
		}
	}
	public bool checkTouch(){
		if(Input.touchCount > 0){
			return true;
		}else{
			return false;
		}
	}
}
