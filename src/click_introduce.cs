using UnityEngine;

public class click_introduce : MonoBehaviour {
	public static bool click_normal;
	public static bool not_click_man;
	public static bool click_yellow;
	public static bool click_pink;
	public static bool click_xanh;
}
