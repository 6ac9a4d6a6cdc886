/*
 * Moves the leuleu marker along the scroll_width bar in proportion to config's numZom_scroll over
 * config.numZom_start.
 */
using UnityEngine;

public class scrollll : MonoBehaviour
{

    public int numScroll;
    private GameObject config_go;
    private GameObject scroll_width;

   

    void Start()
    {
        config_go = GameObject.Find("config");

        scroll_width = GameObject.Find("scroll_width");
    }


    void Update()
    {
        
    }


    public void checkScroll()
    {
        numScroll = config_go.GetComponent<config>().numZom_scroll;

        // The ratio is clamped to 0..1. Example: 5 of 20 gives 0.25, which places leuleu a quarter
        // of the bar sprite's width from its parent's origin.
        float  ratio = (float)numScroll / config.numZom_start;

        if (ratio < 0)
        {
            ratio = 0;
        }

        if(ratio > 1)
        {
            ratio = 1;
        }
        
        GameObject leuleu = GameObject.Find("leuleu");
        leuleu.transform.localPosition = new Vector2(scroll_width.GetComponent<SpriteRenderer>().sprite.bounds.size.x * ratio, 0);
               
    }
   
}
