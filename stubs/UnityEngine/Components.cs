// Stand-in for Unity's engine (not Unity's code): the built-in components the game's scripts use,
// plain and headless: boxes for colliders, names and flags for sprites, sounds and animations.
using System.Linq;

namespace UnityEngine
{
	// A box, size times the object's world scale, at its position; a scale of 0 takes it out.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2 (1, 1), offset;

		internal bool Box (out Vector2 min, out Vector2 max)
		{
			Vector3 s = transform.lossyScale, p = transform.position;
			Vector2 c = new Vector2 (p.x + s.x * offset.x, p.y + s.y * offset.y);
			Vector2 h = new Vector2 (System.Math.Abs (s.x * size.x) / 2, System.Math.Abs (s.y * size.y) / 2);
			min = new Vector2 (c.x - h.x, c.y - h.y);
			max = new Vector2 (c.x + h.x, c.y + h.y);
			return s.x != 0 && s.y != 0;
		}
		internal bool Live { get { return enabled && gameObject.inScene && gameObject.activeInHierarchy; } }
		internal bool Holds (Vector2 point)
		{
			Vector2 min, max;
			return Live && Box (out min, out max) && point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
		}
		internal bool Overlaps (Collider2D other)
		{
			Vector2 a0, a1, b0, b1;
			return Box (out a0, out a1) && other.Box (out b0, out b1) && a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y;
		}
	}

	public class Sprite : Object
	{
		public Bounds bounds;
		public Sprite (string name, float width = 1, float height = 1)
		{
			this.name = name;
			bounds.size = new Vector3 (width, height, 0);
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public int sortingOrder;
		public Color color = Color.white;
		internal bool wasVisible;

		// True while the object is active, not scaled to 0 and inside the camera's view.
		public bool isVisible
		{
			get
			{
				Camera cam = Camera.main;
				Vector3 s = transform.lossyScale, p = transform.position;
				if (!gameObject.inScene || !gameObject.activeInHierarchy || !enabled || s.x == 0 || s.y == 0 || cam == null) return false;
				Vector3 low = cam.ViewportToWorldPoint (new Vector3 (0, 0)), high = cam.ViewportToWorldPoint (new Vector3 (1, 1));
				float hx = System.Math.Abs (s.x) / 2, hy = System.Math.Abs (s.y) / 2;
				return p.x + hx > low.x && p.x - hx < high.x && p.y + hy > low.y && p.y - hy < high.y;
			}
		}
		internal override Component Copy ()
		{
			SpriteRenderer copy = (SpriteRenderer)base.Copy ();
			copy.wasVisible = false;
			return copy;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	// A sound plays for a second after Play, or until paused while loop is set (music).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake, loop;
		bool playing;
		float startedAt;

		public bool isPlaying { get { return enabled && playing && (loop || Time.time - startedAt < 1f); } }
		public void Play ()
		{
			if (!enabled) return;
			playing = true;
			startedAt = Time.time;
		}
		public void Pause () { playing = false; }
		internal override void Switched () { if (enabled && playOnAwake) Play (); }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state = "";
		public void Play (string stateName) { state = stateName; }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public enum CameraClearFlags { Skybox, SolidColor, Depth, Nothing }

	// Orthographic, looking along +z; the screen is Screen.width by Screen.height pixels.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public CameraClearFlags clearFlags;
		public Color backgroundColor;

		public static Camera main
		{
			get { GameObject go = GameObject.FindGameObjectWithTag ("MainCamera"); return go ? go.GetComponent<Camera> () : null; }
		}

		public Vector3 ViewportToWorldPoint (Vector3 v)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector3 (p.x + (v.x - 0.5f) * 2 * w, p.y + (v.y - 0.5f) * 2 * h, p.z + v.z);
		}
		public Vector3 ScreenToWorldPoint (Vector3 s)
		{
			return ViewportToWorldPoint (new Vector3 (s.x / Screen.width, s.y / Screen.height, s.z));
		}
		public Vector3 WorldToScreenPoint (Vector3 w)
		{
			Vector3 low = ViewportToWorldPoint (new Vector3 (0, 0)), high = ViewportToWorldPoint (new Vector3 (1, 1));
			return new Vector3 ((w.x - low.x) / (high.x - low.x) * Screen.width, (w.y - low.y) / (high.y - low.y) * Screen.height, 0);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public static class Physics2D
	{
		// A ray of no length hits the front collider under the point.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Runtime.ColliderAt (origin) };
		}
	}
}
