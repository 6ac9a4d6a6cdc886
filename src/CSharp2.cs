/*
 * Shows the message field of a JS1 component on this object as a label.
 */
using UnityEngine;

public class CSharp2 : MonoBehaviour {

	JS1 jsScript;

	void Awake()
	{
		jsScript = GetComponent<JS1>();
	}

	void OnGUI()
	{
		GUI.Label(new Rect(10f, 10f, 300f, 20f), jsScript.message);
	}
}
