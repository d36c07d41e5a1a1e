/*
 * Runs a four-phase shell game: ponies are shown at random boxes, hidden after a second, and the
 * boxes are swapped a phase-dependent number of times before the player picks. shells_list maps
 * screen position to box and each box's goTo2 state is its target position, so tick swaps both
 * together. Finding every pony in a phase adds to the win and re-enables the shuffle button; three
 * wrong picks reveal the ponies and end with no payout, while clearing phase 4 pays the
 * accumulated win.
 */
using System.Collections.Generic;
using UnityEngine;

public class ML_PONY1_MANAGER : MonoBehaviour {

	int phase = 1;
	int lifes = 3;

	/// <summary>
	/// Per-phase tables indexed by phase - 1: swap count, box movement speed, pony count, and steps
	/// between swaps.
	/// </summary>
	int[] phase_schuffles = { 12, 16, 20, 24 };
	int[] phase_item_speeds = { 15, 13, 11, 9 };
	int[] phase_used_items = { 1, 2, 2, 3 };
	int[] phase_frekvencie = { 28, 24, 20, 16 };

	List<GameObject> shells_list; // krabicky podla pozicie
	List<GameObject> win_items; // krabicky, pod ktorymi su poniky
	int items_found;
	int schuffle_count;
	int timer;
	bool prebieha_shuffle;
	int vyhra;

	void Awake() {
		shells_list = new List<GameObject>();
		for (int i = 0; i < 5; i++) {
			shells_list.Add(transform.Find("shell" + (i + 1)).gameObject);
			shells_list[i].GetComponent<goTo2>().state = i;
			shells_list[i].GetComponent<BoxCollider>().enabled = false;
		}
		for (int i = 1; i <= 3; i++) {
			GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false;
		}

		// The starting win is 5000 plus the total bet shown on screen; e.g. bet 400 gives 5400.
		vyhra = 5000 + int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + vyhra;

		Button.min_time_to_press_any_button_again = 100;
	}

	public void start_shuffle() {
		Button.setAllButtonsInMainHangarActive("button_shuffle", false);
		GameObject.Find("phase_txt").GetComponent<TextMesh>().text = phase + "/4";

		timer = 0;
		schuffle_count = 0;
		items_found = 0;
		win_items = new List<GameObject>();

		// A copy, so chosen boxes can be removed to keep every pony under a distinct box without
		// touching shells_list.
		List<GameObject> volne = new List<GameObject>(shells_list);
		for (int i = 0; i < 5; i++) {
			shells_list[i].GetComponent<scale_by_state>().state = 0;
			shells_list[i].GetComponent<BoxCollider>().enabled = false;
			shells_list[i].GetComponent<goTo2>().speed = phase_item_speeds[phase - 1];
		}

		// poniky sa ukazu pri krabickach a schovaju sa pred miesanim
		for (int i = 1; i <= phase_used_items[phase - 1]; i++) {
			GameObject shell = volne[Random.Range(0, volne.Count)];
			volne.Remove(shell);
			win_items.Add(shell);
			poloz_ponika(i, shell);
		}
		Invoke("schovaj_ponikov", 1.0f);

		prebieha_shuffle = true;
	}

	void poloz_ponika(int i, GameObject shell) {
		GameObject ball = GameObject.Find("shell_ball" + i);
		ball.GetComponent<SpriteRenderer>().enabled = true;
		ball.transform.localPosition = ALL.newVector3(shell.transform.localPosition.x, shell.transform.localPosition.y, ball.transform.localPosition.z);
	}

