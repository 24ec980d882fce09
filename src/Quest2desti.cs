/*
 * Marks a destination. When an object tagged Truck enters its trigger, it freezes time and audio
 * and shows the OK panel. OKbtn resumes play, swaps the first fox and arrow for the second ones,
 * and hides the checkpoint.
 */
using UnityEngine;

public class Quest2desti : MonoBehaviour {

	public GameObject Array;
	public GameObject array1;
	public GameObject checkingpoint;
	public GameObject Fox;
	public GameObject fox1;
	public GameObject Okpanel;
	public GameObject Truck;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider any){
		if (any.gameObject.tag == "Truck") {
			AudioListener.pause = true;

			Okpanel.SetActive (true);
			Time.timeScale = 0;
		}
	}
	public void OKbtn(){
		AudioListener.pause = false;
		Time.timeScale = 1f;
		Okpanel.SetActive (false);
		this.Fox.SetActive (false);
		fox1.SetActive (true);
		Array.SetActive (false);
		array1.SetActive (true);
		checkingpoint.SetActive (false);

	}
}
