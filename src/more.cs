/*
 * On click, the button grows back from half size and, half a second later, opens URL with a device
 * suffix appended.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour
{
		public string URL;
		// Use this for initialization
		void Start ()
		{
				// This replaces any URL set in the Inspector.
				URL = "http://redirect.studio.example/com.studio.zombiesurvivalslasher";
		}
		void OnMouseDown ()
		{
				StartCoroutine (WaitAndShoot ());
		
		}
		IEnumerator WaitAndShoot ()
		{
				iTween.ScaleFrom (gameObject, new Vector3 (0.5f, 0.5f, 0), 0.2f);
				yield return new WaitForSeconds (0.5f);
				Application.OpenURL (URL + "&device=UNITY_ANDROID");
		}
}
