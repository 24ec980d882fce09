using UnityEngine;

/// <summary>
/// Shows only the current checkpoint and points the arrow at it.
/// </summary>
public class Level : MonoBehaviour {
	public GameObject Arow;
	public static int counter;
	public GameObject[] checkpoints;

	// Use this for initialization
	void Start () {
		counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// counter must stay below checkpoints.Length. Source.EndDelivery raises it by one per delivery.
		checkpoints [counter].SetActive (true);
		if (counter >= 1) {
			checkpoints [counter - 1].SetActive (false);
		}
		Arow.transform.LookAt (checkpoints [counter].transform.position);
		
	}
}
