using UnityEngine;

/// <summary>
/// Back button; the short delay lets the tap sound or animation play before the menu scene loads.
/// </summary>
public class escape : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{}
	// Update is called once per frame
	void Update () 
	{
	}
	void OnMouseDown()
	{

		Invoke ("load_intro", 0.35f);
	}
	void load_intro(){
		Application.LoadLevel ("menu");
	}
}
