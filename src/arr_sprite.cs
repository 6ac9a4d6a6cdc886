using UnityEngine;

public class arr_sprite : MonoBehaviour {
	/// <summary>
	/// Holds sprites set in the inspector; the script adds no behaviour of its own.
	/// </summary>
	public Sprite[] item_sprite;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
	}
}
