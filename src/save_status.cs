using UnityEngine;

/// <summary>
/// True when the chosen level was already cleared, so the main scene replays it instead of the
/// saved step.
/// </summary>
public class save_status : MonoBehaviour {
	public static bool click_replay = false;
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () {
	}
}
