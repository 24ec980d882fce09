using UnityEngine;

/// <summary>
/// Deer chase. After a Lion collision it plays a fixed timeline, then swaps to the driving setup at
/// 4 s.
/// </summary>
public class Quest5 : MonoBehaviour {
	public GameObject Tiger;

	public static bool abc = false;
	float timer;

	public GameObject Destination1;
	public GameObject human;
	public GameObject deercamera;
	public GameObject normalcanvas;
	public GameObject deer1;
	public GameObject deer;
	public GameObject shotingcanvas;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



		if (abc) {
		
			// Disabling the collider and making the body kinematic stops any further collisions or
			// physics pushes during the cutscene.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Rigidbody> ().isKinematic = true;




			timer += Time.deltaTime;
			// Steps run at 0.1 s (jump, stop MoveAnimal), 0.6 s (death), 0.7 s (stop run) and 4 s
			// (swap). Each fires on every frame once its time has passed.
			if (timer > 0.1f) {
				Tiger.GetComponent<Animation> ().Play ("Jump");
				gameObject.GetComponent<MoveAnimal> ().enabled = false;
			}
			if (timer > 0.6f) {

				gameObject.GetComponent<Animation> ().Play ("run_death");
		
			}
			if (timer > 0.7f) {

				gameObject.GetComponent<Animation> ().Stop ("run");

			}
			if (timer > 4f) {
				normalcanvas.SetActive (true);
				shotingcanvas.SetActive (false);
				deer.SetActive (false);
				deer1.SetActive (true);
				deercamera.SetActive (false);
				Tiger.SetActive (false);
				human.SetActive (true);
				Destination1.SetActive (true);
				timer = 0f;
				abc = false;
			}
		}
		// Keeps timer at 0 whenever the chase is not running, so every new collision starts the
		// timeline from zero.
		if (abc == false) {
			timer = 0f;
		}

	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Lion") {
			
			abc = true;

		}
	}
}
