/*
 * Handles the main menu buttons by the clicked object's name. btn_play keeps the Music_menu object
 * alive across scene loads and loads select_lv 0.3 seconds later. btn_help slides the menu pieces
 * away over two seconds and, half a second later, starts sliding the help panel into view.
 */
using UnityEngine;

public class click_mainmenu : MonoBehaviour
{
    private GameObject main_menu;

    void Start()
    {
        main_menu = GameObject.Find("Music_menu");
    }

    void Update()
    {

    }

    void OnMouseDown()
    {
        if (name == "btn_play")
        {

            // This must run before the load so that Music_menu survives into select_lv.
            DontDestroyOnLoad(main_menu);
            Invoke("delaySelect_level", 0.3f);
        }

        if (name == "btn_help")
        {
            GameObject btn = GameObject.Find("btn");
            iTween.MoveTo(btn, new Vector2(0, -7), 2f);

            GameObject btnn = GameObject.Find("btnn");
            iTween.MoveTo(btnn, new Vector2(-4f, -7f), 2f);
            btnn.transform.localScale = new Vector2(0f, 0f);

            GameObject bgg = GameObject.Find("bgg");
            bgg.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(bgg, new Vector2(-0.8f, 10), 2f);

            Invoke("delay_help", 0.5f);
        }
    }

    void delaySelect_level()
    {
        Application.LoadLevel("select_lv"); 
    }

    void delay_help()
    {
        GameObject help = GameObject.Find("help");
        iTween.MoveTo(help, new Vector2(0f, -0.5f), 2f);
    }

  
}
