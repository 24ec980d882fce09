// Stand-in for the Unity engine, which cannot run here: only the members that src/ calls, doing
// their work for real. Engine.cs plays the host's part.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum Space { World, Self }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		/// <summary>
		/// A zero vector gives NaN components here, because its length of 0 is divided by; Unity's
		/// normalized returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1f / (float)Math.Sqrt (Dot (this, this))); } }
		public override string ToString () { return string.Format ("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red { get { return new Color { r = 1f, a = 1f }; } }
	}

	public static class Time {
		// deltaTime is set by Engine.Step: the frame's step times timeScale.
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Application {
		public static int loadedLevel;
		public static string openedURL;
		/// <summary>
		/// Only records the index: no scene is loaded and no object is removed, unlike Unity, which
		/// replaces the scene.
		/// </summary>
		public static void LoadLevel (int index) { loadedLevel = index; }
		public static void OpenURL (string url) { openedURL = url; }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Object {
		/// <summary>
		/// Only queues the object for Engine.Step, which drops a queued GameObject at the end of
		/// the frame; a queued component stays, and nothing compares equal to null afterwards,
		/// unlike Unity.
		/// </summary>
		public static void Destroy (Object obj) { Engine.doomed.Add (obj); }
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		public bool activeInHierarchy { get { return active; } }
		public void SetActive (bool value) { active = value; }
		public T GetComponent<T> () where T : Component { return (T)components.Find (c => c is T); }
		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public static GameObject Find (string name) { return Engine.objects.Find (o => o.active && o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		// The object's own axes in world space.
		public Vector3 right = new Vector3 (1f, 0f, 0f), up = Vector3.up, forward = Vector3.forward;

		public void Translate (Vector3 move) { Translate (move, Space.Self); }
		public void Translate (Vector3 move, Space space) {
			position += space == Space.World ? move : right * move.x + up * move.y + forward * move.z;
		}
		// Degrees about the object's own axes, applied as Unity does: y, then x, then z.
		public void Rotate (Vector3 eulers) {
			Turn (up, eulers.y);
			Turn (right, eulers.x);
			Turn (forward, eulers.z);
		}
		public void LookAt (Vector3 point) {
			forward = (point - position).normalized;
			right = Vector3.Cross (Vector3.up, forward).normalized;
			up = Vector3.Cross (forward, right);
		}
		void Turn (Vector3 axis, float degrees) {
			double rad = degrees * Math.PI / 180.0;
			float cos = (float)Math.Cos (rad), sin = (float)Math.Sin (rad);
			Func<Vector3, Vector3> turn = v => v * cos + Vector3.Cross (axis, v) * sin + axis * (Vector3.Dot (axis, v) * (1f - cos));
			right = turn (right);
			up = turn (up);
			forward = turn (forward);
		}
	}

	public class Animation : Behaviour {
		// The clip that is playing, null when none is.
		public string playing;
		public void Play () { playing = "default"; }
		public void Play (string clip) { playing = clip; }
		public void Stop () { playing = null; }
		public void Stop (string clip) { if (playing == clip) playing = null; }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Collision {
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
		public Color color;
	}
}
