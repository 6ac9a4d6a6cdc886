/*
 * Turns a held left mouse button into a drawing stroke: from the second press on, it enables the
 * check_click_zom object's script and collider and raises dang_ve, then 0.2 seconds later plays
 * audio_clip or chem_zombie on the splash AudioSource, depending on
 * check_click_zom.va_cham_voi_zombie. Releasing the button disables both and parks the object.
 */
using UnityEngine;
using System.Collections;

public class DrawLine : MonoBehaviour
{

		private GameObject check_click_zom_go;
		private GameObject chem_trung_zom;
		public static bool dang_ve;
		private GameObject splash;
		public AudioClip audio_clip, chem_zombie;
		public int counter;

		void Awake ()
		{
				check_click_zom_go = GameObject.Find ("check_click_zom");

				splash = GameObject.Find ("splash");

				chem_trung_zom = GameObject.Find ("chem_trung_zombie");
		}

		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						counter++;
						// The first press only counts; delay_sounds later pins counter back to 2,
						// so it stays above 1 afterward.
						if (counter > 1) {
								check_click_zom_go.GetComponent<check_click_zom> ().enabled = true;
								check_click_zom_go.GetComponent<Collider2D> ().enabled = true;
								dang_ve = true;
								StartCoroutine (delay_sounds ());
						}
				}
				if (Input.GetMouseButtonUp (0)) {
						check_click_zom_go.GetComponent<check_click_zom> ().enabled = false;
						check_click_zom_go.GetComponent<Collider2D> ().enabled = false;
						check_click_zom_go.transform.position = new Vector2 (1, 5.5f);
						dang_ve = false;
				}
		}
		IEnumerator delay_sounds ()
		{
				yield return new WaitForSeconds (0.2f);
				counter = 2;
				if (!check_click_zom.va_cham_voi_zombie) {
						splash.GetComponent<AudioSource> ().clip = audio_clip;
						if (!mute_music.clickSounds) {
								splash.GetComponent<AudioSource> ().Play ();
						} else {
								splash.GetComponent<AudioSource> ().Pause ();
						}
				} else if (check_click_zom.va_cham_voi_zombie) {
						splash.GetComponent<AudioSource> ().Pause ();
						splash.GetComponent<AudioSource> ().clip = chem_zombie;
						if (!mute_music.clickSounds) {
								if (!splash.GetComponent<AudioSource> ().isPlaying) {
								splash.GetComponent<AudioSource> ().Play ();
								}
						} else {
								splash.GetComponent<AudioSource> ().Pause ();
						}
						// Cleared so the next press falls back to audio_clip unless a new hit sets
						// it again.
						check_click_zom.va_cham_voi_zombie = false;
				}
		}
}
