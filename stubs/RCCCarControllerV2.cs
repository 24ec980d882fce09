// Stand-in for the car controller asset, which cannot be had here: only what src/ calls.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public bool steeringWheelControl;
}
