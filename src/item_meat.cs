/*
 * Reacts to enemies that enter this object's trigger collider. It shows the enemy's mt marker and
 * turns the enemy's AudioSource on or off according to mute_music.clickSounds. It also switches
 * enemyMovement to the run or nghieng status when the matching flag is unset, then starts a
 * four-second coroutine. That coroutine resets the enemy through enemyMovement.delayBool and hides
 * mt again; while call_pauseGame is true, it waits another four seconds and checks again.
 */
using UnityEngine;
using System.Collections;

public class item_meat : MonoBehaviour
{

    public bool call_pauseGame;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "enemy")
        {
            coll.gameObject.transform.FindChild("zombie").transform.FindChild("mt").transform.localScale = new Vector2(0.5f, 0.5f);

            if (mute_music.clickSounds == false)
            {
                coll.GetComponent<AudioSource>().playOnAwake = true;
                coll.GetComponent<AudioSource>().enabled = true;
            }
            else
            {
                coll.GetComponent<AudioSource>().playOnAwake = false;
                coll.GetComponent<AudioSource>().enabled = false;
            }


            // checkRun and checkDiNghieng make each status change happen once per enemy. If both
            // flags are unset, nghieng is applied second and is the status left.
            if (coll.gameObject.GetComponent<enemyMovement>().checkRun == false)
            {
                coll.gameObject.GetComponent<enemyMovement>().status = "run";
                coll.gameObject.GetComponent<enemyMovement>().checkRun = true;
                coll.gameObject.GetComponent<enemyMovement>().checkMeat = false;
            }

            if (coll.gameObject.GetComponent<enemyMovement>().checkDiNghieng == false)
            {
                coll.gameObject.GetComponent<enemyMovement>().status = "nghieng";
                coll.gameObject.GetComponent<enemyMovement>().checkDiNghieng = true;
                coll.gameObject.GetComponent<enemyMovement>().checkMeat = false;
            }



            if (coll.gameObject != null)
            {
                StartCoroutine(delayBool(coll.gameObject));
            }
        }
    }

    public IEnumerator delayBool(GameObject zombie)
    {
        yield return new WaitForSeconds(4f);

        // While paused, the wait restarts instead of ending, so the end of the effect moves back
        // in whole four-second steps until the flag clears.
        if (call_pauseGame == false)
        {
            // The enemy may be destroyed during the wait; a destroyed Unity object compares equal
            // to null, so it is skipped.
            if (zombie != null)
            {
                zombie.GetComponent<enemyMovement>().delayBool();
                if (zombie.GetComponent<AudioSource>().isPlaying == true)
                {
                   zombie.GetComponent<AudioSource>().enabled = false;
                }
                zombie.transform.FindChild("zombie").transform.FindChild("mt").transform.localScale = new Vector2(0f, 0f);
            }
        }
        else
        {
            if (zombie != null)
            {
                StartCoroutine(delayBool(zombie));
            }
        }
    }
}
