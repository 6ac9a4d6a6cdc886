/*
 * Each frame blends the camera background between color1 and color2, each leg taking duration
 * seconds.
 */
using UnityEngine;

public class change_color_camera : MonoBehaviour {
	private Camera camera;
	public Color color1 = Color.blue;
	public Color color2 = Color.red;
	public float duration = 3.0f;
	void Start () {
		
		camera = GetComponent<Camera> ();
		camera.clearFlags = CameraClearFlags.SolidColor;
	}
	
	
	void Update () {
		// With duration 3, Time.time 4.5 gives PingPong 1.5, so t = 0.5.
		float t = Mathf.PingPong (Time.time, duration) / duration;
		camera.backgroundColor = Color.Lerp (color1, color2, t);
	}
}
