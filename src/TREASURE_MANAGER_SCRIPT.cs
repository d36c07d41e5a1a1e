/*
 * Runs a pick-a-chest minigame. Awake hides the treasure under one of chests 1 to 3 and shows the
 * prize in win_txt. Each choose_win opens one chest while number_of_openings lasts. A hit ends in
 * success after a delay, the first miss moves on to the extra chest step, and a later miss ends in
 * failure. end_game pays the prize into PlayerPrefs money on success, then switches on the fade of
 * the TREASURE_GAME object in either case.
 */
using UnityEngine;

public class TREASURE_MANAGER_SCRIPT : MonoBehaviour {

	public int number_of_openings = 1;

	public Sprite chest_opened_gold_prefab;
	public Sprite chest_opened_nothing_prefab;

	int treasure_at_index;
	int vyhra;
	bool opened_second_chest = false;
	bool hodinova; // spustena cez hourly bonus

	void Awake() {
		// Random.Range with int arguments excludes the upper bound, so the treasure lies under
		// chest 1, 2 or 3.
		treasure_at_index = Random.Range(1, 4);
		hodinova = Button.lastAkciaPoKliknuti == "hourly bonus";

		// The int cast truncates the prize; for example, risk level 3 times a multiplier of 2.5
		// gives 7.
		vyhra = (int)(PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_TREASURE_WIN_MULTIPLIER);
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + vyhra;
	}

	public void choose_win(int num) {
		// When no openings are left, the tap is ignored. The count is only ever lowered here.
		if (number_of_openings > 0) number_of_openings--; else return;

		GameObject chest = GameObject.Find("chest" + num);
		// Switching the collider off stops the same chest from being tapped again.
		chest.GetComponent<BoxCollider>().enabled = false;

		if (treasure_at_index == num) {
			chest.GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, chest.transform.position, Quaternion.identity);
			Invoke("end_game_suc_delayed", 1.6f);
		} else {
			chest.GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
			// Only the first miss leads to the extra chest step; any later miss ends the game as
			// failed.
			if (!opened_second_chest) {
				opened_second_chest = true;
				Invoke("delayed_extra_chest", 1.4f);
			} else {
				Invoke("end_game_suc_failed", 1.4f);
			}
		}
	}

	void end_game_suc_delayed() { end_game(true); }
	void end_game_suc_failed() { end_game(false); }

	public void end_game(bool successfull = false) {
		if (successfull) {
			if (hodinova) {
				ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx = true;
				ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx_cislo = "" + vyhra;
			} else {
				ALL.FX_MANAGER_LINK.treasure_game_reward_fx = true;
				ALL.FX_MANAGER_LINK.treasure_game_reward_fx_cislo = "" + vyhra;
			}

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhra);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		GameObject.Find("TREASURE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	// ponuka jednu truhlu navyse za reklamu
	void delayed_extra_chest() {
		if (Random.Range(0, 100) < 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
		} else {
			end_game(false);
		}
	}
}
