using UnityEngine;

/// <summary>
/// Moves the object forward along its own axis at 1 unit per second, independent of frame rate.
/// </summary>
public class MoveAnimal : MonoBehaviour {

	float speed = 1f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime * speed);
	
	}
}
