// Stand-in for Unity's built-in components and helpers (UnityEngine): sound, animation, GUIText,
// nav agents, sphere colliders with raycasts, the camera, coroutine waits and attributes.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("sound " + clip.name); }
		public void Stop () { Console.WriteLine ("sound stopped"); }
	}

	public class Animation : Behaviour
	{
		string playing;
		public void Play (string clip) { playing = clip; }
		public bool IsPlaying (string clip) { return playing == clip; }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main { get { GameObject o = GameObject.FindGameObjectWithTag ("MainCamera"); return o ? o.GetComponent<Camera> () : null; } }
	}

	public class NavMeshAgent : Behaviour
	{
		public bool autoBraking = true, autoRepath = true;
		public float baseOffset, speed = 3.5f;
		Vector3? target;

		public Vector3 destination { get { return target ?? transform.position; } set { target = value; } }
		/// <summary>
		/// Sets the target and always returns true. Move then goes straight at speed, with no path
		/// or acceleration, unlike Unity's agent, which plans a NavMesh path.
		/// </summary>
		public bool SetDestination (Vector3 point) { destination = point; return true; }
		public float remainingDistance { get { return (destination - transform.position).magnitude; } }

		internal void Move ()
		{
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination : transform.position + way.normalized * step;
		}
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest sphere that the ray enters; one holding the origin is not hit, as in Unity.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			float nearest = float.MaxValue;
			Vector3 d = direction.normalized;
			// Only sphere colliders count here, at any distance; Unity's Raycast tests every
			// collider type.
			foreach (GameObject o in Engine.objects)
				foreach (Component c in o.components) {
					SphereCollider s = c as SphereCollider;
					if (s == null || !o.activeInHierarchy) continue;
					Vector3 to = o.transform.position - origin;
					float along = Vector3.Dot (to, d), miss = to.magnitude * to.magnitude - along * along;
					float inside = s.radius * s.radius - miss;
					if (inside < 0) continue;
					float t = along - (float)Math.Sqrt (inside);
					if (t >= 0 && t < nearest) {
						nearest = t;
						hit.transform = o.transform;
						hit.point = origin + d * t;
					}
				}
			return hit.transform != null;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
