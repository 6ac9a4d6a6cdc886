using UnityEngine;

public class max_combo : MonoBehaviour {
	/// <summary>
	/// Best combo so far; the touch script raises it whenever the current run catches up to it.
	/// </summary>
	public static int combo_max;
	public static int max_index_combo=0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
