/*
 * Runs a red-or-black card guessing minigame of up to four rounds. Awake computes four prize tiers
 * from the stored risk level and deals four hidden cards at random; farba_vybrana records the
 * guess, dims the buttons and starts the flip effect on the current deck, and FixedUpdate waits
 * until that deck object is destroyed before judging the guess. A wrong colour ends the game
 * without a prize, a right one highlights the next tier, and four right guesses pay out through
 * end_game.
 */
using System.Collections.Generic;
using UnityEngine;

public class CARD_MANAGER : MonoBehaviour {

	public Sprite[] cards; // parne indexy cervene, neparne cierne

	int state; // pocet otocenych kariet
	int last_selected_color = -1;
	List<int> farby;
	int[] vyhry;

	GameObject obj;
	bool _obj;

	void Awake() {
		float[] multipliers = { SLOTS.MINIGAME_CARDS_WIN_1_MULTIPLIER, SLOTS.MINIGAME_CARDS_WIN_2_MULTIPLIER,
		                        SLOTS.MINIGAME_CARDS_WIN_3_MULTIPLIER, SLOTS.MINIGAME_CARDS_WIN_4_MULTIPLIER };
		vyhry = new int[4];
		farby = new List<int>();

		for (int i = 0; i < 4; i++) {
			// Each prize is the risk level times that tier's multiplier, truncated to int; e.g.
			// risk 100 with multiplier 1.5 gives 150.
			vyhry[i] = (int)(PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * multipliers[i]);
			GameObject.Find("vyhry_txt" + (i + 1)).GetComponent<TextMesh>().text = "" + vyhry[i];

			// Values 0 to 3; the card's colour is its parity, compared against the guess later.
			farby.Add(Random.Range(0, 4));
			GameObject.Find("CARD_DECK_" + (i + 1)).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[farby[i]];
		}
	}

	public void farba_vybrana(int farba) {
		last_selected_color = farba;
		// state counts cards already flipped and decks are numbered from 1, so the next deck is
		// state + 1.
		obj = GameObject.Find("CARD_DECK_" + (state + 1));
		_obj = true;

		nastav_tmave("button_red_dark", farba == 0 ? 0.35f : 0.9f, true);
		nastav_tmave("button_black_dark", farba == 0 ? 0.9f : 0.35f, true);
		GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = true;

		obj.GetComponent<FX_CONTINUITY>().enabled = true;

		// Incremented after picking the deck, so FixedUpdate reads this round's card as
		// farby[state - 1].
		state++;
	}

	void nastav_tmave(string meno, float alpha, bool zapni) {
		ALL.pom_color = GameObject.Find(meno).GetComponent<SpriteRenderer>().color;
		ALL.pom_color.a = alpha;
		GameObject.Find(meno).GetComponent<SpriteRenderer>().color = ALL.pom_color;
		GameObject.Find(meno).GetComponent<SpriteRenderer>().enabled = zapni;
		GameObject.Find(meno).GetComponent<BoxCollider>().enabled = zapni;
	}

	void FixedUpdate() {
		// karta sa otocila (FX_CONTINUITY ju na konci znici)
		if (_obj && obj == null) {
			_obj = false;

			nastav_tmave("button_red_dark", 0.9f, false);
			nastav_tmave("button_black_dark", 0.9f, false);
			GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = false;

			// Guess 0 matches even card values and 1 odd ones; e.g. card 3 with guess 0 loses.
			if (farby[state - 1] % 2 != last_selected_color) {
				end_game(false);
				return;
			}

			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, ALL.newVector3(2, 1, -50), Quaternion.identity);

			for (int i = 1; i <= 4; i++) {
				GameObject.Find("vyhry_txt" + i).GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
			}
			GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;

			if (state == 4) {
				end_game(true);
			} else {
				GameObject.Find("cards_selected").GetComponent<goTo2>().state = state;
			}
		}
	}

	public void end_game(bool successfull = false) {
		// state > 0 keeps vyhry[state - 1] in range; the payout is the tier for the last round
		// counted.
		if (successfull && state > 0) {
			ALL.FX_MANAGER_LINK.cards_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.cards_game_reward_fx_cislo = "" + vyhry[state - 1];

			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + vyhry[state - 1]);
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
		} else {
			SOUND_MANAGER.play_sound("CHEER_fail1", 1);
		}

		GameObject.Find("CARDS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;

		GameObject.Find("button_red").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("button_black").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;
	}
}
