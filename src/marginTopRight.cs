/*
 * Keeps the object at the main camera's top-right corner, marginRight in from the edge and
 * marginTop below it, in world units.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour
{
		public float marginTop = 80;
		public float marginRight = 80;
		/// <summary>
		/// Doing it in Awake places the object before its first frame.
		/// </summary>
		void Awake ()
		{
				gameObject.transform.position = new Vector2 (Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f)).x - marginRight, Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f)).y - marginTop);
		}
		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
				gameObject.transform.position = new Vector2 (Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f)).x - marginRight, Camera.main.ViewportToWorldPoint (new Vector2 (1f, 1f)).y - marginTop);
		
		}

}
