/*
 * Draws the static numCombo with one or two sprites from the num sheet, using the child objects
 * num_combo_1 and num_combo_2 found in Start.
 */
using UnityEngine;

public class show_num_combo : MonoBehaviour {

    public static int numCombo;

    private int num1, num2;

    private GameObject num_combo_1, num_combo_2;

    // Use this for initialization
    void Start () {
        num_combo_1 = transform.FindChild("num_combo_1").gameObject;
        num_combo_2 = transform.FindChild("num_combo_2").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void check()
    {
        if(numCombo < 10)
        {
            num1 = numCombo;
            num2 = 0;
           
            num_combo_2.transform.localScale = new Vector2(0f, 0f);

            show_sprite();
        }

        else if(numCombo < 100)
        {
            num1 = numCombo / 10;
            num2 = numCombo % 10;
            
            // From 10 to 99 the second digit is shown at scale 0.35. Example: 23 gives 2 and 3.
            num_combo_2.transform.localScale = new Vector2(0.35f, 0.35f);
            show_sprite();
        }
    }

    private void show_sprite()
    {
        // Uses the num sheet, not the n_1 sheet that the other digit displays use.
        Sprite[] coo = Resources.LoadAll<Sprite>("num");
        num_combo_1.GetComponent<SpriteRenderer>().sprite = coo[num1];
        num_combo_2.GetComponent<SpriteRenderer>().sprite = coo[num2];
    }

  
}
