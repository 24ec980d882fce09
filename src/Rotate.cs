using UnityEngine;

public class Rotate : MonoBehaviour {

	public float forwardSpeed =25f;
	public Vector3 RotateAmount;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotation in degrees per second is forwardSpeed times RotateAmount. With (0,1,0) at 25
		// that gives 25° per second about Y.
		transform.Rotate (forwardSpeed*RotateAmount * Time.deltaTime);
	}
}
