using UnityEngine;

public class PersonMove : MonoBehaviour {
	public float timer;
	bool walking;
	float speed = 1f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (walking == true) {
		
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		
		} 
		// The object walks forward only between 5 s and 7 s after it appears, about 2 units at
		// speed 1. After that it stays still.
		timer += Time.deltaTime;





		if (timer > 5f) {
		
			walking = true;
		
		}
		if (timer > 7f) {

			walking = false;

		}
	}
}