	void schovaj_ponikov() {
		for (int i = 1; i <= 3; i++) {
			GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void FixedUpdate() {
		if (prebieha_shuffle) {
			if (schuffle_count < phase_schuffles[phase - 1]) {
				timer++;
				// The first 60 steps leave time for the pony reveal; then a swap happens on
				// multiples of the interval, e.g. steps 84 and 112 in phase 1.
				if (timer > 60 && timer % phase_frekvencie[phase - 1] == 0) {
					tick();
				}
			} else {
				prebieha_shuffle = false;
				// Picking opens 0.25 s after the last swap.
				Invoke("povol_vyber", 0.25f);
			}
		}
	}

	// vymeni dve krabicky vzdialene o jednu alebo dve pozicie
	void tick() {
		int i = Random.Range(0, 5);
		// j is one or two positions left or right of i; outside 0 to 4 it is mirrored to the other
		// side, e.g. i 4 and j 6 become j 2.
		int j = i + (Random.Range(0, 100) < 50 ? -1 : 1) * Random.Range(1, 3);
		if (j < 0 || j > 4) j = i - (j - i);

		schuffle_count++;

		// Swapping both the goTo2 targets and the list entries keeps each list index equal to its
		// box's position.
		shells_list[i].GetComponent<goTo2>().state = j;
		shells_list[j].GetComponent<goTo2>().state = i;
		shells_list[i].GetComponent<goTo2>().set_next_sided_movement(3);
		shells_list[j].GetComponent<goTo2>().set_next_sided_movement(3);

		GameObject pom = shells_list[i];
		shells_list[i] = shells_list[j];
		shells_list[j] = pom;
	}

	void povol_vyber() {
		for (int i = 0; i < 5; i++) {
			shells_list[i].GetComponent<BoxCollider>().enabled = true;
		}
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("WHERE ARE MY PONIES?");
	}

	public void choose_win(GameObject obj, int num) {
		// The picked box is disabled so it cannot be counted twice.
		obj.GetComponent<BoxCollider>().enabled = false;
		obj.GetComponent<scale_by_state>().state = 1;

		if (win_items.Contains(obj)) {
			Instantiate(ALL.SLOTS_LINK.red_boom_explosion, obj.transform.position + ALL.newVector3(0, 0, -20), Quaternion.identity);
			// IndexOf + 1 picks the pony sprite assigned to this box when the phase started.
			poloz_ponika(win_items.IndexOf(obj) + 1, obj);
			items_found++;

			if (items_found >= win_items.Count) {
				faza_hotova();
			}
		} else {
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position + ALL.newVector3(0, 0, -20), Quaternion.identity);
			// lifes counts down from 3 and names the life sprite to hide, life3 first.
			GameObject.Find("life" + lifes).GetComponent<SpriteRenderer>().enabled = false;
			lifes--;

			if (lifes <= 0) {
				zakaz_vyber();
				for (int i = 0; i < win_items.Count; i++) {
					poloz_ponika(i + 1, win_items[i]);
				}
				SOUND_MANAGER.play_sound("CHEER_fail1", 0.75f);
				FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("BETTER LUCK NEXT TIME");
				Invoke("end_game_suc_failed", 3.25f);
			}
		}
	}

	void zakaz_vyber() {
		for (int i = 0; i < 5; i++) {
			shells_list[i].GetComponent<BoxCollider>().enabled = false;
		}
	}

	void faza_hotova() {
		zakaz_vyber();

		// Each cleared phase adds a quarter of the bet plus 1000 times the phase; e.g. bet 400 in
		// phase 2 adds 2100.
		vyhra += int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) / 4 + 1000 * phase;
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + vyhra;

		phase++;
		// phase above 4 means all four phases are done.
		if (phase > 4) {
			SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1, 4), 0.75f);
			Invoke("end_game_suc_delayed", 3.0f);
		} else {
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 0.5f);
			Button.setAllButtonsInMainHangarActive("button_shuffle", true);
		}
	}

	void end_game_suc_delayed() { end_game(true); }
	void end_game_suc_failed() { end_game(false); }

	void end_game(bool successfull) {
		if (successfull) {
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + vyhra;

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhra);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1f);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
		}

		GameObject.Find("MEGALINIA_EVENT_PONY1_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}
}
