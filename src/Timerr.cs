using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown shown on screen. It only runs once General.timerr is raised and ends the game below 0.
/// </summary>
public class Timerr : MonoBehaviour {

	public float timer;
	public Text Text;
	public Text Text2;
	public GameObject gameoverpanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The "0" format rounds, so 9.6 shows "10" while the text is already red.
		Text.text = timer.ToString ("0");
		if (General.timerr) {
			if (timer >= 0f) {
			
				timer -= Time.deltaTime;
			
			}

			if (timer < 10f) {
				Text.color = Color.red;


			}
		
			// ResetTimer clears timerr, so the game-over branch runs once.
			if (timer < 0f) {

				gameoverpanel.SetActive (true);
				Text.enabled = false;
				Text2.enabled = false;
				ResetTimer ();


			}
		}
	}
	void ResetTimer(){
		General.timerr = false;
		timer = 0f;
		Time.timeScale = 0;

	
	}
}
