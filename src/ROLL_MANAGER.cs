/*
 * Runs a chest shuffle game. Awake hides the treasure in one of five chests and shows the prize.
 * start_roll uses Invoke to schedule the whole sequence: a reveal of each chest, closing them all,
 * a rotor spin with random speed changes and finally enabling the chest buttons. FixedUpdate eases
 * the rotor rotation toward speed_to_reach while that target decays by slower on each step.
 * choose_win opens the clicked chest: a hit pays vyhra, a first miss may lead to an extra-chest
 * offer, and a further miss ends the game as failed.
 */
using UnityEngine;

public class ROLL_MANAGER : MonoBehaviour {

	/// <summary>
	/// Clicks that may still open a chest; each click counted by choose_win uses one.
	/// </summary>
	public int number_of_openings = 1;

	public Sprite chest_closed_prefab;
	public Sprite chest_opened_gold_prefab;
	public Sprite chest_opened_nothing_prefab;

	Transform rotor;
	float speed_to_reach;
	/// <summary>
	/// Smoothing weight: at 20 the rotation covers 1/21 of the gap to speed_to_reach on each
	/// physics step.
	/// </summary>
	int zrychlovanie = 20;
	float slower = 0.99f;
	int old_dir = 1;

	int treasure_at_index;
	int otvorene; // kolko truhiel sa uz ukazalo pred tocenim
	int vyhra;
	bool opened_second_chest = false;

	void Awake() {
		rotor = GameObject.Find("rotor").transform;
		// The treasure chest is 1 to 5, because Random.Range excludes its integer upper bound.
		treasure_at_index = Random.Range(1, 6);

		for (int i = 1; i <= 5; i++) {
			GameObject.Find("rollchest" + i).GetComponent<Button>().enabled = false;
		}

		// The prize is the saved risk level times MINIGAME_ROLL_WIN_MULTIPLIER, truncated to int.
		vyhra = (int)(PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_ROLL_WIN_MULTIPLIER);
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + vyhra;
	}

	void FixedUpdate() {
		// Weighted average: new = (old × zrychlovanie + target) / (zrychlovanie + 1); for example
		// old 0, target 14 and weight 20 give 0.67.
		rotor.GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, ((rotor.GetComponent<rotateThis>().rot.z * zrychlovanie) + speed_to_reach) / (zrychlovanie + 1));
		speed_to_reach *= slower;
	}

	public void start_roll() {
		Button.setAllButtonsInMainHangarActive("button_shuffle", false);

		// najprv ukaze, kde je poklad, potom truhly zavrie a roztoci
		for (int i = 1; i <= 5; i++) {
			// The chests open one by one in 0.25 s steps, the last at 1.25 s, before all close at
			// 2.25 s.
			Invoke("otvor_dalsiu", i * 0.25f);
		}
		Invoke("zatvor_vsetky", 2.25f);

		Invoke("zmen_rychlost", 2.4f);
		Invoke("zmen_rychlost", 4.4f);
		Invoke("zmen_rychlost", 5.65f);
		Invoke("zmen_rychlost", 6.65f);
		for (int i = 0; i < 4; i++) {
			// Each optional change has 50% odds and falls between 2.5 s and 6 s.
			if (Random.Range(0, 100) < 50) Invoke("zmen_rychlost", 2 + i * 0.5f + Random.Range(0.5f, 2.5f));
		}

		// From 8 s the speed target decays fast (0.88), the chests become clickable at 8.5 s, and
		// decay eases to 0.95 at 9 s.
		Invoke("choose", 8);
		Invoke("choose2", 8.5f);
		Invoke("choose3", 9);
	}

	void ukaz_truhlu(int i, bool otvor) {
		GameObject chest = GameObject.Find("rollchest" + i);
		if (!otvor) chest.GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
		else if (i == treasure_at_index) chest.GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		else chest.GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		chest.transform.Find("heart").GetComponent<SpriteRenderer>().enabled = otvor && i == treasure_at_index;
	}

	void otvor_dalsiu() {
		otvorene++;
		ukaz_truhlu(otvorene, true);
	}

	void zatvor_vsetky() {
		for (int i = 1; i <= 5; i++) {
			ukaz_truhlu(i, false);
		}
	}

	void zmen_rychlost() {
		zrychlovanie = Random.Range(5, 20);
		// A kick is 12.25 to 63 in size, larger than the ±14 clamp, so a kick often pins the
		// target at a limit.
		speed_to_reach += 1.75f * Random.Range(7, 37) * rndm_dir();
		speed_to_reach = Mathf.Clamp(speed_to_reach, -14, 14);
	}

	// smer sa vacsinou strieda
	int rndm_dir() {
		int dir = Random.Range(0, 100) < 50 ? -1 : 1;
		// A repeated direction survives with probability 1/2 × 1/4 = 1/8, so the direction
		// alternates 7 times in 8.
		if (dir == old_dir && Random.Range(0, 100) < 75) dir = -dir;
		old_dir = dir;
		return dir;
	}

	void choose() { // koniec rotacie
		slower = 0.88f;
	}

	void choose2() {
		for (int i = 1; i <= 5; i++) {
			GameObject.Find("rollchest" + i).GetComponent<Button>().enabled = true;
		}
		GameObject.Find("txt_choose_is_ready").GetComponent<MeshRenderer>().enabled = true;
	}

	void choose3() {
		slower = 0.95f;
	}

	public void choose_win(int num) {
		// Once number_of_openings reaches 0, further clicks are ignored.
		if (number_of_openings > 0) number_of_openings--; else return;

		ukaz_truhlu(num, true);
		GameObject.Find("rollchest" + num).GetComponent<Button>().enabled = false;

		if (treasure_at_index == num) {
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("rollchest" + num).transform.Find("heart").position, Quaternion.identity);
			Invoke("end_game_suc_delayed", 1.6f);
		} else if (!opened_second_chest) {
			opened_second_chest = true;
			Invoke("delayed_extra_chest", 1.4f);
		} else {
			Invoke("end_game_suc_failed", 1.4f);
		}
	}

	void end_game_suc_delayed() { end_game(true); }
	void end_game_suc_failed() { end_game(false); }

	public void end_game(bool successfull = false) {
		if (successfull) {
			ALL.FX_MANAGER_LINK.roulette_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.roulette_game_reward_fx_cislo = "" + vyhra;

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhra);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		GameObject.Find("ROLL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	// ponuka jednu truhlu navyse za reklamu
	void delayed_extra_chest() {
		// Half the time the extra-chest action is shown over a blur; otherwise the game ends as
		// failed.
		if (Random.Range(0, 100) < 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
		} else {
			end_game(false);
		}
	}
}
