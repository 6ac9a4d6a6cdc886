/*
 * Shows the player's points, held in the static filePoint, as up to three digit sprites. check
 * splits the value into digits and hides unused places, then showSprite draws each digit from the
 * n_2 sprite sheet. Other scripts change filePoint and then call check.
 */
using UnityEngine;

public class pointt : MonoBehaviour {
	public static int filePoint = 0;
	private int  num1, num2, num3;
	GameObject  num_point_1,num_point_2,num_point_3;
	
	// Use this for initialization
	void Start () {
		num_point_1 = GameObject.Find ("num_point_1");
		num_point_2 = GameObject.Find ("num_point_2");
		num_point_3 = GameObject.Find ("num_point_3");

		check ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void check(){
		
		// Below 10, num1 holds the whole value and the other two places are hidden; num_point_1
		// keeps whatever scale it had.
		if (filePoint < 10) {
			num1 = filePoint;
			num2 = 0; 
			num3 = 0;

			num_point_2.transform.localScale = new Vector2 (0f, 0f);
			num_point_3.transform.localScale = new Vector2 (0f, 0f);
			showSprite ();
		} else if (filePoint < 100) {
			num1 = filePoint / 10; 
			num2 = filePoint % 10; 
			num3 = 0;

			num_point_1.transform.localScale = new Vector2 (1f, 1f);
			num_point_2.transform.localScale = new Vector2 (1f, 1f);
			num_point_3.transform.localScale = new Vector2 (0f, 0f);
			showSprite ();
		} else {
			// For example, 347 gives 3, then 47 / 10 = 4, then 7.
			num1 = filePoint /100; 
			num2 = (filePoint % 100) / 10; 
			num3 = ((filePoint % 100) % 10);

			num_point_1.transform.localScale = new Vector2 (1f, 1f);
			num_point_2.transform.localScale = new Vector2 (1f, 1f);
			num_point_3.transform.localScale = new Vector2 (1f, 1f);
			showSprite ();
		}
	}
	public void showSprite(){
		Sprite[] sprite = Resources.LoadAll<Sprite>("n_2");
		// Sprites are picked by digit value, so n_2 must hold them in order from 0 to 9.
		num_point_1.GetComponent<SpriteRenderer>().sprite = sprite [num1];
		num_point_2.GetComponent<SpriteRenderer>().sprite = sprite [num2];
		num_point_3.GetComponent<SpriteRenderer>().sprite = sprite [num3];
	}
}
