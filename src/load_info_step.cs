/*
 * Sets how one level button looks on the select screen, using its name parsed as the level number.
 * Levels below write_Load.step are shown and clickable. The level equal to the step gets the kotex
 * sprite with name and star_def shown, and later levels get the bcs sprite with only the name
 * child visible. Earned stars from write_Load.arr_star are then revealed.
 */
using UnityEngine;

public class load_info_step : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		load ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void load(){
		if (int.Parse (this.name) < write_Load.step) {
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			this.GetComponent<Collider2D> ().enabled = true;
		} else if (int.Parse (this.name) == write_Load.step) {

			// Except for level 1, the children are hidden first; name and star_def are shown again
			// below, and the bcs sprite is then replaced by kotex.
			if (int.Parse (this.name) != 1) {
				Sprite[] sp = Resources.LoadAll<Sprite> ("bcs");
				this.GetComponent<SpriteRenderer> ().sprite = sp [0];

				foreach (Transform tf in this.transform) {
					tf.gameObject.transform.localScale = new Vector2 (0f, 0f);
				}
			}

			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			this.GetComponent<Collider2D> ().enabled = true;

			this.transform.FindChild ("name").transform.localScale = new Vector2 (1f, 1f);
			this.transform.FindChild ("star_def").transform.localScale = new Vector2 (1f, 1f);
			Sprite[] sp1 = Resources.LoadAll<Sprite> ("kotex");
			this.GetComponent<SpriteRenderer> ().sprite = sp1 [0];

		} else {
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			Sprite[] sp = Resources.LoadAll<Sprite> ("bcs");
			this.GetComponent<SpriteRenderer> ().sprite = sp [0];

			foreach (Transform tf in this.transform) {
				if (tf.gameObject.name != "name") {
					tf.gameObject.transform.localScale = new Vector2 (0f, 0f);
				}else{
					tf.gameObject.transform.localScale = new Vector2 (1f, 1f);
				}
			}
		}
		// arr_star is indexed from zero, so level 3 reads entry 2; a value of "2" there reveals
		// s_1 and s_2.
		if (write_Load.arr_star [int.Parse (this.name) - 1] != null && write_Load.arr_star [int.Parse (this.name) - 1]!=string.Empty) {
			GameObject st = this.transform.FindChild ("star").gameObject;
			for (int ks = 1; ks <= int.Parse (write_Load.arr_star [int.Parse (this.name) - 1]); ks++) {
				st.transform.FindChild ("s_" + ks).transform.localScale = new Vector2 (1f, 1f);
			}
		}
	}
}
