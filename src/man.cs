using UnityEngine;

/// <summary>
/// Holds no logic; it only attaches to an object.
/// </summary>
public class man : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
