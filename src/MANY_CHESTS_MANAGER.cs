/*
 * Runs a pick-the-chest minigame: choose_box opens one chest, draws a random prize multiplier
 * applied to the risk level, adds it to a running total and shows it. When the openings run out
 * the first time, delayed_extra_chest is scheduled and offers an extra chest half the time;
 * otherwise, or when they run out again, end_game pays the accumulated total and fades the scene.
 */
using UnityEngine;

public class MANY_CHESTS_MANAGER : MonoBehaviour {

	// najvyssia cena je MINIGAME_MANY_CHESTS_WIN_5 (200%), 9 otvoreni = 0-1800%
	public int total_openings_maximum = 9;

	public Sprite chest_opened_prefab;

	int total_openings_count;
	int total_money_win_so_far;
	bool opened_second_chest = false;

	void Awake() {
		print_text_win();
	}

	public void choose_box(GameObject obj) {
		// Clicks past the limit are ignored, so the total cannot grow beyond it.
		if (total_openings_count >= total_openings_maximum) return;
		total_openings_count++;

		// Truncated to int, e.g. risk 100 times a multiplier of 1.5 gives 150.
		int cena = (int)(PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * nahodny_multiplier());
		total_money_win_so_far += cena;

		obj.GetComponent<SpriteRenderer>().sprite = chest_opened_prefab;

		GameObject boom = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(obj.transform.position.x, obj.transform.position.y, -80.5f), Quaternion.identity);
		boom.GetComponent<TextMesh>().text = (cena > 0 ? "+" + cena : "EMPTY") + "\n";
		boom.GetComponent<SelfDestroyTimer>().odpocet = 450;
		boom.GetComponent<UpAndFade>().alpha_multiply = 0.8f;
		boom.GetComponent<UpAndFade>().move_up = 0.01f;
		boom.GetComponent<TextMesh>().fontSize = 350;
		boom.GetComponent<TextMesh>().color = ((Color.yellow * 7) + Color.red) / 8f;

		if (cena > 0) {
			SOUND_MANAGER.play_sound("yeah", 1);
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position, Quaternion.identity);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		print_text_win();
		Button.min_time_to_press_any_button_again = 50;

		if (total_openings_count >= total_openings_maximum) {
			// opened_second_chest records that the extra-chest chance was already used.
			if (!opened_second_chest) {
				opened_second_chest = true;
				Invoke("delayed_extra_chest", 1.4f);
			} else {
				Invoke("end_game", 1.4f);
			}
		}
	}

	// prazdna truhla alebo jedna z cien MINIGAME_MANY_CHESTS_WIN_1..5
	float nahodny_multiplier() {
		// Cumulative bands over 0 to 99: 30% empty, then 25%, 20%, 13%, 9% and 3% for tiers 1 to
		// 5.
		int r = Random.Range(0, 100);
		if (r < 30) return 0;
		if (r < 55) return SLOTS.MINIGAME_MANY_CHESTS_WIN_1_MULTIPLIER;
		if (r < 75) return SLOTS.MINIGAME_MANY_CHESTS_WIN_2_MULTIPLIER;
		if (r < 88) return SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER;
		if (r < 97) return SLOTS.MINIGAME_MANY_CHESTS_WIN_4_MULTIPLIER;
		return SLOTS.MINIGAME_MANY_CHESTS_WIN_5_MULTIPLIER;
	}

	public void print_text_win() {
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + total_money_win_so_far + "\nCHESTS LEFT " + (total_openings_maximum - total_openings_count);
	}

	public void end_game() {
		// When every opened chest was empty nothing is paid and the fail sound plays.
		if (total_money_win_so_far > 0) {
			ALL.FX_MANAGER_LINK.treasure_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.treasure_game_reward_fx_cislo = "" + total_money_win_so_far;

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + total_money_win_so_far);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		GameObject.Find("MANY_CHESTS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	// ponuka jednu truhlu navyse za reklamu
	void delayed_extra_chest() {
		// Half the time the extra chest is offered behind blur; otherwise the game ends now.
		if (Random.Range(0, 100) < 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
		} else {
			end_game();
		}
	}
}
