/*
 * Each frame moves the object to the mouse position on the z = 0 plane, and removes any
 * enemy-tagged object it touches half a second later.
 */
using UnityEngine;
public class testttttttttt_follow : MonoBehaviour
{
	private Vector3 clickedPosition;

		void Start ()
		{

		}

		void Update ()
		{

				Vector2 mpos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				clickedPosition = Camera.main.ScreenToWorldPoint (mpos);
				clickedPosition.z = 0;
				transform.position = clickedPosition;
		}
		void OnTriggerEnter2D(Collider2D coll){
			if (coll.gameObject.tag=="enemy") {
				Debug.Log ("Trigger: " + coll.gameObject.name);
				Destroy(coll.gameObject,0.5f);
			}
		}

}
