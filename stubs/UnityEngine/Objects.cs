// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. Objects live in Engine.objects; Engine runs their Start/Update calls and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		/// <summary>
		/// Only a null reference gives false in this stub. Unity also gives false for an object
		/// that has been destroyed.
		/// </summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }

		/// <summary>A clone of the object and its components, added to the scene at the given place.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, and only its own components are copied, not
			// its child objects. Unity clones any Object and copies a GameObject's whole
			// hierarchy.
			GameObject src = (GameObject)original, go = new GameObject (src.name + "(Clone)");
			go.tag = src.tag;
			foreach (Component c in src.components)
				if (!(c is Transform))
					go.Attach (c.Clone ());
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.transform.localScale = src.transform.localScale;
			return go;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)Attach (new Transform ());
			Engine.objects.Add (this);
		}

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component, new () { return (T)Attach (new T ()); }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		/// <summary>
		/// This stub matches the exact name only. Unity's Find also accepts a slash path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Calls the method, of any visibility, on every component that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			if (Engine.Message (this, methodName, value) == 0)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.GetComponent<T> ();
				if (c != null)
					return c;
			}
			return default (T);
		}

		internal virtual Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		/// <summary>
		/// This returns nothing here, where Unity returns the Coroutine it started.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine, null); }
		public void StartCoroutine (string methodName, object value = null)
		{
			MethodInfo m = Engine.Method (GetType (), methodName);
			Engine.StartCoroutine (this, (IEnumerator)m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value }), methodName);
		}
		public void StopCoroutine (string methodName) { Engine.StopCoroutine (this, methodName); }

		internal override Component Clone ()
		{
			MonoBehaviour c = (MonoBehaviour)base.Clone ();
			c.started = false;
			return c;
		}
	}

	/// <summary>position is the parent's position plus localPosition; rotation is kept as Euler angles, added the
	/// same way, each in [0, 360) as Unity reports them.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition, localScale = new Vector3 (1, 1, 1);
		Vector3 localEuler;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 position {
			// In this stub the parent's rotation and scale play no part. Unity applies both when
			// turning localPosition into position.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 localEulerAngles {
			get { return localEuler; }
			set { localEuler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEuler : Wrapped (parent.eulerAngles + localEuler); }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public Vector3 up {
			get { double z = eulerAngles.z * Math.PI / 180; return new Vector3 ((float)-Math.Sin (z), (float)Math.Cos (z), 0); }
		}

		public Transform FindChild (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				t = t.children.FirstOrDefault (c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform GetChild (int index) { return children [index]; }

		static float Wrap (float a) { a %= 360f; return a < 0 ? a + 360f : a; }
		static Vector3 Wrapped (Vector3 v) { return new Vector3 (Wrap (v.x), Wrap (v.y), Wrap (v.z)); }
	}
}
