/*
 * Ends the Poseidon minigame: it passes false to setAllButtonsInMainHangarActive for ML_KOLESO1 to
 * ML_KOLESO3, then enables colorGoTo_all_sprites_inside on the game's root.
 */
using UnityEngine;

public class ML_POSEIDON_MANAGER : MonoBehaviour {

	public void end_game() {
		for (int i = 1; i <= 3; i++) {
			Button.setAllButtonsInMainHangarActive("ML_KOLESO" + i, false);
		}
		GameObject.Find("MEGALINIA_EVENT_POSEIDON_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}
}
