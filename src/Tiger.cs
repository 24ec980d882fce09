/*
 * Plays a timed cutscene. After four seconds of waiting, the bear's die clip starts; it is stopped
 * at 4.5 s, and the tiger's idle clip plays from 5 s. At 6 s the Tigger object is destroyed and
 * the static gamechalooo is raised, which lets General start the driving phase. A collision with a
 * Truck-tagged object ends the game by pausing time and showing the game-over panel.
 */
using UnityEngine;

public class Tiger : MonoBehaviour {
	public GameObject Tigger;

	float timer;
	public GameObject gameoverpanel;
	public Animation bearanimation;
	public Animation Tigeranim;
	public static bool gamechalooo;
	bool animating;
	bool waiting;

	// Use this for initialization
	void Start () {
		waiting = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (waiting) {
			timer += Time.deltaTime;
			if (timer > 4f) {
				
				waiting = false;
				animating = true;
				// timer is reset here, so the animating phase times its steps from zero.
				timer= 0f;
			}
		}


		if (animating) {
			timer += Time.deltaTime;
			// Each step runs on every frame once its time has passed, so Play and Stop repeat
			// until EndCutscene clears animating.
			if (timer > 4f) {
				waiting = false;

				bearanimation.Play ("die");

			}
				
			if (timer > 4.5f) {
				bearanimation.Stop ("die");
			}
			if (timer > 5f) {
				Tigeranim.Play("idle2Legs");
			
			}
			if (timer > 6f) {
				EndCutscene ();

			}
		}
	}
	void EndCutscene(){
		Destroy (Tigger);
		animating = false;
		timer = 0f;
		gamechalooo = true;


	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Truck") {
			Destroy (GameObject.Find ("jeep"));
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Starst ();
			GameObject.Find ("jeep").GetComponent<RCCCarControllerV2> ().enabled = false;
			Time.timeScale = 0;
			gameoverpanel.SetActive (true);
		}
	}
}
