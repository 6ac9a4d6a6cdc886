using UnityEngine;

/// <summary>
/// Level select pager with up to 5 pages of 20 levels, children "lv_1".."lv_5" of "level".
/// </summary>
public class remote_lv : MonoBehaviour {
	public static int currentPage;
	public int x=0;
	public bool checkRun;
	// Use this for initialization
	void Start () {
		load ();
		if (checkRun == false) {
			iTween.MoveTo (GameObject.Find ("bgg"), new Vector2 (0f, -0.7f), 1.5f);
			checkRun = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void load(){
		// Opens the page holding the current step, e.g. step 45 gives 44/20 = 2, so "lv_3" is
		// shown and currentPage is 3; step 20 stays on "lv_1".
		x = (write_Load.step - 1) / 20;

		x = x + 1;
		currentPage = x;

		GameObject go_le = GameObject.Find ("level");
		foreach (Transform ch in go_le.transform) {
			if (ch.gameObject.name == ("lv_" + x)) {
				ch.gameObject.transform.localScale = new Vector2 (1f, 1f);
			} else {
				ch.gameObject.transform.localScale = new Vector2 (0f, 0f);
			}
		}
	}

	void OnMouseDown(){
		if (this.name.Equals ("btn_next")) {
			currentPage++;
				if (currentPage == 6) {
					// max
					currentPage = 5;
				}
				show_page ();
		} else if (this.name.Equals ("btn_preview")) {
				currentPage--;
				if (currentPage == 0) {
					// min
					currentPage = 1;
				}
				show_page ();
			}
		}
	void show_page(){
		GameObject go_le = GameObject.Find ("level");
		foreach (Transform ch in go_le.transform) {
			if (ch.gameObject.name == ("lv_" + currentPage)) {
				ch.gameObject.transform.localScale = new Vector2 (1f, 1f);
			} else {
				ch.gameObject.transform.localScale = new Vector2 (0f, 0f);
			}
		}
	}
}
