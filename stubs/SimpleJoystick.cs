// Stand-in for the on-screen joystick asset, which cannot be had here: only what src/ calls.
using UnityEngine;

namespace CnControls {
	public class SimpleJoystick : MonoBehaviour {
		// Whether the joystick may move the character.
		public static bool chaal = true;
	}
}
