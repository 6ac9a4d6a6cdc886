/*
 * Draws the static index_bonus as one or two digit sprites from the n_1 sheet in Resources. check
 * splits the value into digits and sets the second digit's scale, then showSprite assigns the
 * sprites.
 */
using UnityEngine;

public class show_bonus : MonoBehaviour {
    
    public static int index_bonus;

    private int num1, num2;

    private GameObject go_bonus_1, go_bonus_2;

	void Start () {

        go_bonus_1 = GameObject.Find("go_bonus_1");
        go_bonus_2 = GameObject.Find("go_bonus_2");
	}

	void Update () {
	
	}

    public void check()
    {

        // Below 10 the second digit object is scaled to zero, so only one digit shows.
        if(index_bonus < 10)
        {
            num1 = index_bonus;
            num2 = 0;
            

            go_bonus_1.transform.localScale = new Vector2(1f, 1f);
            go_bonus_2.transform.localScale = new Vector2(0,0);

            showSprite();
        }

        else if(index_bonus < 100)
        {
            // Example: 47 gives tens 4 and units 7. Values of 100 or more match neither branch, so
            // the sprites keep whatever they showed before.
            num1 = index_bonus / 10;
            num2 = index_bonus % 10;
            

            go_bonus_1.transform.localScale = new Vector2(1f, 1f);
            go_bonus_2.transform.localScale = new Vector2(1f, 1f);

            showSprite();
        }
    }

    public void showSprite()
    {
        // Each digit is used directly as an index into the loaded sprite array.
        Sprite[] coo = Resources.LoadAll<Sprite>("n_1");
        go_bonus_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        go_bonus_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
    }
}
