/*
 * Clears "tap_money" on Awake, counts 720 fixed ticks down on the inside2 label, and when the
 * count reaches zero plays the phoenix sequence once, shows the winnings, fires explosions and
 * reveals three clickable chests.
 */
using UnityEngine;

public class ML_TAP_AWAKE_PHOENIX : MonoBehaviour {

	int timer = 720;

	void Awake () {
		PlayerPrefs.SetInt ("tap_money", 0);
	}

	void FixedUpdate() {
		// The label only updates while the countdown is running; the last tick sets the timer to 0
		// and shows "TIME 0 SEC".
		if (timer > 0) { timer--; transform.Find ("inside2").transform.Find ("txt_time").GetComponent<TextMesh> ().text = "TIME "+(int)(timer/60f)+" SEC"; }
		if (timer == 0) {
			timer = -1;

			transform.Find ("inside").GetComponent<scale_by_state> ().enabled = true;
			transform.Find ("inside2").GetComponent<scale_by_state> ().enabled = true;
			transform.Find ("inside").GetComponent<goTo2> ().enabled = true;
			transform.Find ("inside2").GetComponent<goTo2> ().enabled = true;
			transform.Find ("PS").GetComponent<goTo2> ().enabled = true;
			transform.Find ("PHOENIX_FAZA").transform.Find ("phoenix_stred").GetComponent<FX_CONTINUITY>().enabled = true;
			// Winnings are the tapped count times 75; for example, 12 taps shows 900.
			GameObject.Find ("win_txt").GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt ("tap_money")*75;
			Invoke ("chests_popup", 2f);
			// Eight explosions are scheduled at i / 2 seconds, from 0.5 s to 4.0 s.
			for (int i=1;i<=8;i++) { Invoke ("boom_popup", i/2f); }
			Button.min_time_to_press_any_button_again = 30;
		}


	}

	public void chests_popup() {
		// Scales in each of phoenix_chest1 to phoenix_chest3 and turns on its button collider.
		for (int i=1;i<=3;i++) { GameObject.Find ("phoenix_chest"+i).GetComponent<scale_by_state> ().enabled = true;  GameObject.Find ("button_phoenix_chest_"+i).GetComponent<BoxCollider> ().enabled = true; }
	}
	public void boom_popup() {
		// Integer Random.Range excludes the upper bound, so x falls in -9 to 8 and y in -5 to 4.
		Instantiate (ALL.SLOTS_LINK.red_boom_explosion, ALL.newVector3(Random.Range(-9,9),Random.Range(-5,5),-30), new Quaternion ());
	}

}
