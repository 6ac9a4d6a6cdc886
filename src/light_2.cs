using UnityEngine;

/// <summary>
/// Fades the light's colour back and forth between color1 and color2 over a period of duration
/// seconds.
/// </summary>
public class light_2 : MonoBehaviour {
	public Light lt;
	public Color color1 = Color.green;
	public Color color2 = Color.red;
	public float duration = 1.0f;
	// Use this for initialization
	void Start () {
		
		lt = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		float phi = Mathf.PingPong(Time.time, duration)/duration;
		lt.color = Color.Lerp(color1, color2, phi);
	}
}
