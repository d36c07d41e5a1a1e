/*
 * Holds the wheel win total and the extra spin flag, and writes a given win into win_txt.
 */
using UnityEngine;

public class WHEEL_OF_FORTUNE_MANAGER : MonoBehaviour {

	public int total_koleso_vyhra = 0;
	public bool extra_spin_fow_adv_trigered = false;

	// vypise doterajsiu vyhru z kolesa
	public void refresh_wheel_vyhry_info(int vyhra) {
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + vyhra;
	}
}
