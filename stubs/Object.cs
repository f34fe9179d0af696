// Stand-in for Unity's object model (UnityEngine): objects, components, behaviours and the hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool alive = true;

		public static implicit operator bool (Object o) { return o != null && o.alive; }

		/// <summary>
		/// Destroy takes only GameObjects here and removes them and their children at once. Unity's
		/// Destroy also accepts components and waits until the end of the frame.
		/// </summary>
		public static void Destroy (Object o)
		{
			GameObject go = (GameObject)o;
			if (!go.alive) return;
			foreach (GameObject child in Engine.objects.ToArray ())
				if (child.transform.parent == go.transform) Destroy (child);
			go.alive = false;
			foreach (Component c in go.components) c.alive = false;
			Engine.objects.Remove (go);
		}

		public static void DontDestroyOnLoad (Object o)
		{
			((Component)o).gameObject.kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public void SendMessage (string message) { gameObject.SendMessage (message); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) { Engine.Run (this, routine); }

		public void InvokeRepeating (string method, float delay, float rate)
		{
			Engine.invokes.Add (new Engine.Invoke { owner = this, method = method, next = Time.time + delay, rate = rate });
		}

		public void CancelInvoke (string method)
		{
			Engine.invokes.RemoveAll (i => i.owner == this && i.method == method);
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, kept;

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public bool activeInHierarchy {
			get { return active && alive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Awake waits here for the next Engine frame, while Unity's AddComponent calls Awake at
		/// once on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() { return (T)Add (typeof(T)); }

		Component Add (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (Get (r.type) == null) Add (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		Component Get (Type type) { return components.Find (c => type.IsInstanceOfType (c)); }
		public T GetComponent<T> () where T : Component { return (T)Get (typeof(T)); }

		public void SendMessage (string message)
		{
			foreach (Component c in components.ToArray ()) Engine.Call (c, message);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward { get { return rotation * Vector3.forward; } }
	}
}
