/*
 * Handles a click on one of three item buttons, chosen by the object's name: "power", "meat" or
 * "bomb". Each click first decrements that item's static stock counter in show_power, show_meat or
 * show_bomb, and the item takes effect only while the counter is still zero or above. The click
 * that brings the counter to zero also disables the button's collider and fades it to half alpha.
 * Power and meat start a timed effect, which disable_power or disable_meat ends through Invoke
 * unless the matching pause flag is set. A bomb destroys visible enemies and adds to the shared
 * kill and score totals.
 */
using UnityEngine;
using System.Collections;

public class click_item_main : MonoBehaviour
{

    /// <summary>
    /// Static, so it is shared by every instance. It holds the number of enemies the current bomb
    /// destroyed and is reset to 0 after scoring, so the next bomb starts from zero.
    /// </summary>
    public static int numZomVisible;
    public GameObject pre;
    private GameObject config_go;
    private GameObject die;
    /// <summary>
    /// When true, a meat click schedules no timed end and instead scales the box_meat child to full
    /// size.
    /// </summary>
    public bool pauseGame;
    /// <summary>
    /// Same role as pauseGame for the power item: when true, no disable_power is scheduled and
    /// box_power is shown at full scale.
    /// </summary>
    public bool pauseGame_power;
    private GameObject click_bom;
    private GameObject laser;
    private GameObject click_meat;

    /// <summary>
    /// The sound and config objects are looked up by name once. GameObject.Find only sees active
    /// objects, and the later GetComponent calls need every one of them to exist.
    /// </summary>
    void Start()
    {
        click_bom = GameObject.Find("click_bom");
        laser = GameObject.Find("laser");
        click_meat = GameObject.Find("click_meat");
        config_go = GameObject.Find("config");
        die = GameObject.Find("die");
    }

    void Update()
    {

    }

    /// <summary>
    /// Waits one second, then destroys the given object.
    /// </summary>
    IEnumerator disable_bomb(GameObject bomb)
    {
        yield return new WaitForSeconds(1f);
        Destroy(bomb);
    }

