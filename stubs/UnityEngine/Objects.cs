// Stand-in for Unity's engine (not Unity's code): objects, game objects, components and the
// transform hierarchy, with Unity's meaning as the game's scripts use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !(o == null); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object o) { Destroy (o, 0f); }
		public static void Destroy (Object o, float t) { if (o) Runtime.destroys.Add (new KeyValuePair<float, Object> (Time.time + t, o)); }
		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			// A child object here keeps its whole root, unlike Unity, which applies
			// DontDestroyOnLoad only to root objects.
			if (go) go.transform.root.gameObject.kept = true;
		}

		// Clones a game object, or a component's game object, with its children, components and
		// their field values; the clone is in the scene and returns the same kind as the original.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component c = original as Component;
			GameObject copy = ((GameObject)(c ? c.gameObject : original)).Clone (null);
			copy.name += "(Clone)";
			// The rotation argument is ignored in this stub, while Unity gives the clone that
			// rotation.
			copy.transform.position = position;
			copy.Enter ();
			return c ? (Object)copy.GetComponent (c.GetType ()) : copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool inScene, kept;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		// A new object is in the scene, as in Unity; Runtime.Prefab takes it out.
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			inScene = true;
			Runtime.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value && activeInHierarchy) Runtime.AwakeAll (this);
		}

		public T GetComponent<T> () where T : class { return components.OfType<T> ().FirstOrDefault (c => !(c as Component).destroyed); }
		public T[] GetComponents<T> () where T : class { return components.OfType<T> ().ToArray (); }
		public Component GetComponent (Type t) { return components.FirstOrDefault (c => t.IsInstanceOfType (c)); }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			if (inScene && activeInHierarchy) Runtime.AwakeAll (this);
			return c;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		public static GameObject Find (string name)
		{
			return Runtime.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Runtime.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }

		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) copy.Attach (c.Copy ());
			foreach (Transform child in transform)
				child.gameObject.Clone (copy.transform);
			return copy;
		}

		// Puts this object and its children into the scene, or takes them out as an asset.
		internal void Enter ()
		{
			if (activeInHierarchy) Runtime.AwakeAll (this);
		}
		internal void Leave ()
		{
			inScene = false;
			Runtime.objects.Remove (this);
			foreach (Transform child in transform) child.gameObject.Leave ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }

		internal virtual Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled { get { return on; } set { on = value; Switched (); } }
		internal virtual void Switched () { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.awoken = copy.started = false;
			return copy;
		}

		public void Invoke (string method, float time) { Runtime.invokes.Add (new Runtime.Call { owner = this, method = method, due = Time.time + time }); }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Runtime.Call call = new Runtime.Call { owner = this, routine = routine };
			if (Runtime.Advance (call)) Runtime.routines.Add (call);
			return new Coroutine ();
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, localScale = Vector3.one;
		internal Vector3 rotation;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 world = position;
				if (parentT != null) parentT.children.Remove (this);
				parentT = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}
		public Transform root { get { return parentT == null ? this : parentT.root; } }

		internal Vector3 lossyScale
		{
			get
			{
				if (parentT == null) return localScale;
				Vector3 p = parentT.lossyScale;
				return new Vector3 (p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		// World position is the parent's position plus the parent's world scale times localPosition.
		public Vector3 position
		{
			get
			{
				if (parentT == null) return localPosition;
				Vector3 s = parentT.lossyScale, p = parentT.position;
				// Parent rotation is left out in this stub, while Unity's world position also
				// turns by it.
				return new Vector3 (p.x + s.x * localPosition.x, p.y + s.y * localPosition.y, p.z + s.z * localPosition.z);
			}
			set
			{
				if (parentT == null) { localPosition = value; return; }
				Vector3 s = parentT.lossyScale, p = parentT.position;
				localPosition = new Vector3 (Part (value.x - p.x, s.x, localPosition.x), Part (value.y - p.y, s.y, localPosition.y), Part (value.z - p.z, s.z, localPosition.z));
			}
		}
		static float Part (float d, float s, float old) { return s == 0 ? old : d / s; }

		public Transform GetChild (int i) { return children[i]; }
		public Transform FindChild (string name) { return children.FirstOrDefault (c => c.name == name); }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }

		public void Translate (Vector3 v) { position = position + v; }
		public void Rotate (Vector3 euler) { rotation = rotation + euler; }
	}
}
