// Replacement of the iTween tween library (written from the game's calls, not iTween's code):
// MoveTo, MoveFrom, ScaleTo, ScaleFrom and FadeTo tween over the given seconds through the frame
// loop. The From forms jump to the given value and go back to where the object was. A new tween
// of the same kind on an object replaces the one running there.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public string kind;
	public Vector3 from, to;
	public float duration, elapsed;

	public static void MoveTo (GameObject target, Vector3 position, float time) { Begin (target, "move", target.transform.position, position, time); }
	public static void MoveFrom (GameObject target, Vector3 position, float time) { Begin (target, "move", position, target.transform.position, time); }
	public static void ScaleTo (GameObject target, Vector3 scale, float time) { Begin (target, "scale", target.transform.localScale, scale, time); }
	public static void ScaleFrom (GameObject target, Vector3 scale, float time) { Begin (target, "scale", scale, target.transform.localScale, time); }

	// Fades the alpha of the object's sprite renderers, its children's too.
	public static void FadeTo (GameObject target, float alpha, float time)
	{
		SpriteRenderer[] all = Renderers (target.transform);
		Begin (target, "fade", new Vector3 (all.Length > 0 ? all[0].color.a : 1f, 0), new Vector3 (alpha, 0), time);
	}

	static void Begin (GameObject target, string kind, Vector3 from, Vector3 to, float time)
	{
		foreach (iTween old in target.GetComponents<iTween> ())
			if (old.kind == kind) { old.kind = null; Destroy (old); }
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.duration = time;
		tween.Apply (from);
	}

	void Update ()
	{
		if (kind == null) return;
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Clamp01 (elapsed / duration) : 1f;
		Apply (Vector3.Lerp (from, to, t));
		if (t >= 1f) { kind = null; Destroy (this); }
	}

	void Apply (Vector3 value)
	{
		if (kind == "move") transform.position = value;
		if (kind == "scale") transform.localScale = value;
		if (kind == "fade")
			foreach (SpriteRenderer r in Renderers (transform)) r.color = new Color (r.color.r, r.color.g, r.color.b, value.x);
	}

	static SpriteRenderer[] Renderers (Transform t)
	{
		System.Collections.Generic.List<SpriteRenderer> all = new System.Collections.Generic.List<SpriteRenderer> ();
		if (t.GetComponent<SpriteRenderer> ()) all.Add (t.GetComponent<SpriteRenderer> ());
		foreach (Transform child in t) all.AddRange (Renderers (child));
		return all.ToArray ();
	}
}
