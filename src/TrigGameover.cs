/*
 * Ends the game on contact with a Truck- or Human-tagged object by setting timeScale to 0 and
 * showing the game-over panel. In the truck case it also removes the jeep and shows an ad.
 */
using UnityEngine;

public class TrigGameover : MonoBehaviour {
	public GameObject gameoverpanel;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Truck") {
			Destroy (GameObject.Find ("jeep"));
			GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Starst ();
			GameObject.Find ("jeep").GetComponent<RCCCarControllerV2> ().enabled = false;
			Time.timeScale = 0;
			gameoverpanel.SetActive (true);
		}
		if (col.gameObject.tag == "Human") {
			Time.timeScale = 0;
			gameoverpanel.SetActive (true);
		}
	}
}
