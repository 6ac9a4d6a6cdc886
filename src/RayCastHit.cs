/*
 * Holding the left button destroys the collider under the cursor after 0.5 s, except test_follow;
 * clicking an object named "1" loads scene test.
 */
using UnityEngine;

public class RayCastHit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			// A zero direction makes the ray test only the cursor point.
			RaycastHit2D hit=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
			if(hit.collider && hit.transform.gameObject.name!="test_follow")
			{
				Debug.Log(hit.transform.gameObject.name);
				Destroy(hit.transform.gameObject,0.5f);
			}
		}
	}
	void OnMouseDown()
	{
		if (name == "1") {
			Application.LoadLevel("test");
		}
	}
}
