using UnityEngine;

/// <summary>
/// Enemy5 cutscene. When its length in scaled time has passed, it raises gamechalooo so General
/// switches to driving.
/// </summary>
public class Enemy5 : MonoBehaviour {

	// The cutscene's length in seconds, set in the scene.
	public float timer;
	public static bool gamechalooo;

	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer < 0f) {
			gamechalooo = true;
			// Turning this script off raises the signal once.
			enabled = false;
		}
	}
}
