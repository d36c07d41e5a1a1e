/*
 * Clears "tap_money" on Awake, counts 600 fixed ticks down while showing the time left, and when
 * the count reaches zero starts the reward effect once.
 */
using UnityEngine;

public class ML_TAP_AWAKE : MonoBehaviour {

	int timer = 600;

	void Awake () {
		PlayerPrefs.SetInt ("tap_money", 0);
	}

	void FixedUpdate() {
		if (timer > 0) { timer--; }
		transform.Find ("txt_time").GetComponent<TextMesh> ().text = "TIME "+(int)(timer/60f)+" SEC";
		if (timer == 0) {
			// Setting the timer to -1 stops the countdown and keeps this block from running again.
			timer = -1;
	
			GetComponent<FX_CONTINUITY>().enabled = true;
			Button.min_time_to_press_any_button_again = 30;
			ALL.FX_MANAGER_LINK.tap_money_reward_fx = true;
		}


	}
}
