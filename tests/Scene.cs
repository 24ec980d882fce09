using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's static flags and the engine's Time and AudioListener are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts afresh, with the "Admob" object and the jeep that the scripts find by name.
/// </summary>
public abstract class Scene {
	protected readonly GoogleMobileAdsDemoScript ad;
	protected readonly RCCCarControllerV2 car;

	protected Scene () {
		Engine.Reset ();
		Tiger.gamechalooo = Bear.gamechalooo = Enemy5.gamechalooo = false;
		General.timerr = General.dosra = General.teesra = General.choota = General.panchwa = false;
		Checkpoint.canvaschalao = Quest5.abc = false;
		CnControls.SimpleJoystick.chaal = true;
		ad = Add<GoogleMobileAdsDemoScript> ("Admob");
		car = Add<RCCCarControllerV2> ("jeep");
	}

	protected static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	protected static MonoBehaviour Add (Type script) {
		return (MonoBehaviour)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (script).Invoke (new GameObject (script.Name), null);
	}

	/// <summary>
	/// Fills the script's empty public fields as its scene would, each with an object named after the field.
	/// </summary>
	protected static T Wired<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (script) != null)
				continue;
			if (f.FieldType == typeof (GameObject))
				f.SetValue (script, new GameObject (f.Name));
			if (f.FieldType == typeof (Animation))
				f.SetValue (script, Add<Animation> (f.Name));
			if (f.FieldType == typeof (Text))
				f.SetValue (script, Add<Text> (f.Name));
		}
		return script;
	}

	/// <summary>
	/// An object with a tag and a collider, for touches and triggers.
	/// </summary>
	protected static GameObject Tagged (string tag) {
		GameObject o = new GameObject (tag) { tag = tag };
		o.AddComponent<BoxCollider> ();
		return o;
	}

	protected static GameObject Placed (string name, float x, float z) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0f, z);
		return o;
	}

	protected static void Call (object script, string method) {
		script.GetType ().GetMethod (method).Invoke (script, null);
	}

	/// <summary>
	/// Steps frames of 0.1 s for the given time.
	/// </summary>
	protected static void Run (float seconds) {
		for (int i = 0; i < Math.Round (seconds * 10f); i++)
			Engine.Step (0.1f);
	}

	protected static void On (params GameObject[] objects) {
		foreach (GameObject o in objects)
			Assert.True (o.activeInHierarchy, o.name + " should show");
	}

	protected static void Off (params GameObject[] objects) {
		foreach (GameObject o in objects)
			Assert.False (o.activeInHierarchy, o.name + " should be hidden");
	}
}
