/*
 * Handles the deer chase. Skipp ends it early by swapping the deer and cheetah for the second deer
 * and the human, clearing Quest5.abc and showing the destination. Update swaps human2 for human3
 * four seconds after Checkpoint.canvaschalao is raised.
 */
using UnityEngine;

public class Genral5 : MonoBehaviour {

	public GameObject Destination1;
	public GameObject normalcanvas;
	public GameObject shotingcanvas;
	public GameObject Cheetah;
	public GameObject deercamera;
	public GameObject human;
	public GameObject deer1;
	public GameObject Human;
	public GameObject human2;
	public GameObject human3;
	float timer;
	public GameObject Canvas;
	public GameObject deer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Checkpoint.canvaschalao == true) {
			timer += Time.deltaTime;
			if (timer > 4f) {
				deer1.SetActive (false);
				human2.SetActive (false);
				human3.SetActive (true);
				Canvas.SetActive (true);
				Checkpoint.canvaschalao = false;
				timer = 0f;

			}

		}
	
	}
	public void Skipp(){
		deer.SetActive (false);
		deer1.SetActive (true);
		// Clearing Quest5.abc stops Quest5's timed death sequence if it has already started,
		// because Quest5 resets its timer while the flag is false.
		Quest5.abc = false;
		shotingcanvas.SetActive (false);
		Destination1.SetActive (true);
		normalcanvas.SetActive (true);
		Cheetah.SetActive (false);
		deercamera.SetActive (false);
		human.SetActive (true);

	
	}
	public void Nextlevel(){
		AudioListener.pause = false;
		Time.timeScale = 1f;
		Application.LoadLevel (9);
	
	}
}
