/*
 * check splits the public high_score field into decimal digits and sets each digit object's scale
 * to 1 or 0, so only the needed places show. It then calls showSprite, which loads the n_1 sprite
 * sheet from Resources and uses each digit as the index of the sprite to draw. The four digit
 * objects are looked up by name in Start, so check can only work after Start has run.
 */
using UnityEngine;

/// <summary>
/// Draws high_score using up to four digit sprites; the fourth shows from 1000 on.
/// </summary>
public class show_high_score : MonoBehaviour {

    public int high_score;

    /// <summary>
    /// Digit values from 0 to 9, most significant first; places that are not used are set to 0.
    /// </summary>
    public int num1, num2, num3, num4;

    private GameObject go_high_score_1, go_high_score_2, go_high_score_3, go_high_score_4;

    void Start()
    {
        go_high_score_1 = GameObject.Find("go_high_score_1");
        go_high_score_2 = GameObject.Find("go_high_score_2");
        go_high_score_3 = GameObject.Find("go_high_score_3");
        go_high_score_4 = GameObject.Find("go_high_score_4");
    }

    void Update()
    {

    }

    public void check()
    {

        // Below 10, places two to four are scaled to zero; place one keeps whatever scale it
        // already had.
        if (high_score < 10)
        {
            num1 = high_score;
            num2 = 0;
            num3 = 0;
            num4 = 0;

            go_high_score_2.transform.localScale = new Vector2(0f, 0f);
            go_high_score_3.transform.localScale = new Vector2(0f, 0f);
            go_high_score_4.transform.localScale = new Vector2(0f, 0f);
            showSprite();
        }

        else if (high_score < 100)
        {
            // Example: 58 gives 5 and 8.
            num1 = high_score / 10;
            num2 = high_score % 10;
            num3 = 0;
            num4 = 0;

            go_high_score_1.transform.localScale = new Vector2(1f, 1f);
            go_high_score_2.transform.localScale = new Vector2(1f, 1f);
            go_high_score_3.transform.localScale = new Vector2(0f, 0f);
            go_high_score_4.transform.localScale = new Vector2(0f, 0f);
            showSprite();
        }

        else if (high_score < 1000)
        {
            // Example: 305 gives 3, 0 and 5; (x % 100) % 10 equals x % 10.
            num1 = high_score / 100;
            num2 = (high_score % 100)/10;
            num3 = (high_score % 100) % 10;
            num4 = 0;

            go_high_score_1.transform.localScale = new Vector2(1f, 1f);
            go_high_score_2.transform.localScale = new Vector2(1f, 1f);
            go_high_score_3.transform.localScale = new Vector2(1f, 1f);
            go_high_score_4.transform.localScale = new Vector2(0f, 0f);
            showSprite();

        }

        else
        {
            // Example: 1472 gives 1, 4, 7 and 2.
            num1 = high_score / 1000;
            num2 = (high_score % 1000) / 100;
            num3 = (high_score % 100) / 10;
            num4 = high_score % 10;

            go_high_score_1.transform.localScale = new Vector2(1f, 1f);
            go_high_score_2.transform.localScale = new Vector2(1f, 1f);
            go_high_score_3.transform.localScale = new Vector2(1f, 1f);
            go_high_score_4.transform.localScale = new Vector2(1f, 1f);
            showSprite();
        }
    }

    /// <summary>
    /// LoadAll runs on every call. Hidden places still get the sprite at index 0 but stay invisible
    /// at scale zero.
    /// </summary>
    public void showSprite()
    {
        Sprite[] coo = Resources.LoadAll<Sprite>("n_1");
        go_high_score_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        go_high_score_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
        go_high_score_3.GetComponent<SpriteRenderer>().sprite = coo[num3];
        go_high_score_4.GetComponent<SpriteRenderer>().sprite = coo[num4];
    }
}
