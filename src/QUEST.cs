/*
 * Runs a free-roam scene that offers a quest panel ten seconds after it starts. Naa hides the
 * panel and restarts the wait. The Yeah methods each load a fixed scene index. The pause handlers
 * pair AudioListener.pause with Time.timeScale and show an ad through the object named Admob.
 */
using UnityEngine;

public class QUEST : MonoBehaviour {
	public GameObject QuestPanel;
	float timer;
	bool waitingToPrompt;
	public GameObject pausepanel;
	public GameObject Admob;

	// Use this for initialization
	void Start () {
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Reqqq ();
		waitingToPrompt = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (waitingToPrompt) {
			timer += Time.deltaTime;
			if (timer >10f) {
				QuestPanel.SetActive (true);
				timer = 0f;
				waitingToPrompt = false;
			}
		}
	
	}

	public void Yeah(){
		Application.LoadLevel (2);
	}
	public void Yeah1(){
		Application.LoadLevel (4);
	}public void Yeah2(){
		Application.LoadLevel (5);
	}public void Yeah3(){
		Application.LoadLevel (6);
	}public void Yeah4(){
		Application.LoadLevel (8);
	}

	public void Naa(){
		// Starting from -5 makes the next prompt appear 15 seconds later instead of 10.
		timer = -5f;
		QuestPanel.SetActive (false);
		waitingToPrompt = true;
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
	}public void Quest1completeyes(){
		AudioListener.pause = false;

		Time.timeScale = 1;
		Application.LoadLevel (3);
	}
}
