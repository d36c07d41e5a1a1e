/*
 * Runs a pick-a-shell round game. farba_vybrana records the pick, decides where the pearl is and
 * darkens the other shells, and after 1.5 s ukaz_perlu reveals the pearl. A hit raises state and
 * highlights the matching vyhry_txt row, then either resets the shells through dalsie_kolo or, at
 * five hits, ends the game successfully; a miss ends it as failed. end_game pays the number shown
 * in the row for the reached state. The shared fields carry the pick from farba_vybrana into the
 * delayed Invoke calls.
 */
using UnityEngine;

public class ML_UNDERWATER2_MANAGER : MonoBehaviour {

	/// <summary>
	/// Pearls found so far, 0 to 5; also the number of the vyhry_txt row that end_game pays.
	/// </summary>
	int state; // pocet najdenych periel
	/// <summary>
	/// vybrana and s_perlou are 0-based shell indices, while the object names use 1 to 3, hence the
	/// +1 wherever a name is built.
	/// </summary>
	int vybrana;
	int s_perlou;

	string[] texty = { "PEARL\nFOUND!", "SHINY\nPEARL!", "TREASURE\nOF THE SEA!", "LUCKY\nSHELL!", "OCEAN\nGIFT!" };

	// hrac vybral jednu z troch musli, perla je len v jednej
	public void farba_vybrana(int farba) {
		vybrana = farba;

		// The pearl ends under the pick half the time: 1/3 from a direct hit, plus 2/3 × 1/2 for
		// the reroll × 1/2 for the shift landing on the pick. Example: pick 0 and roll 2; a shift
		// of 1 gives (2+1)%3 = 0, a hit, and a shift of 2 gives 1, a miss.
		s_perlou = Random.Range(0, 3);
		if (s_perlou != vybrana && Random.Range(0, 100) < 50) {
			s_perlou = (s_perlou + Random.Range(1, 3)) % 3;
		}

		ALL.pom_color = Color.black;
		ALL.pom_color.a = 0.85f;
		for (int i = 1; i <= 3; i++) {
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
			// Dark overlays cover every shell except the picked one, which shows its light sprite
			// instead.
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<SpriteRenderer>().enabled = i != vybrana + 1;
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("button_pearl" + i + "_light").GetComponent<SpriteRenderer>().enabled = i == vybrana + 1;
		}
		GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = true;

		// The delay lets the darkening show before the reveal; ukaz_perlu reads the vybrana and
		// s_perlou set here.
		Invoke("ukaz_perlu", 1.5f);
	}

	void ukaz_perlu() {
		GameObject.Find("button_pearl" + (s_perlou + 1)).transform.Find("pearl").GetComponent<SpriteRenderer>().enabled = true;

		if (s_perlou == vybrana) {
			// state is raised before the colouring below, so the highlighted row is the one
			// end_game will pay.
			state++;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("button_pearl" + (s_perlou + 1)).transform.position, Quaternion.identity);
			megaline_text(texty[Random.Range(0, texty.Length)], Color.black);

			for (int i = 1; i <= 5; i++) {
				// Every row is first reset to a pale grey, so only the current row stays
				// yellow-green.
				GameObject.Find("vyhry_txt" + i).GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
			}
			GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;

			// Five rows means five hits end the game; any earlier hit starts another round after
			// 1.5 s.
			if (state == 5) {
				Invoke("end_game_suc_delayed", 1.5f);
			} else {
				Invoke("dalsie_kolo", 1.5f);
			}
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
			megaline_text("EMPTY\nSHELL!", Color.red);
			// A miss ends through end_game(false), so pearls found earlier in the run pay nothing.
			Invoke("end_game_suc_failed", 1.5f);
		}
	}

	// musle sa zavru a daju sa znova vybrat
	void dalsie_kolo() {
		for (int i = 1; i <= 3; i++) {
			GameObject.Find("button_pearl" + i).transform.Find("pearl").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("button_pearl" + i + "_light").GetComponent<SpriteRenderer>().enabled = false;
		}
		GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = false;
	}

	void megaline_text(string text, Color farba) {
		// The timer, state and enabled flag of FX_CONTINUITY are reset, so the banner replays for
		// each message.
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = text;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = farba;
	}

	void end_game_suc_delayed() { end_game(true); }
	void end_game_suc_failed() { end_game(false); }

	public void end_game(bool successfull = false) {
		// Requiring state > 0 keeps the lookup on rows 1 to 5; a success call with no pearls found
		// plays the fail sound instead.
		if (successfull && state > 0) {
			// The prize is parsed from the row's displayed text; text that isn't an integer makes
			// int.Parse throw before any money is added.
			int vyhra = int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text);
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = SLOTS.ADD_DOTS_TO_MONEY(vyhra);

			// Money is kept in PlayerPrefs; a missing "money" key reads as 0.
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhra);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		GameObject.Find("MEGALINIA_EVENT_UNDERWATER2_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;

		GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;
		for (int i = 1; i <= 3; i++) {
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("button_pearl" + i + "_dark").GetComponent<BoxCollider>().enabled = true;
		}
	}
}
