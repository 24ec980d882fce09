using UnityEngine;

/// <summary>
/// Checkpoint trigger. The human entering it raises canvaschalao, which Genral2 and Genral5 wait
/// for, and hides the checkpoint so that it fires once.
/// </summary>
public class Checkpoint : MonoBehaviour {

	public static bool canvaschalao;

	void OnTriggerEnter(Collider any){
		if (any.gameObject.tag == "Human") {
			canvaschalao = true;
			gameObject.SetActive (false);
		}
	}
}
