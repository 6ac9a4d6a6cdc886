using UnityEngine;
using System.Collections.Generic;

public class random_pos_light : MonoBehaviour {
	public GameObject light_0;
	public GameObject light_1;
	public GameObject light_2;

	private int rd_index;
	private int num = 3;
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
		// num is 3, so each light takes one of the targets left in the list.
		for(int i = 0; i< num; i++)
		{
			// Random.Range with int arguments leaves out the upper bound, so any slot left in the
			// list can be taken; in the last pass one is left and slot 0 is taken.
			rd_index = Random.Range(0,my_list.Count);
			my_arr[i] = my_list[rd_index];
			my_list.RemoveAt(rd_index);
		}
		string target_0 = "target_" + my_arr[0];
		GameObject light_target_0 = GameObject.Find(target_0);
		// The world position of the target is written into localPosition, which only lines up if
		// the lights have no offset parent.
		light_0.transform.localPosition = new Vector3(light_target_0.transform.position.x,
		                                              light_target_0.transform.position.y,
		                                              -3.81f);
		string target_1 = "target_" + my_arr[1];
		GameObject light_target_1 = GameObject.Find(target_1);
		light_1.transform.localPosition = new Vector3(light_target_1.transform.position.x,
		                                              light_target_1.transform.position.y,
		                                              -3.81f);
		string target_2 = "target_" + my_arr[2];
		GameObject light_target_2 = GameObject.Find(target_2);
		light_2.transform.localPosition = new Vector3(light_target_2.transform.position.x,
		                                              light_target_2.transform.position.y,
		                                              -3.81f);
	}
}
