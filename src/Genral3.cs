/*
 * Controls a level that opens in a shooting view and moves to driving once Skipp is called. Skipp
 * plays the wolf's death animation, hides the jeep and the shooting view, shows the truck and car
 * canvas, and raises skipped. Two seconds later, Update reveals the destination and arrow objects
 * and stops the wolf animation. The other handlers pause, resume and load scenes, setting
 * AudioListener.pause alongside Time.timeScale.
 */
using UnityEngine;

public class Genral3 : MonoBehaviour {
	//NormalCameraCanvas
	public GameObject pausepanel;
	public GameObject rcccanvas;
	public GameObject normalcanvas;
	public GameObject shooting;
	public GameObject Truck;
	public GameObject Wolf;
	public GameObject stdestination;
	public GameObject Array;
	float timer;
	bool skipped;
	void Start () {
		Time.timeScale = 1f;
		normalcanvas.SetActive (true);
		shooting.SetActive (true);
		rcccanvas.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (skipped) {
			timer += Time.deltaTime;
			if (timer > 2f) {
				stdestination.SetActive (true);
				Array.SetActive (true);
				Wolf.GetComponent<Animation> ().Stop ();
				timer = 0f;
				skipped = false;
			}
		}

	}public void Skipp(){

		normalcanvas.SetActive (false);
		Wolf.GetComponent<Animation> ().Play ("4LegsDeath");
		Wolf.GetComponent<BoxCollider> ().enabled = false;
		// GameObject.Find only sees active objects, so this needs the jeep to be active. Once it
		// is hidden here, a repeated Skipp would get null.
		GameObject.Find ("jeep").SetActive (false);
		shooting.SetActive (false);
		Truck.SetActive (true);

		rcccanvas.SetActive (true);
		skipped = true;

	
	}
	public void Pausee(){
		AudioListener.pause = true;

		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Starst ();
		Time.timeScale = 0;
		pausepanel.SetActive (true);
	}public void Resum(){

		AudioListener.pause = false;
		Time.timeScale = 1;
		pausepanel.SetActive (false);
	}
	public void Restart(){

		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Mainmenu(){

		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}public void Quest3(){
		AudioListener.pause = false;

		Time.timeScale = 1;
		Application.LoadLevel (5);
	}
}
