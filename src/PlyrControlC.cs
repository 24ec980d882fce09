/*
 * Lets buttons make one of four characters run. Each start method raises a flag, and each stop
 * method clears it and returns the character to an idle clip. While a flag is up, Update moves
 * that character forward at movementSpeed in local space and up at one unit per second in world
 * space. It also plays the character's run clip and sets CnControls.SimpleJoystick.chaal to false
 * each frame. Each stop method sets chaal back to true.
 */
using UnityEngine;

public class PlyrControlC : MonoBehaviour {

	public GameObject Humn;
	public GameObject Human1;
	public GameObject Cheetah;
	public GameObject bear;

	bool humanRunning;
	bool human1Running;
	bool cheetahRunning;
	bool bearRunning;
	/// <summary>
	/// Speed in units per second along the character's own forward axis. The upward drift is fixed
	/// at 1 unit per second and does not use this value.
	/// </summary>
	public float movementSpeed = 2f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (humanRunning) {
			
			// Set to false on every frame while running, and set back to true only by the matching
			// stop method. If the stop call never comes, chaal stays false.
			CnControls.SimpleJoystick.chaal = false;
			Humn.transform.Translate (Vector3.forward * Time.deltaTime * movementSpeed);
			// Space.World lifts the character along global up whatever its tilt. For example, at
			// 60 fps each frame adds about 0.017 units.
			Humn.transform.Translate (Vector3.up * Time.deltaTime, Space.World);
			Humn.GetComponent<Animation> ().Stop ("Surprised");
			Humn.GetComponent<Animation> ().Play ("RunLoop");
			Humn.GetComponent<Animation> ().Stop ("WalkLoop");
		
		}
		if (human1Running) {
			CnControls.SimpleJoystick.chaal = false;

			Human1.transform.Translate (Vector3.forward * Time.deltaTime * movementSpeed);
			Human1.transform.Translate (Vector3.up * Time.deltaTime, Space.World);
			Human1.GetComponent<Animation> ().Stop ("idlePick");
			Human1.GetComponent<Animation> ().Play ("Lift_run");
			Human1.GetComponent<Animation> ().Stop ("Walkpick");
		
		}
		if (cheetahRunning) {
			CnControls.SimpleJoystick.chaal = false;


			Cheetah.transform.Translate (Vector3.forward * Time.deltaTime * movementSpeed);
			Cheetah.transform.Translate (Vector3.up * Time.deltaTime, Space.World);
			Cheetah.GetComponent<Animation> ().Stop ("Idle");
			Cheetah.GetComponent<Animation> ().Play ("Run");
			Cheetah.GetComponent<Animation> ().Stop ("Walk");

		}
		if (bearRunning) {
			CnControls.SimpleJoystick.chaal = false;

			bear.transform.Translate (Vector3.forward * Time.deltaTime * movementSpeed);
			bear.transform.Translate (Vector3.up * Time.deltaTime, Space.World);
			bear.GetComponent<Animation> ().Stop ("idle4Legs");
			bear.GetComponent<Animation> ().Play ("run");
			bear.GetComponent<Animation> ().Stop ("walk");
		
		}

	}
	public void Runn(){
		humanRunning =true;
	
	}
	public void StopRunn(){
		CnControls.SimpleJoystick.chaal = true;
		humanRunning =false;
		Humn.GetComponent<Animation> ().Play ("Surprised");
		Humn.GetComponent<Animation> ().Stop ("RunLoop");

	}public void Runn1(){
		human1Running =true;

	}
	public void StopRunn1(){
		human1Running =false;
		CnControls.SimpleJoystick.chaal = true;
		Human1.GetComponent<Animation> ().Play ("idlePick");
		Human1.GetComponent<Animation> ().Stop ("Lift_run");

	}public void Chetah(){
		cheetahRunning =true;

	}
	public void Stopchetah(){
		cheetahRunning =false;
		CnControls.SimpleJoystick.chaal = true;
		Cheetah.GetComponent<Animation> ().Play ("Idle");
		Cheetah.GetComponent<Animation> ().Stop ("Run");
	}
	public void bearrr(){

		bearRunning = true;
	}
	public void Stopbaerrr(){
		bearRunning = false;
		CnControls.SimpleJoystick.chaal = true;
		bear.GetComponent<Animation> ().Play ("idle4Legs");
		bear.GetComponent<Animation> ().Stop ("run");
	}
}
