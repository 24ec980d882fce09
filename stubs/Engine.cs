// Stand-in for the host's part that the Unity engine plays: it keeps the objects, calls Start and
// Update each frame, and sends collisions and triggers. Start, Update and the collision methods
// are private in the scripts, so it finds them by name, as Unity does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();

		/// <summary>
		/// Steps one frame of the given length in seconds.
		/// </summary>
		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour b in Running ()) {
				if (!b.started) {
					b.started = true;
					Send (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Running ()) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Send (b, "Update");
			}
			foreach (Object o in doomed)
				objects.Remove (o as GameObject);
			doomed.Clear ();
		}

		/// <summary>
		/// Lets two objects touch: each one's behaviours get OnCollisionEnter with the other.
		/// </summary>
		public static void Touch (GameObject a, GameObject b) {
			SendAll (a, "OnCollisionEnter", new Collision { gameObject = b });
			SendAll (b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		/// <summary>
		/// Lets an object enter a trigger: each one's behaviours get OnTriggerEnter with the other's collider.
		/// </summary>
		public static void Enter (GameObject other, GameObject trigger) {
			SendAll (trigger, "OnTriggerEnter", other.GetComponent<Collider> ());
			SendAll (other, "OnTriggerEnter", trigger.GetComponent<Collider> ());
		}

		/// <summary>
		/// Starts afresh: no objects, time running, audio on, scene 0.
		/// </summary>
		public static void Reset () {
			objects.Clear ();
			doomed.Clear ();
			Time.timeScale = 1f;
			AudioListener.pause = false;
			Application.loadedLevel = 0;
		}

		static List<MonoBehaviour> Running () {
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ()) {
				if (o.activeInHierarchy)
					all.AddRange (o.components.FindAll (c => c is MonoBehaviour && ((MonoBehaviour)c).enabled).ConvertAll (c => (MonoBehaviour)c));
			}
			return all;
		}

		static void SendAll (GameObject target, string message, object arg) {
			if (!target.activeInHierarchy)
				return;
			foreach (Component c in target.components.ToArray ()) {
				if (c is MonoBehaviour)
					Send ((MonoBehaviour)c, message, arg);
			}
		}

		static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
		}
	}
}
