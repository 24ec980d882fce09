/*
 * Runs the main menu. Start requests an ad. Ply shows an ad and swaps the menu for the loading
 * panel, and one second later Update loads scene 1. The other two buttons open store pages in the
 * browser.
 */
using UnityEngine;

public class Menuu : MonoBehaviour {
	public GameObject Loadingpanel;
	public GameObject main;
	float timer;
	bool loading;

	// Use this for initialization
	void Start () {
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Reqqq ();
		// Clears any audio pause left over from a scene that was exited while paused.
		AudioListener.pause = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (loading) {
			timer += Time.deltaTime;
			if (timer > 1f) {

				Application.LoadLevel (1);
				timer = 0f;
				loading = false;
			}
		}
	}public void	Ply(){
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Starst ();
		loading = true;
		Loadingpanel.SetActive (true);
		main.SetActive (false);
	}public void Moree(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
	}public void RateUss(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solvavel.BabyAnimalsRescueTransport");
	
	}
}
