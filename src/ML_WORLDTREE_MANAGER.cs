/*
 * Runs a pick-a-box minigame in which each choose_box call either costs one of three lives or
 * reveals a random island whose reward adds to a running total. The game stops when lives reach
 * zero or after total_openings_maximum openings. end_game then either pays the total into the
 * stored money or plays the withering sequence through delayed death and death2 calls.
 * megaline_text swaps the shared caption for each outcome.
 */
using UnityEngine;

public class ML_WORLDTREE_MANAGER : MonoBehaviour {

	/// <summary>
	/// Inspector-set; reaching this many openings with a life left ends the game with a payout.
	/// </summary>
	public int total_openings_maximum = 12;

	/// <summary>
	/// These arrays are indexed by one random value in choose_box, so island_rewards and
	/// island_scales need at least as many entries as island_sprites.
	/// </summary>
	public Sprite[] island_sprites;
	public int[] island_rewards;
	public float[] island_scales;
	public Sprite vulcano;

	int total_money_win_so_far;
	int total_openings_count;
	/// <summary>
	/// Counts down 3, 2, 1. The value before the decrement names the icon to hide, so icons vanish
	/// in the order p_life3, p_life2, p_life1.
	/// </summary>
	int life = 3;

	string[] texty = { "GIFT OF\nTHE TREE!",
	                   "ROOTS\nOF GOLD!",
	                   "LEAVES\nOF LUCK!",
	                   "BLESSED\nBRANCH!",
	                   "TREE\nOF WEALTH!" };

	public void choose_box(GameObject obj) {
		// Picks made after the game has ended change nothing here.
		if (total_openings_count < total_openings_maximum && life > 0) {
			// Draws 0 to 39 out of 0 to 99, which gives a 40 percent chance per pick to lose a
			// life.
			if (Random.Range(0, 100) < 40) {
				GameObject.Find("p_life" + life).GetComponent<SpriteRenderer>().enabled = false;

				Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position, Quaternion.identity);
				Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("p_life" + life).transform.position, Quaternion.identity);

				obj.GetComponent<SpriteRenderer>().sprite = vulcano;
				obj.transform.localScale = Vector3.one;
				obj.GetComponent<levitovanie>().enabled = false;

				SOUND_MANAGER.play_sound("explosion", 1);
				SOUND_MANAGER.play_sound("CHEER_fail1", 1);

				megaline_text("ROTTEN\nROOT!", Color.red);

				life--;
				// This calls end_game with its default false. The limit check further down needs
				// life > 0, so end_game is not called a second time.
				if (life == 0) { end_game(); }
			} else {
				SOUND_MANAGER.play_sound("yeah", 1);

				// ALL.pom_int is a shared static value; nothing in this method reassigns it before
				// the three reads below.
				ALL.pom_int = Random.Range(0, island_sprites.Length);
				obj.GetComponent<SpriteRenderer>().sprite = island_sprites[ALL.pom_int];
				obj.transform.localScale = Vector3.one * island_scales[ALL.pom_int];
				obj.GetComponent<levitovanie>().enabled = false;

				GameObject boom = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(obj.transform.position.x, obj.transform.position.y, -80.5f), Quaternion.identity);
				boom.GetComponent<TextMesh>().text = "+" + island_rewards[ALL.pom_int] + "\n";
				boom.GetComponent<SelfDestroyTimer>().odpocet = 450;
				boom.GetComponent<UpAndFade>().alpha_multiply = 0.8f;
				boom.GetComponent<UpAndFade>().move_up = 0.01f;
				boom.GetComponent<TextMesh>().fontSize = 350;
				boom.GetComponent<TextMesh>().color = ((Color.yellow * 7) + Color.red) / 8f;

				total_money_win_so_far += island_rewards[ALL.pom_int];

				Instantiate(ALL.SLOTS_LINK.blue_boom_water, obj.transform.position, Quaternion.identity);

				megaline_text(texty[Random.Range(0, texty.Length)], Color.black);
			}

			GameObject.Find("pirate_win_txt").GetComponent<TextMesh>().text = "" + total_money_win_so_far;
			total_openings_count++;

			// The only path in this class to the paid ending.
			if (total_openings_count >= total_openings_maximum && life > 0) { end_game(true); }
		}

		// Applies only while the game goes on: a 50-tick button cooldown, and from the first
		// opening on button_end_dark is set inactive; end_game sets it back to true.
		if (life > 0 && total_openings_count < total_openings_maximum) {
			Button.min_time_to_press_any_button_again = 50;
			if (total_openings_count > 0) {
				Button.setAllButtonsInMainHangarActive("button_end_dark", false);
			}
		}
	}

	void megaline_text(string text, Color farba) {
		// Each call re-enables megaline_text_0 and zeroes its FX_CONTINUITY timer and state before
		// changing the text, so every outcome starts that component from the same values.
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = text;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = farba;
	}

	void death() {
		// Spawned under MEGALINIA_EVENT_WORLDTREE_GAME at a random local spot, once for each of
		// the three delayed calls.
		ALL.pom_obj = Instantiate(ALL.SLOTS_LINK.reward_jackpot_velky_prefab);
		ALL.pom_obj.transform.parent = GameObject.Find("MEGALINIA_EVENT_WORLDTREE_GAME").transform;
		ALL.pom_obj.transform.localPosition = ALL.newVector3(Random.Range(-9.6f, 8.6f), Random.Range(-1f, -2f), -50.3f);
	}

	void death2() {
		// On failure this fade runs 1.4 s after the last death burst.
		GameObject.Find("MEGALINIA_EVENT_WORLDTREE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	public void end_game(bool successfull = false) {
		Button.min_time_to_press_any_button_again = 250;
		Button.setAllButtonsInMainHangarActive("button_end_dark", true);

		// Failure covers both a call with the default false and running out of lives. The three
		// bursts at 0, 0.2 and 0.4 s come before the fade at 1.8 s, all scheduled by method name.
		if (!successfull || life <= 0) {
			Invoke("death", 0f);
			Invoke("death", 0.2f);
			Invoke("death", 0.4f);
			Invoke("death2", 1.8f);

			megaline_text("THE TREE\nIS WITHERED!", Color.red);
		} else {
			// A successful run that won nothing plays only the fail cheer but still fades the game
			// out.
			if (total_money_win_so_far > 0) {
				ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
				ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + total_money_win_so_far;

				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + total_money_win_so_far);
				SLOTS.refresh_money();

				ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
				SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);

				megaline_text("THE TREE\nTHANKS YOU!", Color.black);
			} else {
				SOUND_MANAGER.play_sound("CHEER_fail1", 1);
			}

			GameObject.Find("MEGALINIA_EVENT_WORLDTREE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
		}
	}
}
