/*
 * Runs two endless random light effects once the object first becomes visible. One loop shows a
 * random p_ child of effect_pow and activates the matching vl_ child of vet_nut. It flashes
 * lighttt_final for half a second, hides the p_ piece and repeats after 1 to 3 seconds. The other
 * loop flashes the same light for a tenth of a second every 1 or 2 seconds. Both loops switch the
 * same light, so one can turn it off during the other's flash.
 */
using UnityEngine;
using System.Collections;

public class pow_effect : MonoBehaviour {
	GameObject lighttt_final;
	GameObject effect_pow;
	GameObject vet_nut;
	bool looping;
	// Use this for initialization
	void Start () 
	{}
	void OnBecameVisible(){

		lighttt_final = GameObject.Find ("lighttt_final");
		effect_pow = GameObject.Find ("effect_pow");
		vet_nut = GameObject.Find ("vet_nut");

		// The two loops run on once started, so a later visibility event starts no more of them.
		if (!looping) {
			StartCoroutine (nhay_double(1f));
			StartCoroutine (checkRandom(1f));
			looping = true;
		}
	}
	// Update is called once per frame
	void Update () 
	{
	}
	IEnumerator  checkRandom(float time){
		yield return new WaitForSeconds (time);

		// The integer overload excludes the upper bound, giving 1 to 7.
		int index_rd = Random.Range (1,8);
		foreach(Transform tf in effect_pow.transform){
			if (tf.gameObject.name.Equals ("p_" + index_rd)) {
				tf.gameObject.transform.localScale = new Vector2 (1f,1f);

				foreach(Transform tf2 in vet_nut.transform){
					if (tf2.gameObject.name.Equals ("vl_" + index_rd)) {
						tf2.gameObject.SetActive(true);
						}
				}
				}
		}
		lighttt_final.GetComponent<Light> ().enabled = false;

		show_sp (index_rd);
	}
	void show_sp(int index){
		lighttt_final.GetComponent<Light> ().enabled = true;
		StartCoroutine (disable (index,0.5f));
	}
	IEnumerator  disable(int index,float time){
		yield return new WaitForSeconds (time);
		lighttt_final.GetComponent<Light> ().enabled = false;
		GameObject go = GameObject.Find ("p_" + index);
		go.transform.localScale = new Vector3 (0f,0f,0f);

		// The next cycle waits 1, 2 or 3 seconds; activated vl_ objects stay active.
		int time_return = Random.Range (1,4);
		StartCoroutine (checkRandom(time_return));
	}

	IEnumerator  nhay_double(float time){
		yield return new WaitForSeconds (time);
		lighttt_final.GetComponent<Light> ().enabled = true;
		Invoke ("disable_nhay_double",0.1f);
	}
	public void disable_nhay_double(){
		lighttt_final.GetComponent<Light> ().enabled = false;
		int a = Random.Range (1,3);
		StartCoroutine(nhay_double(a));
	}
}
