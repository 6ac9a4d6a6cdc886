using UnityEngine;

/// <summary>
/// On each tutorial card that config.show_introduce makes. A tap sets the flag named after the
/// card, turns on the fruit and the slash as config.show_map does for a tutorial already seen, and
/// removes the card; config.Update then starts the level.
/// </summary>
public class click_introduce : MonoBehaviour {
	public static bool click_normal;
	public static bool not_click_man;
	public static bool click_yellow;
	public static bool click_pink;
	public static bool click_xanh;

	void OnMouseDown(){
		switch(name){
		case "kill_zombie_normal":
			click_normal = true;
			break;
		case "not_kill_man":
			not_click_man = true;
			break;
		case "kill_zombie_yellow":
			click_yellow = true;
			break;
		case "kill_zombie_pink":
			click_pink = true;
			break;
		case "kill_zombie_xanh":
			click_xanh = true;
			break;
		default:
			break;
		}

		GameObject fruit = GameObject.Find("fruit");
		fruit.transform.GetChild(0).gameObject.SetActive(true);

		GameObject camera_main = GameObject.Find("Main Camera");
		camera_main.GetComponent<DrawLine>().enabled = true;

		Destroy(gameObject);
	}
}
