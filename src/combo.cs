/*
 * Holds static counters shared across scripts; its Start and Update do nothing.
 */
using UnityEngine;

public class combo : MonoBehaviour {

    public static int numCombo = 0;
    public static int num_pow;
    public static int num_sounds_die;
    public static int click_num_sounds_die;

    void Start()
    {

    }

    void Update()
    {

    }
}
