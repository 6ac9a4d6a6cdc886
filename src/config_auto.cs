/*
 * Spawns enemies in an endless timed loop. check picks a spawn point and a prefab index at random
 * and starts delay_Instantiate. That coroutine waits timeInstantiate seconds, clones the chosen
 * arr_go entry at the matching pos_ object's position, and sets the clone's speed and name. It
 * then calls check again, so each spawn schedules the next.
 */
using UnityEngine;
using System.Collections;

public class config_auto : MonoBehaviour {


    public GameObject[] arr_go;
    public float speed_move;

    public float speed_final;
    public float checkInstantiate;
    public float timeInstantiate;

    public int random_num_Position;
    public int random_num_zombie;


    // Use this for initialization
    void Start () {
         check();


    }
	
	// Update is called once per frame
	void Update () {

    }


    void check()
    {
        // Int Range excludes the upper bound. Positions 1 to 5 map to pos_1 to pos_5, and prefab
        // indexes 0 to 8 need arr_go to hold at least nine entries.
        random_num_Position = UnityEngine.Random.Range(1, 6);
        random_num_zombie = UnityEngine.Random.Range(0, 9);

        StartCoroutine(delay_Instantiate(timeInstantiate));

       
    }


    IEnumerator delay_Instantiate(float time)
    {
        yield return new WaitForSeconds(time);

        string name_pos = "pos_" + random_num_Position;
        GameObject pre_Pos = GameObject.Find(name_pos);

        GameObject zombie = Instantiate(arr_go[random_num_zombie].gameObject, new Vector2(pre_Pos.transform.position.x, pre_Pos.transform.position.y), Quaternion.identity)
            as GameObject;

        zombie.GetComponent<enemyMovement>().speed = speed_move;


        //non_girl
        if (random_num_zombie == 0 || random_num_zombie == 2 || random_num_zombie == 5 || random_num_zombie == 6
           || random_num_zombie == 7)
        {
            // Indexes 0, 2, 5, 6 and 7 all get the name zom; indexes 1, 3 and 4 get their own
            // names below.
            zombie.name = "zom";
        }

        //yellow_man
        if(random_num_zombie == 1)
        {
            zombie.name = "zom_yellow";
        }

        //pink_girl
        if(random_num_zombie ==3)
        {
            zombie.name = "zom_pink";
        }


        //guy_xanh
        if(random_num_zombie ==4)
        {
            zombie.name = "zom_xanh";
        }

        random_num_Position = 0;
        random_num_zombie = 0;

        check();


    }

      







}
