using UnityEngine;

public class click_btn_mn : MonoBehaviour {
	private GameObject btn_move;
	/// <summary>
	/// Counts this scene's taps: each scene load builds the panel closed, so the count starts
	/// again with it.
	/// </summary>
	public int numClick=0;
	// Use this for initialization
	void Start () {
		btn_move=GameObject.Find("btn_move");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void enable_collider()
	{
		GetComponent<Collider2D>().enabled=true;
	}
	void OnMouseDown()
	{
		if(name=="btn_setting")
		{
			// The collider is off for 1 second so a second tap cannot fire during the
			// one-second slide.
			GetComponent<Collider2D>().enabled=false;
			Invoke ("enable_collider",1f);
			numClick++;
			// Odd counts open the panel by moving it down 4.5 units and enable its buttons; even
			// counts move it back up and disable them.
			if(numClick%2!=0)
			{
				iTween.MoveTo(btn_move,new Vector2(btn_move.transform.position.x,btn_move.transform.position.y-4.5f),1f);
				foreach(Transform child in btn_move.transform)
				{
					child.gameObject.GetComponent<Collider2D>().enabled=true;
				}
			}
			else
			{
				iTween.MoveTo(btn_move,new Vector2(btn_move.transform.position.x,btn_move.transform.position.y+4.5f),1f);
				foreach(Transform child in btn_move.transform)
				{
					child.gameObject.GetComponent<Collider2D>().enabled=false;
				}
			}
		}

	}
}
