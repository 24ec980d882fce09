using UnityEngine;

public class PathTraffic : MonoBehaviour {

	public Transform[] nodes;
	/// <summary>
	/// id must be a valid index into nodes. Returns the node's world position.
	/// </summary>
	public Vector3 GetNodepos(int id){
		return nodes [id].position;
	
	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
