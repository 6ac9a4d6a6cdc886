using UnityEngine;

/// <summary>
/// One-shot flag: set when the kills reach a wave's threshold, read and cleared by config.
/// </summary>
public class check_final : MonoBehaviour {
	public static bool checkFinal;
}
