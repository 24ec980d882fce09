/*
 * Drives the switch from cutscene to driving and the in-game menus of a level. Each frame, Update
 * polls the static gamechalooo flags of Bear, Tiger and Enemy5. When one is raised, it enables the
 * car canvas and camera, shows the task text, sets the static challl and timerr flags, and clears
 * that source flag so the switch runs once. The task text is hidden again about four seconds
 * later. The button handlers pause by zeroing Time.timeScale and disabling the car controller on
 * the object named "jeep", and resume by restoring both. The level buttons leave static flags that
 * Loadd reads after scene 7 loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class General : MonoBehaviour {

	/// <summary>
	/// Set when a switch-over shows the task text. While it is true, Update adds to timer until the
	/// task text is hidden at the 4-second mark.
	/// </summary>
	bool taskTextShown;
	float timer;
	public GameObject pausepanel;
	public GameObject rcccanvas;
	public GameObject Tasktext;
	public GameObject rcccamera;
	public GameObject moviecamera;
	public GameObject inercamera;
	public GameObject admob;
	/// <summary>
	/// Static so other scripts can read it without a reference. Timerr counts down only while this
	/// is true, and clears it itself when time runs out.
	/// </summary>
	public static bool timerr;
	public static bool challl;

		// Use this for initialization
		void Start ()
	{ 
		// Statics keep their values across scene loads, so they are cleared here. Otherwise a
		// restarted level would begin with the countdown already running.
		challl = false;
		timerr = false;
		taskTextShown = false;
		rcccanvas.SetActive (false);
		rcccamera.SetActive (false);
		moviecamera.SetActive (true);
		Tasktext.SetActive (false);
	}
	
	// Update is called once per frame
	void Update (){
		// Clearing Bear's flag at the end of this block makes the switch-over run once. Otherwise
		// every frame would show the task text again.
		if (Bear.gamechalooo) {		

			challl = true;
			timerr = true;

			rcccanvas.SetActive (true);
		rcccamera.SetActive (true);
		moviecamera.SetActive (false);
		Tasktext.SetActive (true);
		taskTextShown = true;
		Bear.gamechalooo = false;
	}

		if (Tiger.gamechalooo) {
			challl = true;
			timerr = true;

		
			rcccanvas.SetActive (true);
			rcccamera.SetActive (true);
			moviecamera.SetActive (false);
			Tasktext.SetActive (true);
			taskTextShown = true;
			Tiger.gamechalooo = false;
		}

		if (Enemy5.gamechalooo) {
					
			challl = true;
			timerr = true;


			rcccanvas.SetActive (true);
			rcccamera.SetActive (true);
			moviecamera.SetActive (false);
			Tasktext.SetActive (true);
			taskTextShown = true;
			Enemy5.gamechalooo = false;
		}
		if (taskTextShown) {
			// Uses scaled time, so the count stops while the game is paused with timeScale at 0.
			timer += Time.deltaTime;
			if (timer > 4f) {
				Tasktext.SetActive (false);
				ResetTaskTimer ();

			}
		}
		}
	void ResetTaskTimer(){
		taskTextShown = false;
		timer = 0f;


	}

	public GameObject settingpanel;
	public void Stering(){
		// Each handler looks up "jeep" by name on every call. An active object with that name and
		// an RCCCarControllerV2 must exist, or GetComponent on the null result throws.
		GameObject.Find("jeep").GetComponent<RCCCarControllerV2> ().enabled = true;
		Time.timeScale = 1;
		settingpanel.SetActive (false);
		GameObject.Find ("jeep").GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
	
	}
	public void Seting(){
		GameObject.Find("jeep").GetComponent<RCCCarControllerV2> ().enabled = false;
		// A timeScale of 0 makes Time.deltaTime zero, which freezes the task-text timer and
		// Timerr's countdown.
		Time.timeScale = 0;
		settingpanel.SetActive (true);
	}
	public void Arrow(){
		GameObject.Find("jeep").GetComponent<RCCCarControllerV2> ().enabled = true;
		Time.timeScale = 1;
		settingpanel.SetActive (false);
		GameObject.Find ("jeep").GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
	}
	public void Pausee(){
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().Starst ();
		GameObject.Find ("jeep").GetComponent<RCCCarControllerV2> ().enabled = false;
		Time.timeScale = 0;
		pausepanel.SetActive (true);
	}
	public void	Resum(){
		GameObject.Find("jeep").GetComponent<RCCCarControllerV2> ().enabled = true;
		Time.timeScale = 1;
		pausepanel.SetActive (false);
	}
	public void	Restart(){
		// timeScale is global and survives scene loads. It is reset to 1 before loading, or the
		// new scene would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	public void	Mainmenu(){
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	public static bool dosra;
	/// <summary>
	/// level2 to level5 all load scene 7 with only their own static flag raised, the others cleared
	/// from an earlier select. Loadd reads that flag to pick the real level.
	/// </summary>
	public void level2(){
		teesra = choota = panchwa = false;
		dosra = true;

		Application.LoadLevel (7);
	}
	public static bool teesra;
	public void level3(){
		dosra = choota = panchwa = false;
		teesra = true;
		Application.LoadLevel (7);
	}
	public static bool choota;
	public void level4(){
		dosra = teesra = panchwa = false;
		choota = true;
		Application.LoadLevel (7);
	}
	public static bool panchwa;
	public void level5(){
		dosra = teesra = choota = false;
		panchwa = true;
		Application.LoadLevel (7);
	}
	public void Camerachange(){

		// Toggles between the car camera and the interior camera; the movie camera is left as it
		// is.
		if (rcccamera.activeInHierarchy) {
		
			rcccamera.SetActive (false);
			inercamera.SetActive (true);
		} else {
			
			rcccamera.SetActive (true);
			inercamera.SetActive (false);
		}
	}
}
