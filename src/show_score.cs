/*
 * Draws the static score on three sets of four digit objects at once: score_11 to score_44,
 * go_score_1 to go_score_4, and s11 to s44. check splits score into up to four decimal digits and
 * scales each set's unused places to zero. showSprite then loads the n_1 sheet and gives all three
 * sets the same digit sprites. click_item_main adds bomb points to score and then calls check on
 * the score and go_score objects to redraw.
 */
using UnityEngine;

public class show_score : MonoBehaviour
{
    /// <summary>
    /// Static, so one running total is shared by every show_score and by click_item_main, which
    /// adds 3 for each enemy a bomb destroys.
    /// </summary>
    public static int score;

    /// <summary>
    /// Decimal digits of score, most significant first; places that are not used hold 0.
    /// </summary>
    private int num1, num2, num3, num4;


    private GameObject num_point_1, num_point_2, num_point_3, num_point_4;

    private GameObject go_score_1, go_score_2, go_score_3,go_score_4;
    private GameObject s11, s22, s33, s44;

    /// <summary>
    /// All twelve objects must exist and be active here, because GameObject.Find returns null
    /// otherwise and showSprite uses every one of them. check runs after the lookups so the display
    /// matches score on load.
    /// </summary>
    void Start()
    {
        num_point_1 = GameObject.Find("score_11");
        num_point_2 = GameObject.Find("score_22");
        num_point_3 = GameObject.Find("score_33");
        num_point_4 = GameObject.Find("score_44");

        go_score_1 = GameObject.Find("go_score_1");
        go_score_2 = GameObject.Find("go_score_2");
        go_score_3 = GameObject.Find("go_score_3");
        go_score_4 = GameObject.Find("go_score_4");

        s11 = GameObject.Find("s11");
        s22 = GameObject.Find("s22");
        s33 = GameObject.Find("s33");
        s44 = GameObject.Find("s44");

        check();
    }

    void Update()
    {

    }

    public void check()
    {


        // Below 10, places two to four are scaled to zero in every set; place one keeps whatever
        // scale it already had.
        if (score < 10)
        {
            num1 = score;
            num2 = 0;
            num3 = 0;
            num4 = 0;

            num_point_2.transform.localScale = new Vector2(0f, 0f);
            num_point_3.transform.localScale = new Vector2(0f, 0f);
            num_point_4.transform.localScale = new Vector2(0f, 0f);

            go_score_2.transform.localScale = new Vector2(0f, 0f);
            go_score_3.transform.localScale = new Vector2(0f, 0f);
            go_score_4.transform.localScale = new Vector2(0f, 0f);

            s22.transform.localScale = new Vector2(0f, 0f);
            s33.transform.localScale = new Vector2(0f, 0f);
            s44.transform.localScale = new Vector2(0f, 0f);
            showSprite();
        }

        else if (score < 100)
        {
            // Example: 47 gives 4 and 7, with places one and two shown.
            num1 = score / 10;
            num2 = score % 10;
            num3 = 0;
            num4 = 0;

            num_point_1.transform.localScale = new Vector2(1f, 1f);
            num_point_2.transform.localScale = new Vector2(1f, 1f);
            num_point_3.transform.localScale = new Vector2(0f, 0f);
            num_point_4.transform.localScale = new Vector2(0f, 0f);

            go_score_1.transform.localScale = new Vector2(1f, 1f);
            go_score_2.transform.localScale = new Vector2(1f, 1f);
            go_score_3.transform.localScale = new Vector2(0f, 0f);
            go_score_4.transform.localScale = new Vector2(0f, 0f);

            s11.transform.localScale = new Vector2(1f, 1f);
            s22.transform.localScale = new Vector2(1f, 1f);
            s33.transform.localScale = new Vector2(0f, 0f);
            s44.transform.localScale = new Vector2(0f, 0f);
            showSprite();
        }

        else if (score < 1000)
        {
            // Example: 356 gives 3, 5 and 6.
            num1 = score / 100;
            // (score % 100) % 10 is the same as score % 10.
            num2 = (score % 100)/10;
            num3 = (score % 100) % 10;
            num4 = 0;

            num_point_1.transform.localScale = new Vector2(1f, 1f);
            num_point_2.transform.localScale = new Vector2(1f, 1f);
            num_point_3.transform.localScale = new Vector2(1f, 1f);
            num_point_4.transform.localScale = new Vector2(0f, 0f);

            go_score_1.transform.localScale = new Vector2(1f, 1f);
            go_score_2.transform.localScale = new Vector2(1f, 1f);
            go_score_3.transform.localScale = new Vector2(1f, 1f);
            go_score_4.transform.localScale = new Vector2(0f, 0f);

            s11.transform.localScale = new Vector2(1f, 1f);
            s22.transform.localScale = new Vector2(1f, 1f);
            s33.transform.localScale = new Vector2(1f, 1f);
            s44.transform.localScale = new Vector2(0f, 0f);
            showSprite();

        }

        else
        {
            // Example: 1356 gives 1, 3, 5 and 6.
            num1 = score / 1000;
            // Each lower place comes from the remainder below the higher place: 1356 % 1000 is
            // 356, and 356 / 100 is 3; 1356 % 100 is 56, and 56 / 10 is 5.
            num2 = (score % 1000) / 100;
            num3 = (score % 100) / 10;
            num4 = score % 10;

            num_point_1.transform.localScale = new Vector2(1f, 1f);
            num_point_2.transform.localScale = new Vector2(1f, 1f);
            num_point_3.transform.localScale = new Vector2(1f, 1f);
            num_point_4.transform.localScale = new Vector2(1f, 1f);

            go_score_1.transform.localScale = new Vector2(1f, 1f);
            go_score_2.transform.localScale = new Vector2(1f, 1f);
            go_score_3.transform.localScale = new Vector2(1f, 1f);
            go_score_4.transform.localScale = new Vector2(1f, 1f);

            s11.transform.localScale = new Vector2(1f, 1f);
            s22.transform.localScale = new Vector2(1f, 1f);
            s33.transform.localScale = new Vector2(1f, 1f);
            s44.transform.localScale = new Vector2(1f, 1f);
            showSprite();
        }
    }

    public void showSprite()
    {
        // LoadAll runs on every redraw, and each digit indexes the returned array directly. Hidden
        // places still get the sprite at index 0 but stay invisible at scale zero.
        Sprite[] coo = Resources.LoadAll<Sprite>("n_1");
        num_point_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        num_point_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
        num_point_3.GetComponent<SpriteRenderer>().sprite = coo[num3];
        num_point_4.GetComponent<SpriteRenderer>().sprite = coo[num4];

        go_score_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        go_score_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
        go_score_3.GetComponent<SpriteRenderer>().sprite = coo[num3];
        go_score_4.GetComponent<SpriteRenderer>().sprite = coo[num4];

        s11.GetComponent<SpriteRenderer>().sprite = coo[num1];
        s22.GetComponent<SpriteRenderer>().sprite = coo[num2];
        s33.GetComponent<SpriteRenderer>().sprite = coo[num3];
        s44.GetComponent<SpriteRenderer>().sprite = coo[num4];
    }
}
