using UnityEngine;

public class die : MonoBehaviour {
	public static int numDie;

	public void check_show_failed(){
	}
}
