/*
 * Shows index_meat as one or two digit sprites on the item1 objects; in the main scene it also
 * fills a second digit pair and dims the it11 parent at zero. Start finds the four digit objects
 * and runs check once. check picks the digits and layout, showSprite swaps the sprites, then
 * check_coll matches the parent's collider to the count. The display only changes when check runs,
 * so a new index_meat needs another call.
 */
using UnityEngine;

public class show_meat : MonoBehaviour
{
	int num1, num2;
	GameObject num_point_1, num_point_2;
	GameObject num_point_1_1, num_point_2_2;
	/// <summary>
	/// Static, so the count is shared by every instance and survives scene loads.
	/// </summary>
	public static int index_meat = 0;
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
		num_point_1 = GameObject.Find ("item1_1");
		num_point_2 = GameObject.Find ("item1_2");
		num_point_1_1 = GameObject.Find ("item1_1_m_1");
		num_point_2_2 = GameObject.Find ("item1_2_m_2");
		check ();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	void check_coll ()
	{
		if (Application.loadedLevelName == "main") {
				if (transform.name == "it11") {
						if (index_meat == 0) {
								transform.parent.transform.GetComponent<Collider2D> ().enabled = false;
						} else if (index_meat > 0) {
								transform.parent.transform.GetComponent<Collider2D> ().enabled = true;
						}
				}
		}
	}
	public void check ()
	{
		if (Application.loadedLevelName == "main" && transform.name == "it11" && index_meat == 0) {
				iTween.FadeTo (transform.parent.gameObject, 0.5f, 0.1f);
				num1 = index_meat;
				num2 = 0;
				num_point_2.transform.localScale = new Vector2 (0, 0);
		} else if (Application.loadedLevelName == "main" && transform.name == "it11" && index_meat > 0) {
				// Above zero it shows at full opacity again.
				iTween.FadeTo (transform.parent.gameObject, 1f, 0.1f);
		}
		// Under 10 one digit shows and the second digit object is scaled to zero. Values of 100 or
		// more match neither branch and leave the display as it was.
		if (index_meat < 10) {
				num1 = index_meat;
				num2 = 0;
				num_point_2.transform.localScale = new Vector2 (0, 0);
				if (Application.loadedLevelName == "main") {
						num_point_2_2.transform.localScale = new Vector2 (0, 0);
				}
				showSprite ();
				if (Application.loadedLevelName == "select_lv") {
						transform.localPosition = new Vector2 (0.3f, 0f);
				} else if (Application.loadedLevelName == "main" && transform.name == "it1") {
						transform.localPosition = new Vector2 (0.3f, 0f);
				}
		} else if (index_meat < 100) {
				// For example, 37 gives num1 = 3 and num2 = 7, and both digit objects return to
				// full size.
				num1 = index_meat / 10;
				num2 = index_meat % 10;
				num_point_1.transform.localScale = new Vector2 (1, 1);
				num_point_2.transform.localScale = new Vector2 (1, 1);
				if (Application.loadedLevelName == "main") {
						num_point_1_1.transform.localScale = new Vector2 (1, 1);
						num_point_2_2.transform.localScale = new Vector2 (1, 1);
				}
				showSprite ();
				if (Application.loadedLevelName == "select_lv") {
						transform.localPosition = new Vector2 (0f, 0f);
				} else if (transform.name == "it11") {
						transform.localPosition = new Vector2 (0f, -0.2f);
				}
		}
		check_coll ();
	}

	public void showSprite ()
	{
		// Digits index straight into the n_2 sprites, so sprite[d] is the image shown for digit d.
		Sprite[] sprite = Resources.LoadAll<Sprite> ("n_2");
		num_point_1.GetComponent<SpriteRenderer> ().sprite = sprite [num1];
		num_point_2.GetComponent<SpriteRenderer> ().sprite = sprite [num2];
		if (Application.loadedLevelName == "main") {
				num_point_1_1.GetComponent<SpriteRenderer> ().sprite = sprite [num1];
				num_point_2_2.GetComponent<SpriteRenderer> ().sprite = sprite [num2];
		}
	}
}
