/*
 * Shows index_power as one or two digit sprites on the item2 objects, with a second digit pair
 * filled in the main scene. Start finds the digit objects and calls check. check fades the it22
 * parent, sets num1 and num2 and the layout, and calls showSprite. It then runs check_coll so the
 * parent can be clicked only when power is above zero. Nothing updates on its own, so check must
 * run again after index_power changes.
 */
using UnityEngine;

public class show_power : MonoBehaviour
{
	
	int num1, num2;
	GameObject num_point_1, num_point_2;
	GameObject num_point_1_1, num_point_2_2;
	/// <summary>
	/// Static, so all instances read one shared power count that persists across scenes.
	/// </summary>
	public static int index_power = 0;
	public int index_scene_config;
	void Awake ()
	{
		if (save_status.click_replay) {
				index_scene_config = save_name_scene.name_lv;
		} else {
				index_scene_config = write_Load.step;
		}
	}
	// Use this for initialization
	void Start ()
	{
		num_point_1 = GameObject.Find ("item2_1");
		num_point_2 = GameObject.Find ("item2_2");
		num_point_1_1 = GameObject.Find ("item2_1_p_1");
		num_point_2_2 = GameObject.Find ("item2_2_p_2");
		check ();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	void check_coll ()
	{
		if (Application.loadedLevelName == "main") {
				if (transform.name == "it22") {
						if (index_power == 0) {
								transform.parent.transform.GetComponent<Collider2D> ().enabled = false;
						} else if (index_power > 0) {
								transform.parent.transform.GetComponent<Collider2D> ().enabled = true;
						}
				}
		}
	}
	public void check ()
	{
		// At zero the parent item fades to half opacity over 0.1 seconds.
		if (Application.loadedLevelName == "main" && index_power == 0 && transform.name == "it22") {
				iTween.FadeTo (transform.parent.gameObject, 0.5f, 0.1f);
		} else if (Application.loadedLevelName == "main" && index_power > 0 && transform.name == "it22") {
				// Above zero it shows at full opacity again.
				iTween.FadeTo (transform.parent.gameObject, 1f, 0.1f);
		}
		// A single digit: num2 is unused and its objects are scaled to zero, and the counter is
		// placed at a scene-specific offset. Counts of 100 or more skip both branches.
		if (index_power < 10) {
				num1 = index_power;
				num2 = 0;
				num_point_2.transform.localScale = new Vector2 (0, 0);
				if (Application.loadedLevelName == "main") {
						num_point_2_2.transform.localScale = new Vector2 (0, 0);
				}
				showSprite ();
				if (Application.loadedLevelName == "select_lv") {
						transform.localPosition = new Vector2 (0.3f, -1.17f);
				} else if (Application.loadedLevelName == "main" && transform.name == "it2") {
						transform.localPosition = new Vector2 (0.2f, -1.2f);
				}
		} else if (index_power < 100) {
				// For example, 52 gives num1 = 5 and num2 = 2, and all digit objects are shown at
				// full scale.
				num1 = index_power / 10;
				num2 = index_power % 10;
				num_point_1.transform.localScale = new Vector2 (1, 1);
				num_point_2.transform.localScale = new Vector2 (1, 1);
				if (Application.loadedLevelName == "main") {
						num_point_1_1.transform.localScale = new Vector2 (1, 1);
						num_point_2_2.transform.localScale = new Vector2 (1, 1);
				}
				showSprite ();
				if (Application.loadedLevelName == "select_lv") {
						transform.localPosition = new Vector2 (0f, -1.17f);
				} else if (Application.loadedLevelName == "main" && transform.name == "it22") {
						transform.localPosition = new Vector2 (0f, -0.2f);
				}
		}
		check_coll ();
	}
	
	public void showSprite ()
	{
		// The digit value is the sprite index, so sprite[7] is drawn for a 7.
		Sprite[] sprite = Resources.LoadAll<Sprite> ("n_2");
		num_point_1.GetComponent<SpriteRenderer> ().sprite = sprite [num1];
		num_point_2.GetComponent<SpriteRenderer> ().sprite = sprite [num2];
		if (Application.loadedLevelName == "main") {
			num_point_1_1.GetComponent<SpriteRenderer> ().sprite = sprite [num1];
			num_point_2_2.GetComponent<SpriteRenderer> ().sprite = sprite [num2];
		}
	}
}
