using UnityEngine;

public class bgg_main : MonoBehaviour {
	private GameObject eyes;
	// Use this for initialization
	void Start () {
		Invoke ("scale_11", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Alternates scale between 1.1 and 1 every two seconds, making a pulse that never stops.
	/// </summary>
	void scale_11()
	{
		transform.localScale = new Vector2 (1.1f, 1.1f);
		Invoke ("scale_00", 2);
	}
	void scale_00()
	{
		transform.localScale = new Vector2 (1, 1);
		Invoke ("scale_11", 2);
	}
}
