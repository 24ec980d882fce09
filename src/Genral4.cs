/*
 * Runs a level that opens on a fox camera with a rhino present. It switches to truck driving
 * either seven seconds after Fox.abc is raised, or at once through Skipp. Both paths show the
 * destination and arrow, swap the normal canvas for the car canvas, and replace the rhino and fox
 * camera with the truck. Skipp also raises Fox.xyz. The other handlers pause, resume and load
 * scenes, keeping AudioListener.pause in step with Time.timeScale.
 */
using UnityEngine;

public class Genral4 : MonoBehaviour {
	//NormalCameraCanvas
	public GameObject pausepanel;
	public GameObject rcccanvas;
	public GameObject normalcanvas;
	public GameObject Rhino;
	public GameObject foxcamera;
	public GameObject Truck;
	public GameObject Array;
	public GameObject Destination1;

	float timer;
	void Start () {
		// AudioListener.pause is global and persists across scene loads. It is cleared on entry in
		// case the previous scene was left paused.
		AudioListener.pause = false;

		Time.timeScale = 1f;
		Rhino.SetActive (true);

		Truck.SetActive (false);
		normalcanvas.SetActive (true);
		rcccanvas.SetActive (false);
		foxcamera.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

		if (Fox.abc == true) {
			timer += Time.deltaTime;
			if (timer > 7f) {
				AudioListener.pause = false;
				Destination1.SetActive (true);
				Array.SetActive (true);
				normalcanvas.SetActive (false);
				rcccanvas.SetActive (true);
				Rhino.SetActive (false);
				Truck.SetActive (true);
				foxcamera.SetActive (false);
				timer = 0f;
				Fox.abc = false;
			}
		}

	}public void Skipp(){
		AudioListener.pause = false;
		Destination1.SetActive (true);
		Array.SetActive (true);
		Fox.xyz = true;
		normalcanvas.SetActive (false);
		rcccanvas.SetActive (true);
		Rhino.SetActive (false);
		Truck.SetActive (true);
		foxcamera.SetActive (false);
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
	}public void Quest4(){
		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.LoadLevel (7);
	}
}
