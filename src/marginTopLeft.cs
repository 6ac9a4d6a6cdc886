/*
 * Each frame pins the object to the main camera's top-left corner, shifted right by itemWidth plus
 * marginLeft and down by marginTop.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour
{
		/// <summary>
		/// Static, so setting it pauses repositioning for every instance.
		/// </summary>
		public static bool zooming = false;
		public float marginTop = 0;
		public float marginLeft = 0;
		float itemWidth;
		float itemHeight;
	
		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (!zooming) {
						gameObject.transform.position = new Vector2 (Camera.main.ViewportToWorldPoint (new Vector2 (0f, 1f)).x + itemWidth + marginLeft, Camera.main.ViewportToWorldPoint (new Vector2 (0f, 1f)).y - marginTop);
				}
		}
}
