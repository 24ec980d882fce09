/*
 * Waits five seconds in the loading scene, then loads the scene picked by whichever General level
 * flag is set. If no flag is set, it keeps checking and never loads.
 */
using UnityEngine;

public class Loadd : MonoBehaviour {

	float timer;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if (timer >5f) {
			if (General.dosra == true) {
				Application.LoadLevel (3);
				ResetTimer ();
			}
			if (General.teesra == true) {
				Application.LoadLevel (4);
				ResetTimer ();
			}
			if (General.choota == true) {
				Application.LoadLevel (5);
				ResetTimer ();
			}
			if (General.panchwa == true) {
				Application.LoadLevel (6);
				ResetTimer ();
			}

		}
	}void ResetTimer(){
		timer = 0f;
	}
}
