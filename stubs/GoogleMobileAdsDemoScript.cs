// Stand-in for the ad service script, which is not rebuilt: it reaches no network, and only
// counts the interstitials it prepared and showed.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public int requested;
	public int shown;
	bool ready;

	/// <summary>
	/// Prepares an interstitial.
	/// </summary>
	public void Reqqq(){
		requested++;
		ready = true;
	}
	/// <summary>
	/// Shows the prepared interstitial, once; with none prepared it shows nothing.
	/// </summary>
	public void Starst(){
		if (ready) {
			shown++;
			ready = false;
		}
	}
}
