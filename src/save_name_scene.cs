using UnityEngine;

/// <summary>
/// Level chosen on the select screen, kept across scene loads.
/// </summary>
public class save_name_scene : MonoBehaviour {

	public static int name_lv=0;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
