/*
 * Runs a five-second opening cutscene and then hands control to the player; Skip ends the cutscene
 * early. While abc is true, Update counts to 5 seconds, then swaps the cutscene camera and
 * shooting objects for the human, canvas and checkpoint. Separately, when Checkpoint.canvaschalao
 * is raised, it swaps human2 for human3 after four seconds and clears the flag.
 */
using UnityEngine;

public class Genral2 : MonoBehaviour {

	//Check
	public GameObject Chkpoint;

	public GameObject Human;
	public GameObject human2;
	public GameObject human3;
	public GameObject Shooting;
	public GameObject Canvas;
	public GameObject camera;
	public bool abc;
	public GameObject deer2;

	float timer;


	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;

		Chkpoint.SetActive (false);
		camera.SetActive (true);
		Human.SetActive (false);
		Shooting.SetActive (true);
		Canvas.SetActive (false);
		abc = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (abc) {

			timer += Time.deltaTime;
			if (timer > 5f) {
				camera.SetActive (false);
				Human.SetActive (true);
				Shooting.SetActive (false);
				Canvas.SetActive (true);
				Chkpoint.SetActive (true);
				timer = 0f;
				abc = false;
			}
		}
		if (Checkpoint.canvaschalao == true) {
			timer += Time.deltaTime;
			if (timer > 4f) {
deer2.SetActive (false);
				human2.SetActive (false);
				human3.SetActive (true);
				Canvas.SetActive (true);
				Checkpoint.canvaschalao = false;
				timer = 0f;
			
			}
		
		}
	}

	public void Skip(){
		// Clearing abc stops the opening countdown, so Update cannot repeat the swap after the
		// skip.
		abc = false;
		timer = 0f;
	Chkpoint.SetActive (true);
		camera.SetActive (false);
		Human.SetActive (true);
		Shooting.SetActive (false);
		Canvas.SetActive (true);
	}
}
