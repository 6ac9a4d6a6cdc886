using UnityEngine;

/// <summary>
/// Holds the message that CSharp2 shows.
/// </summary>
public class JS1 : MonoBehaviour {
	public string message;
}
