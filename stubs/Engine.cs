// Stand-in for the Unity player loop: the host registers scene builders, presses input and runs
// frames; each frame runs Awake, Start, NGUI's click, Update, coroutines, invokes, nav agents and
// OnGUI, then a pending scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame here is a fixed 0.125 s times Time.timeScale; in Unity, deltaTime follows
		/// the real frame time.
		/// </summary>
		public const float frameLength = 0.125f;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<string> scenes = new List<string> ();
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		public static Dictionary<string, int> prefs = new Dictionary<string, int> ();
		public static List<string> drawn = new List<string> ();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static HashSet<int> mouse = new HashSet<int> ();
		public static Vector3? tap;
		public static GameObject click;
		public static bool quit;
		public static string scene;
		internal static string loading;
		internal static List<Invoke> invokes = new List<Invoke> ();
		static List<Routine> routines = new List<Routine> ();

		internal class Invoke { public MonoBehaviour owner; public string method; public float next, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; }

		public static void Reset ()
		{
			foreach (GameObject o in objects.ToArray ()) Object.Destroy (o);
			scenes.Clear (); builders.Clear (); prefs.Clear (); invokes.Clear (); routines.Clear ();
			keys.Clear (); mouse.Clear ();
			tap = null; click = null; quit = false; scene = loading = null;
			Time.time = 0; Time.timeScale = 1;
		}

		public static void Register (string name, Action builder)
		{
			scenes.Add (name);
			builders[name] = builder;
		}

		public static void Frame ()
		{
			Time.deltaTime = frameLength * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Component c in Components ())
				if (c.alive && !c.awoken && c.gameObject.activeInHierarchy) {
					c.awoken = true;
					Call (c, "Awake");
				}
			foreach (Component c in Components ())
				if (Live (c) && !c.started) {
					c.started = true;
					IEnumerator start = Call (c, "Start") as IEnumerator;
					if (start != null) Run ((MonoBehaviour)c, start);
				}
			if (click) click.SendMessage ("OnClick");
			click = null;
			foreach (Component c in Components ())
				if (Live (c) && c.started) Call (c, "Update");
			// A routine stops here only when its owner is destroyed; Unity also stops an object's
			// coroutines when the object is deactivated.
			foreach (Routine r in routines.ToArray ())
				if (!r.owner.alive) routines.Remove (r);
				else if (Time.time >= r.until) Step (r);
			foreach (Invoke i in invokes.ToArray ())
				if (!i.owner.alive) invokes.Remove (i);
				else if (Time.time >= i.next && invokes.Contains (i)) {
					i.next += i.rate;
					Call (i.owner, i.method);
				}
			foreach (Component c in Components ())
				if (c is NavMeshAgent && Live (c)) ((NavMeshAgent)c).Move ();
			drawn.Clear ();
			foreach (Component c in Components ())
				if (Live (c) && c.started) Call (c, "OnGUI");
			tap = null;
			keys.Clear ();
			mouse.Clear ();
			if (loading != null) Load ();
		}

		static void Load ()
		{
			foreach (GameObject o in objects.ToArray ()) {
				GameObject root = o;
				while (root.transform.parent != null) root = root.transform.parent.gameObject;
				if (!root.kept) Object.Destroy (o);
			}
			scene = loading;
			loading = null;
			builders[scene] ();
		}

		static List<Component> Components ()
		{
			List<Component> all = new List<Component> ();
			foreach (GameObject o in objects.ToArray ()) all.AddRange (o.components);
			return all;
		}

		static bool Live (Component c)
		{
			return c.alive && (!(c is Behaviour) || ((Behaviour)c).enabled) && c.gameObject.activeInHierarchy;
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			if (!r.body.MoveNext ()) routines.Remove (r);
			else r.until = r.body.Current is WaitForSeconds ? Time.time + ((WaitForSeconds)r.body.Current).seconds : 0;
		}

		internal static object Call (Component c, string message)
		{
			MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke (c, null);
		}
	}
}
