/*
 * Handles the help screen's back, next and previous buttons. The page number is static, so every
 * button instance shares it. It stays between 1 and 3, and show_help hides the arrow at either end
 * and shows only the help child named after the page. Back slides the help panel up and, half a
 * second later, brings the menu buttons and backdrop back.
 */
using UnityEngine;

public class remote_help : MonoBehaviour {

	/// <summary>
	/// Being static, it keeps its value across scene loads until it is changed.
	/// </summary>
	public static int currentPage = 1;
	GameObject mt_preview;
	GameObject mt_next;
	GameObject like_and_rate;

	// Use this for initialization
	void Start () 
	{
		mt_preview = GameObject.Find ("mt_preview");
		mt_next = GameObject.Find ("mt_next");
		like_and_rate = GameObject.Find ("like_and_rate");
	}
	
	// Update is called once per frame
	void Update () 
	{}
	void  delay_menu(){
		GameObject btn = GameObject.Find ("btn");
		iTween.MoveTo (btn, new Vector2 (0f, -0.66f), 2f);

		GameObject bgg = GameObject.Find ("bgg");
		iTween.MoveTo (bgg, new Vector2 (-0.8f, 2.2f), 2f);
		bgg.GetComponent<Animator> ().enabled = true;

		GameObject btn_n = GameObject.Find ("btnn");
		btn_n.transform.localScale = new Vector2 (1f,1f);

	}
	void OnMouseDown()
	{
		if (this.name.Equals ("mt_back")) {
			GameObject help = GameObject.Find ("help");
			iTween.MoveTo (help, new Vector2 (0f, 10f), 2f);

			Invoke ("delay_menu", 0.5f);
		}
		if (this.name.Equals ("mt_next")) {
			currentPage++;
			if (currentPage == 4) {
				// max
				currentPage = 3;
			}
			show_help ();
		}
		// bu tru
		if (this.name.Equals ("mt_preview")) {
			currentPage--;
			if (currentPage == 0) {
				// min
				currentPage = 1;
			}
			show_help ();
		}
	}
	void show_help(){
		
		if (currentPage == 1) {
			mt_preview.transform.localScale = new Vector2 (0f, 0f);
			mt_next.transform.localScale = new Vector2 (1.5f, 1.5f);

		}
		else if (currentPage == 2) {
			mt_next.transform.localScale = new Vector2 (1.5f, 1.5f);
			// A negative x scale mirrors the arrow sprite so that it points the other way.
			mt_preview.transform.localScale = new Vector2 (-1.5f, 1.5f);
		} 
		else if (currentPage == 3) {
			mt_next.transform.localScale = new Vector2 (0f, 0f);
			mt_preview.transform.localScale = new Vector2 (-1.5f, 1.5f);
		}

		GameObject go = GameObject.Find ("help");
		foreach (Transform ch in go.transform) {
			// The messi child is left unchanged; every other child is shown only when its name
			// equals the page number, such as "2".
			if (ch.gameObject.name != "messi") {

				if (ch.gameObject.name == currentPage.ToString ()) {
						ch.gameObject.transform.localScale = new Vector2 (1f, 1f);
				} else {
						ch.gameObject.transform.localScale = new Vector2 (0f, 0f);
				}
			}
		}

	}
}
