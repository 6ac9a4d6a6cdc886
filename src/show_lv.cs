/*
 * Shows the current level number with one or two digit sprites. check reads write_Load.step, or
 * save_name_scene.name_lv when save_status.click_replay is set, and stores the result in the
 * static name_lvv. It then splits that value into digits for showSprite. Start runs check once,
 * after the two digit objects are found.
 */
using UnityEngine;

public class show_lv : MonoBehaviour
{

    public static int name_lvv;

    private int num1, num2;

    private GameObject num_point_1;
    private GameObject num_point_2;
    // Use this for initialization
    void Start()
    {
        num_point_1 = GameObject.Find("n_11");

        num_point_2 = GameObject.Find("n_22");
        check();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void check()
    {
        if (save_status.click_replay == false)
        {
            name_lvv = write_Load.step;
        }
        else
        {
            name_lvv = save_name_scene.name_lv;
        }

        // Below 10 the second digit is scaled to zero. Example: level 12 gives 1 and 2, with both
        // digits shown.
        if (name_lvv < 10)
        {
            num1 = name_lvv;
            num2 = 0;

            num_point_2.transform.localScale = new Vector2(0f, 0f);
            showSprite();
        }

        else if (name_lvv < 100)
        {
            num1 = name_lvv / 10;
            num2 = name_lvv % 10;
            

            num_point_1.transform.localScale = new Vector2(1f, 1f);
            num_point_2.transform.localScale = new Vector2(1f, 1f);

            showSprite();
        }
    }

    public void showSprite()
    {
        Sprite[] coo = Resources.LoadAll<Sprite>("n_1");
        num_point_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        num_point_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
    }
}