    void OnMouseDown()
    {

        if (name == "power")
        {

            // The decrement comes before the check. With stock 1, the click works and the
            // stock-zero block below then disables the button; a click at stock 0 takes the
            // counter to -1 and does nothing else.
            show_power.index_power--;
            if (show_power.index_power >= 0)
            {
                // Shows the pow child by scaling it up from the 0.01 that disable_power leaves it
                // at.
                transform.FindChild("pow").transform.localScale = new Vector2(1.1f, 1.1f);

                if (mute_music.clickSounds == false)
                {
                    laser.GetComponent<AudioSource>().Play();
                }
                else
                {
                    laser.GetComponent<AudioSource>().Pause();
                }
                if (pauseGame_power == false)
                {
                    Invoke("disable_power", 1);
                }
                else
                {
                    transform.FindChild("box_power").transform.localScale = new Vector2(1, 1);
                }
            }

            // This runs after the effect, so the last use still fires; after it, the button takes
            // no more clicks.
            if (show_power.index_power == 0)
            {
                GetComponent<Collider2D>().enabled = false;
                iTween.FadeTo(gameObject, 0.5f, 0.1f);
            }

            // Redraws the it22 counter display after every power click, including clicks that had
            // no effect.
            transform.FindChild("it22").GetComponent<show_power>().check();
        }

        if (name == "meat")
        {

            show_meat.index_meat--;
            if (show_meat.index_meat >= 0)
            {
                if (mute_music.clickSounds == false)
                {
                    click_meat.GetComponent<AudioSource>().Play();
                }
                else
                {
                    click_meat.GetComponent<AudioSource>().Pause();
                }

                // Turns on the collider of the first active object named box_meat; disable_meat
                // turns off the box_meat child's collider three seconds later.
                GameObject box_meat = GameObject.Find("box_meat");
                box_meat.GetComponent<Collider2D>().enabled = true;

                if (pauseGame == false)
                {
                    Invoke("disable_meat", 3);
                }
                else
                {
                    transform.FindChild("box_meat").transform.localScale = new Vector2(1, 1);
                }
            }

            if (show_meat.index_meat == 0)
            {
                GetComponent<Collider2D>().enabled = false;
                iTween.FadeTo(gameObject, 0.5f, 0.1f);
            }

            transform.FindChild("it11").GetComponent<show_meat>().check();
        }

        if (name == "bomb")
        {

            show_bomb.index_bomb--;
            if (show_bomb.index_bomb >= 0)
            {
                // The effect prefab is spawned at the origin and removed after one second.
                GameObject effect = Instantiate(pre, Vector3.zero, Quaternion.identity) as GameObject;
                Destroy(effect, 1f);
                // Only enemies whose sprite is currently rendered are destroyed, so off-screen
                // enemies survive the bomb. A dying zombie has its collider off and was counted
                // already.
                GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");

                foreach (GameObject item in enemies)
                {
                    if (item.GetComponent<SpriteRenderer>().isVisible == true && item.GetComponent<Collider2D>().enabled)
                    {
                        numZomVisible++;
                        Destroy(item);
                    }
                }
                // check_click_zom.numKill counts every enemy cleared so far; the checks below compare
                // that running total against config thresholds.
                check_click_zom.numKill = check_click_zom.numKill + numZomVisible;

                // A bomb can step the total past the threshold, so it counts when this bomb's
                // enemies cross it.
                if (check_click_zom.numKill >= config.arr_index_luot_di[config.index_warning_next] && check_click_zom.numKill - numZomVisible < config.arr_index_luot_di[config.index_warning_next])
                {
                    // Example: with a threshold of 10, a total of 8 before this bomb and 3
                    // destroyed, the total becomes 11; 11 >= 10 and 8 < 10, so this runs. A later
                    // bomb starting from 11 does not run it again.
                    config_go.GetComponent<config>().start_warning = false;
                    config_go.GetComponent<config>().invoke_final = false;
                    check_final.checkFinal = true;
                }

                // Uses equality, so this runs only when the total lands exactly on
                // config.numZom_scene.
                if (check_click_zom.numKill == config.numZom_scene)
                {
                    die.GetComponent<die>().check_show_failed();
                }

                // The death sound plays 0.75 seconds later, and only if at least one enemy was
                // destroyed.
                if (numZomVisible > 0)
                {
                    Invoke("sounds_die", 0.75f);
                }

                if (show_bomb.index_bomb >= 0)
                {
                    if (mute_music.clickSounds == false)
                    {
                        click_bom.GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        click_bom.GetComponent<AudioSource>().Pause();
                    }
                }

                // Each destroyed enemy is worth 3 points, so 4 enemies add 12. Both score displays
                // are redrawn to show the new total.
                show_score.score = show_score.score + numZomVisible * 3;
                GameObject.Find("score").GetComponent<show_score>().check();
                GameObject.Find("go_score").GetComponent<show_score>().check();
                numZomVisible = 0;
            }

            if (show_bomb.index_bomb == 0)
            {
                GetComponent<Collider2D>().enabled = false;
                iTween.FadeTo(gameObject, 0.5f, 0.1f);
            }

            transform.FindChild("it33").GetComponent<show_bomb>().check();
        }
    }

    /// <summary>
    /// Ends a power use by hiding pow again and pausing the laser clip. Alpha returns to 1 while
    /// uses remain and to 0.5 at zero.
    /// </summary>
    void disable_power()
    {
        transform.FindChild("pow").transform.localScale = new Vector2(0.01f, 0.01f);
        if (laser.GetComponent<AudioSource>().isPlaying == true)
        {
            laser.GetComponent<AudioSource>().Pause();
        }

        if (show_power.index_power > 0)
        {
            iTween.FadeTo(gameObject, 1, 0.1f);
        }
        else if (show_power.index_power == 0)
        {
            iTween.FadeTo(gameObject, 0.5f, 0.1f);
        }
    }
    /// <summary>
    /// Ends a meat use. The button fades back to full alpha only while stock remains; at zero it
    /// keeps the half alpha set on click.
    /// </summary>
    void disable_meat()
    {
        transform.FindChild("box_meat").GetComponent<Collider2D>().enabled = false;
        if (show_meat.index_meat > 0)
        {
            iTween.FadeTo(gameObject, 1, 0.1f);
        }
    }

    void sounds_die()
    {
        // Random.Range with ints excludes the upper bound, so rand is 1 to 6 and one of
        // zombie_die_1 to zombie_die_6 plays.
        int rand = UnityEngine.Random.Range(1, 7);
        GameObject effect = GameObject.Find("zombie_die_" + rand);
        effect.GetComponent<AudioSource>().Play();
    }
}
