/*
 * Plays a delivery cutscene at a drop point. When an object tagged Truck enters the trigger, it
 * hides the truck, shows jeep2 and the movie camera, swaps the driver for the doctor and plays the
 * door animation. Fourteen seconds later, Update reverses those swaps, shows carwolf in place of
 * deadwolf, adds one to Level.counter and destroys this drop point.
 */
using UnityEngine;

public class Source : MonoBehaviour {
	public GameObject truck;
	public Animation DoorAnimation;
	public GameObject Driver;
	public GameObject Doctor;
	public float timer;
	bool delivering;
	public GameObject moviecamera;
	public GameObject rcccamera;
	public GameObject deadwolf;
	public GameObject carwolf;
	public GameObject jeep2;
	public GameObject particlesystem;
	// Use this for initialization
	void Start () {

		delivering = false;
	

	}
	
	// Update is called once per frame
	void Update () {
		if (delivering == true) {
			timer += Time.deltaTime;
			if (timer > 14f) {
				DoorAnimation.Stop ();
				jeep2.SetActive (false);
				truck.SetActive (true);
				rcccamera.SetActive (true);
				moviecamera.SetActive (false);
				Driver.SetActive (true);
				Doctor.SetActive (false);
				// The chained assignment sets both this component's enabled and the truck body's
				// isKinematic to false.
				truck.GetComponent<Rigidbody> ().isKinematic = enabled = false;
				deadwolf.SetActive (false);
				carwolf.SetActive (true);

				EndDelivery ();
			}
		}

	}

	void OnTriggerEnter(Collider any){
		if (any.gameObject.tag == "Truck") {
			particlesystem.SetActive (false);
			truck.SetActive (false);
			jeep2.SetActive (true);

			rcccamera.SetActive (false);
			moviecamera.SetActive (true);
			Driver.SetActive (false);
			Doctor.SetActive (true);
			DoorAnimation.Play();
			truck.GetComponent<Rigidbody> ().isKinematic = enabled = true;

			delivering = true;
		}
	}
	void EndDelivery(){
		Level.counter++;
		timer = 0f;
		delivering = false;
		Destroy (gameObject);
	}
}
