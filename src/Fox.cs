using UnityEngine;

/// <summary>
/// The fox of the rhino and fox scene. The rhino reaching it raises abc, which Genral4 waits for,
/// unless Genral4.Skipp has raised xyz.
/// </summary>
public class Fox : MonoBehaviour {

	public static bool abc;
	public static bool xyz;

	// Use this for initialization
	void Start () {
		// Statics outlive Restart, so a reloaded scene starts with neither flag raised.
		abc = false;
		xyz = false;
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Rhino" && xyz == false) {
			
			abc = true;

		}
	}
}
