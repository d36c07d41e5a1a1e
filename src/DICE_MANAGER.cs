/*
 * Runs an odd-or-even dice minigame in which each correct call climbs one of four prize tiers
 * computed in Awake from the risk level. hod_kocky throws both physics dice and arms a settle
 * countdown; FixedUpdate drains it faster once the dice stop moving, then vyhodnot reads each
 * die's top face, shows the sum and judges the call. The first miss may offer an extra throw
 * through delayed_extra_dice, a second miss ends the game, and end_game pays the reached tier and
 * fades the scene.
 */
using UnityEngine;

public class DICE_MANAGER : MonoBehaviour {

	int last_choose = -1; // 0 - neparny sucet, 1 - parny sucet
	int check_dopad;
	int stupen; // pocet vyhratych hodov
	int[] vyhry;
	bool used_second_try;
	Vector3 pos1, _pos1;
	Color cc;

	void Awake() {
		float[] multipliers = { SLOTS.MINIGAME_DICES_WIN_1_MULTIPLIER, SLOTS.MINIGAME_DICES_WIN_2_MULTIPLIER,
		                        SLOTS.MINIGAME_DICES_WIN_3_MULTIPLIER, SLOTS.MINIGAME_DICES_WIN_4_MULTIPLIER };
		vyhry = new int[4];
		for (int i = 0; i < 4; i++) {
			vyhry[i] = (int)(PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * multipliers[i]);
			GameObject.Find("vyhry_txt" + (i + 1)).GetComponent<TextMesh>().text = "" + vyhry[i];
		}
	}

	public void hod_kocky(int type) {
		for (int k = 1; k <= 2; k++) {
			GameObject.Find("dice" + k).GetComponent<Rigidbody>().AddForce(Random.Range(-150f, 150f) * 3.25f, Random.Range(300, 380) * 2.5f, Random.Range(-150f, 150f) * 3.25f);
			GameObject.Find("dice" + k).GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f) * 10, Random.Range(-360, 360) * 10, Random.Range(-360f, 360f) * 10);
		}
		// Waits at most 280 physics steps; resting dice drain 26 per step, so settling ends the
		// wait about 11 steps later.
		check_dopad = 280;
		// The sum of both positions is one value that can be compared step to step to detect
		// stillness.
		pos1 = GameObject.Find("dice1").transform.localPosition + GameObject.Find("dice2").transform.localPosition;

		last_choose = type;

		Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", true);
		Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", true);
		nastav_alpha("button_odd_numbers_dark", last_choose == 0 ? 0.5f : 0.92f);
		nastav_alpha("button_even_numbers_dark", last_choose == 1 ? 0.5f : 0.92f);

		GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
	}

	void nastav_alpha(string meno, float alpha) {
		cc = GameObject.Find(meno).GetComponent<SpriteRenderer>().color;
		cc.a = alpha;
		GameObject.Find(meno).GetComponent<SpriteRenderer>().color = cc;
	}

	/// <summary>
	/// Turns the dice camera back on after delayed_extra_dice switched it off, and deactivates the
	/// dark odd/even overlays for the extra throw.
	/// </summary>
	public void makeExtraDiceRoll() {
		GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = true;

		Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
		Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);
	}

	void FixedUpdate() {
		if (check_dopad > 0) {
			_pos1 = pos1;
			pos1 = GameObject.Find("dice1").transform.localPosition + GameObject.Find("dice2").transform.localPosition;
			check_dopad--;

			// Vector3 equality, which Unity treats as approximately equal, marks dice that did not
			// move this step.
			if (pos1 == _pos1) {
				check_dopad -= 25; // kocky uz lezia
			}

			if (check_dopad <= 0) {
				vyhodnot();
			}
		}
	}

	// hore je stena, ktora je najdalej od bodu hlboko pod stolom
	int horna_strana(Transform kocka) {
		// The face marker farthest from a point deep below is the one on top; strana stays 1 only
		// if no distance exceeds 0.
		int strana = 1;
		float max = 0;
		for (int a = 1; a <= 6; a++) {
			float d = Vector3.Distance(kocka.Find("side" + a).position, new Vector3(0, -1000, 0));
			if (max < d) {
				max = d;
				strana = a;
			}
		}
		return strana;
	}

	void vyhodnot() {
		int sucet = horna_strana(GameObject.Find("dice1").transform) + horna_strana(GameObject.Find("dice2").transform);

		// The sum appears over the even side at x 5.25 or the odd side at x 1.
		ALL.pom_obj = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(sucet % 2 == 0 ? 5.25f : 1, -2, -78.5f), Quaternion.identity);
		ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet = 250;
		ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.75f;
		ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0;
		ALL.pom_obj.GetComponent<TextMesh>().text = "" + sucet;
		ALL.pom_obj.GetComponent<TextMesh>().fontSize = 350;
		ALL.pom_obj.GetComponent<TextMesh>().color = Color.white;

		// Choice 0 wins on an odd sum and 1 on an even one; e.g. 3 + 4 = 7 wins for choice 0.
		if ((last_choose == 0 && sucet % 2 != 0) || (last_choose == 1 && sucet % 2 == 0)) {
			Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
			Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);

			// stupen is the 1-based tier reached and indexes vyhry as stupen - 1.
			stupen++;
			GameObject.Find("dicewin_selected").GetComponent<goTo2>().state = stupen;
			for (int i = 1; i <= 4; i++) {
				GameObject.Find("vyhry_txt" + i).GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
			}
			GameObject.Find("vyhry_txt" + stupen).GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;

			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 0.75f);

			GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;

			if (stupen == 4) {
				end_game(true);
			}
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
			// Only one extra attempt per game; the 1.4 s delay lets the sum and sound play first.
			if (!used_second_try) {
				used_second_try = true;
				Invoke("delayed_extra_dice", 1.4f);
			} else {
				Invoke("end_game_failed", 1.4f);
			}
		}
	}

	void end_game_failed() {
		end_game(false);
	}

	// ponuka jeden hod navyse za reklamu
	void delayed_extra_dice() {
		// The extra throw is offered on about half of first misses; otherwise the game ends at
		// once with no prize.
		if (Random.Range(0, 100) < 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
			GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
		} else {
			end_game(false);
		}
	}

	public void end_game(bool successfull = false) {
		// stupen > 0 keeps vyhry[stupen - 1] in range.
		if (successfull && stupen > 0) {
			ALL.FX_MANAGER_LINK.dice_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.dice_game_reward_fx_cislo = "" + vyhry[stupen - 1];

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhry[stupen - 1]);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_big1", 0.5f);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail2", 1);
		}

		GameObject.Find("DICE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
		GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
	}
}
