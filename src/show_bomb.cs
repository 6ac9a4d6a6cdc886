/*
 * Shows the bomb count, the static index_bomb, as one or two digit sprites. In the main scene a
 * second pair of digit objects mirrors the first. There the it33 instance also fades its parent to
 * half alpha and disables the parent's collider when the count is zero. check picks the digits,
 * sets visibility and position, draws them through showSprite and ends with check_coll; click_shop
 * calls it after a purchase.
 */
using UnityEngine;

public class show_bomb : MonoBehaviour {

	public static int index_bomb = 0;
	int num1, num2;
	GameObject num_point_1, num_point_2,num_point_1_1,num_point_2_2;
	public int index_scene_config;

	/// <summary>
	/// Awake runs before Start and reads the replay flag set by click_shop: a replay uses the
	/// chosen level, otherwise the saved step is used.
	/// </summary>
	void Awake(){
		if (save_status.click_replay == true) {
			index_scene_config = save_name_scene.name_lv;
		} else {
			index_scene_config = write_Load.step;
		}
	}

	// Use this for initialization
	void Start () {
		num_point_1 = GameObject.Find ("item3_1");
		num_point_2 = GameObject.Find ("item3_2");

		num_point_1_1 = GameObject.Find ("item3_1_b_1");
		num_point_2_2 = GameObject.Find ("item3_2_b_2");
		check ();
	}
    

	// Update is called once per frame
	void Update () 
	{
	}
	void check_coll(){
		if (Application.loadedLevelName.Equals ("main")) {
			if (this.name.Equals ("it33")) {
				// With zero stock the parent's collider is disabled so it cannot be tapped; any
				// positive count enables it again.
				if (index_bomb == 0) {
					this.transform.parent.transform.GetComponent<Collider2D>().enabled = false;
				} else if(index_bomb > 0) {
					this.transform.parent.transform.GetComponent<Collider2D>().enabled = true;
				}
			}
		}
	}
	// num
	public void check(){
        
		// goi cau mat ra
		if (Application.loadedLevelName.Equals ("main")) {
			if (index_bomb == 0 && (this.name.Equals ("it33"))) {
				iTween.FadeTo (this.transform.parent.gameObject, 0.5f, 0.1f);

				num1 = index_bomb;
				num2 = 0; 
				num_point_2.transform.localScale = new Vector2 (0f, 0f);
			} else if (index_bomb > 0 && (this.name.Equals ("it33"))) {
				// A stocked one is shown at full alpha again.
				iTween.FadeTo (this.transform.parent.gameObject, 1f, 0.1f);
			}
		}

		// For one digit, the tens object is hidden and the item is moved 0.3 to the right of its
		// parent's origin.
		if (index_bomb< 10) {
			num1 = index_bomb;
			num2 = 0; 
			num_point_2.transform.localScale = new Vector2 (0f, 0f);

			if (Application.loadedLevelName.Equals ("main")) {
				num_point_2_2.transform.localScale = new Vector2 (0f, 0f);
			}
			showSprite ();

			if (Application.loadedLevelName.Equals ("select_lv")) {
				this.transform.localPosition = new Vector2 (0.3f, 0f);
			} else {
				if (this.name.Equals ("it3")) {
						this.transform.localPosition = new Vector2 (0.3f, 0f);
				}
			}
		} else if (index_bomb < 100) {
			// For example, 36 gives 3 and 6; counts of 100 or more match neither branch, so only
			// check_coll runs.
			num1 = index_bomb / 10; 
			num2 = index_bomb % 10; 

			num_point_1.transform.localScale = new Vector2 (1f, 1f);
			num_point_2.transform.localScale = new Vector2 (1f, 1f);

			if (Application.loadedLevelName.Equals ("main")) {
				num_point_1_1.transform.localScale = new Vector2 (1f, 1f);
				num_point_2_2.transform.localScale = new Vector2 (1f, 1f);
			}
			showSprite ();
			if (Application.loadedLevelName.Equals ("select_lv")) {
				this.transform.localPosition = new Vector2 (0f, 0f);
			} else if(Application.loadedLevelName.Equals ("main")){
				if (this.name.Equals ("it3")) {
					this.transform.localPosition = new Vector2 (0f, 0f);
				}
				if (this.name.Equals ("it33")) {
					this.transform.localPosition = new Vector2 (0f, -0.2f);
				}
			}
		} 
		check_coll ();
	}

	public void showSprite(){
       
		// Sprites are picked by digit value, so n_2 must hold them in order from 0 to 9.
		Sprite[] sprite = Resources.LoadAll<Sprite>("n_2");
		num_point_1.GetComponent<SpriteRenderer>().sprite = sprite [num1];
		num_point_2.GetComponent<SpriteRenderer>().sprite = sprite [num2];

		if (Application.loadedLevelName.Equals ("main")) {
			num_point_1_1.GetComponent<SpriteRenderer> ().sprite = sprite [num1];
			num_point_2_2.GetComponent<SpriteRenderer> ().sprite = sprite [num2];
		}
	}
}
