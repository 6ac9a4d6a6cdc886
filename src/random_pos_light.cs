using UnityEngine;
using System.Collections.Generic;

public class random_pos_light : MonoBehaviour {
	public GameObject light_0;
	public GameObject light_1;
	public GameObject light_2;

	private int rd_index;
	private int num = 2;
	private int[] my_arr = new int[3];
	private List<int> my_list = new List<int>();
	// Use this for initialization
	void Start () {
		light_0 = GameObject.Find("Light_0");
		light_1 = GameObject.Find("Light_1");
		light_2 = GameObject.Find("Light_2");
		random();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void random(){
		for(int i = 0; i< my_arr.Length; i ++){
			my_list.Add(i);
		}
		// num is 2, so my_arr[2] is never set and stays 0, which means Light_2 always goes to
		// target_0.
		for(int i = 0; i< num; i++)
		{
			// Random.Range with int arguments leaves out the upper bound, and starting at 1 never
			// picks list slot 0. In the first pass the list is {0,1,2} and slot 1 or 2 is taken;
			// in the second, two are left and slot 1 is always taken.
			rd_index = Random.Range(1,my_list.Count);
			my_arr[i] = my_list[rd_index];
			my_list.RemoveAt(rd_index);
		}
		string target_0 = "target_" + my_arr[0];
		GameObject light_tagert_0 = GameObject.Find(target_0.ToString());
		// The world position of the target is written into localPosition, which only lines up if
		// the lights have no offset parent.
		light_0.transform.localPosition = new Vector3(light_tagert_0.transform.position.x,
		                                              light_tagert_0.transform.position.y,
		                                              -3.81f);
		string target_1 = "target_" + my_arr[1];
		GameObject light_tagert_1 = GameObject.Find(target_1.ToString());
		light_1.transform.localPosition = new Vector3(light_tagert_1.transform.position.x,
		                                              light_tagert_1.transform.position.y,
		                                              -3.81f);
		string target_2 = "target_" + my_arr[2];
		GameObject light_tagert_2 = GameObject.Find(target_2.ToString());
		light_2.transform.localPosition = new Vector3(light_tagert_2.transform.position.x,
		                                              light_tagert_2.transform.position.y,
		                                              -3.81f);
	}
}
