/*
 * Runs a six-round minigame in which the player picks one of two options each round. Start draws a
 * hidden 0 or 1 for each round. verzus_vybrany takes the pick, plays the attack (0) or defend (1)
 * animation, judges the pick against that round's value and uses Invoke to schedule hit or miss
 * follow-ups shortly after. The shared field state counts played rounds and selects which DEFEND,
 * MATTACK and vyhry_txt objects are used. FixedUpdate closes each round once obj reads as null,
 * then continues, ends with a loss, or pays out through end_game(true), after which end_game2
 * fades the event object 1.5 s later.
 */
using UnityEngine;

public class ML_DRAGON_MANAGER : MonoBehaviour {

	/// <summary>
	/// Rounds played so far, starting at 0. verzus_vybrany raises it before judging, so after the
	/// first pick it is 1 and the round is judged against farby[0].
	/// </summary>
	public int state;
	/// <summary>
	/// Hidden value per round, 0 or 1, filled in Start. A round is won when the pick equals
	/// farby[state-1]%2.
	/// </summary>
	public System.Collections.Generic.List<int> farby;
	/// <summary>
	/// DEFEND object of the current defend round. FixedUpdate waits until it reads as null before
	/// closing the round, which Unity reports for a destroyed object and which also holds if it was
	/// never assigned.
	/// </summary>
	private GameObject obj;
	/// <summary>
	/// Set when a round starts, so that FixedUpdate closes each round only once.
	/// </summary>
	private bool _obj;

	/// <summary>
	/// Pick of the latest round, -1 before any pick. FixedUpdate reads it again to decide whether
	/// the round was lost.
	/// </summary>
	private int last_selected_color = -1;

	void Start () {
		farby = new System.Collections.Generic.List<int> ();
		// Range(0, 100) returns 0 to 99, so values below 50 give a 0 in half the cases. The six
		// entries cover state values 1 to 6 after the increment.
		for (int a = 0; a < 6; a++)if(Random.Range(0, 100) < 50){farby.Add (0);}else{farby.Add(1);}
	}

	/// <summary>
	/// Handles one pick: 0 for attack, anything else for defend. The order matters: the animation
	/// and _obj are set, the dark overlay is shown to block further picks, state is raised, and
	/// only then is the pick judged against farby[state-1]. A seventh call would index farby[6] and
	/// throw, because the list holds six entries.
	/// </summary>
	public void verzus_vybrany(int farba) {
		last_selected_color = farba;
		if(farba == 0) {
			// Attack restarts the character2 animation and its mec child from state 0 and timer 0.
			// obj is not reassigned here, so the FixedUpdate close depends on what obj held
			// before.
			GameObject.Find("character2").GetComponent<FX_CONTINUITY>().enabled = true;
			GameObject.Find("character2").GetComponent<FX_CONTINUITY>().state = 0;
			GameObject.Find("character2").GetComponent<FX_CONTINUITY>().timer = 0;
			
			GameObject.Find("character2").transform.Find("mec").GetComponent<FX_CONTINUITY>().enabled = true;
			GameObject.Find("character2").transform.Find("mec").GetComponent<FX_CONTINUITY>().state = 0;
			GameObject.Find("character2").transform.Find("mec").GetComponent<FX_CONTINUITY>().timer = 0;
		} else {
			// Defend picks DEFEND_1 to DEFEND_5 from the rounds played so far; for example, state
			// 2 (the third round) uses DEFEND_3.
			if(state == 0)obj = GameObject.Find("DEFEND_1");
			else if(state == 1)obj = GameObject.Find("DEFEND_2");
			else if(state == 2)obj = GameObject.Find("DEFEND_3");
			else if(state == 3)obj = GameObject.Find("DEFEND_4");
			else if(state == 4)obj = GameObject.Find("DEFEND_5");
			obj.GetComponent<FX_CONTINUITY>().enabled = true;
		}
		_obj = true;


		// Sets the chosen side's dark overlay to 0.35 alpha and the other side's to 0.90, so the
		// picked button shows through more.
		if(farba == 0) {
			ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer> ().color; ALL.pom_color.a = 0.35f; GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer> ().color = ALL.pom_color;
			ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer> ().color; ALL.pom_color.a = 0.90f; GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer> ().color = ALL.pom_color;
		} else {
			ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer> ().color; ALL.pom_color.a = 0.90f; GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer> ().color = ALL.pom_color;
			ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer> ().color; ALL.pom_color.a = 0.35f; GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer> ().color = ALL.pom_color;
		}
		// The overlay renderers and colliders stay on until FixedUpdate turns them off when the
		// round closes.
		GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("button_red_dark").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("button_black_dark").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("button_stop_dark").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("button_stop_dark").GetComponent<BoxCollider> ().enabled = true;

		state++;
		// Debug print of the hidden value, the pick and whether they match.
		print (""+(farby[state-1]%2)+" == "+last_selected_color+"  TRAFIL = "+((farby[state-1]%2) == last_selected_color));
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = false;
		GameObject.Find("megaline_text_0").transform.localScale = Vector3.zero;
		GameObject.Find("megaline_text_1").GetComponent<FX_CONTINUITY>().enabled = false;
		GameObject.Find("megaline_text_1").transform.localScale = Vector3.zero;
		//NEZASIAHOL
		if((farby[state-1]%2) != last_selected_color) {
			if(farba == 0) {
				GameObject.Find("mewtwo_attack").GetComponent<FX_CONTINUITY>().state = 0;
				GameObject.Find("mewtwo_attack").GetComponent<FX_CONTINUITY>().timer = 0;
				GameObject.Find("mewtwo_attack").GetComponent<FX_CONTINUITY>().enabled = true;

				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().enabled = true;
				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().timer = 0;
				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().state = 0;
				GameObject.Find("megaline_text_2").transform.Find("txt").GetComponent<TextMesh>().text = "CHRRR!";

				GameObject.Find("character2").GetComponent<FX_CONTINUITY>().enabled = false;
				GameObject.Find("character2").transform.Find("mec").GetComponent<FX_CONTINUITY>().enabled = false;

				Invoke("bad_attack_0", 0.8f);
				Invoke("bad_attack", 1.3f);
			} else {
				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().enabled = true;
				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().timer = 0;
				GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().state = 0;
				GameObject.Find("megaline_text_2").transform.Find("txt").GetComponent<TextMesh>().text = "RSTRSSS..";
				Invoke("bad_shield", 1.3f);
			}
		} else {
			//ZASIAHOL
			if(farba == 0) {
				GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().enabled = true;
				GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().timer = 0;
				GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().state = 0;
				GameObject.Find("megaline_text_3").transform.Find("txt").GetComponent<TextMesh>().text = "FOR THE\nKING!";
				Invoke("good_attack", 0.8f);
			} else {
				// MATTACK_ uses the already raised state, so the first round uses MATTACK_1, just
				// as its defend object was DEFEND_1 before the increment.
				GameObject.Find("MATTACK_"+state).GetComponent<FX_CONTINUITY>().enabled = true;
				Invoke("good_shield", 1.3f);
			}
		}
	}


	/// <summary>
	/// Follow-up of a missed defend: fail sound and WAIT.. text, then it starts goTo2 and
	/// rotateThis on character and shows the hint 1 s later.
	/// </summary>
	public void bad_shield() {
		SOUND_MANAGER.play_sound ("CHEER_fail1");
		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_3").transform.Find("txt").GetComponent<TextMesh>().text = "WAIT..";

		GameObject.Find("character").GetComponent<goTo2>().enabled = true;
		GameObject.Find("character").GetComponent<rotateThis>().enabled = true;
		Invoke ("bad_defend_cc", 1f);
	}
	/// <summary>
	/// Restarts the character animation from state 0, 0.5 s before bad_attack runs.
	/// </summary>
	public void bad_attack_0() {
		GameObject.Find("character").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("character").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("character").GetComponent<FX_CONTINUITY>().enabled = true;
	}
	/// <summary>
	/// Follow-up of a missed attack: explosions at (6, -0.3, -50), the Noooo! text and
	/// destroyed_fx_animator on character2. The hint comes 1 s later through bad_attack_cc.
	/// </summary>
	public void bad_attack() {
		SOUND_MANAGER.play_sound ("CHEER_fail1");
		Instantiate(ALL.SLOTS_LINK.blue_boom_water, ALL.newVector3(6f,-0.3f,-50f), new Quaternion());
		Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(6f,-0.3f,-50f), new Quaternion());

		Invoke ("bad_attack_cc", 1f);

		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_3").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_3").transform.Find("txt").GetComponent<TextMesh>().text = "Noooo!";

		GameObject.Find("character2").GetComponent<destroyed_fx_animator>().enabled = true;

	}

	/// <summary>
	/// Hint shown after a missed defend.
	/// </summary>
	public void bad_defend_cc() {
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR ("SOMETIMES ATTACK IS BEST DEFENSE", null, 1);
	}

	/// <summary>
	/// Hint shown after a missed attack.
	/// </summary>
	public void bad_attack_cc() {
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR ("YOU SHOULD HAVE CHOSEN DEFEND THIS TIME", null, 1);
	}

	/// <summary>
	/// Random.Range(1, 4) with ints returns 1, 2 or 3, which picks one of three cheer sounds. The
	/// lines that hide texts 0 and 1 repeat what verzus_vybrany already did before the hit text
	/// appears.
	/// </summary>
	public void good_attack() {
		SOUND_MANAGER.play_sound ("CHEER_small"+UnityEngine.Random.Range(1,4));
		Instantiate (ALL.SLOTS_LINK.orange_boom_explosion, ALL.newVector3(-1f,-1f,-50f), new Quaternion());

		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = false;
		GameObject.Find("megaline_text_0").transform.localScale = Vector3.zero;
		GameObject.Find("megaline_text_1").GetComponent<FX_CONTINUITY>().enabled = false;
		GameObject.Find("megaline_text_1").transform.localScale = Vector3.zero;

		GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_2").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_2").transform.Find("txt").GetComponent<TextMesh>().text = "Aaargh!";
		// Only a won attack in the fifth round (state 5) also starts destroyed_fx_animator on
		// character.
		if(state == 5)GameObject.Find("character").GetComponent<destroyed_fx_animator>().enabled = true;
	}

	/// <summary>
	/// Follow-up of a won defend: cheer sound and an explosion at (6, -1.2, -50).
	/// </summary>
	public void good_shield() {
		SOUND_MANAGER.play_sound ("CHEER_small"+UnityEngine.Random.Range(1,4));
		Instantiate (ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(6f,-1.2f,-50f), new Quaternion());
	}

	/// <summary>
	/// On success, the number in vyhry_txt{state} is parsed as an int, shown through
	/// ADD_DOTS_TO_MONEY and added to the money key in PlayerPrefs; for example, state 3 with text
	/// 500 adds 500. int.Parse throws if that text is not a plain integer. In both outcomes the
	/// three play colliders are turned off and end_game2 is scheduled for 1.5 s later.
	/// </summary>
	public void end_game(bool successfull = false) {
		if (successfull) {
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + SLOTS.ADD_DOTS_TO_MONEY (int.Parse (GameObject.Find ("vyhry_txt" + (state)).GetComponent<TextMesh> ().text));
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + int.Parse (GameObject.Find ("vyhry_txt" + (state)).GetComponent<TextMesh> ().text));
			SLOTS.refresh_money ();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound ("CHEER_small" + UnityEngine.Random.Range (1, 4));
		}else{
			SOUND_MANAGER.play_sound ("CHEER_fail1");
		}

		Invoke ("end_game2", 1.5f);

		GameObject.Find ("button_red").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("button_black").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("button_cards_end").GetComponent<BoxCollider> ().enabled = false;

		GameObject.Find("zablesky_vsade").GetComponent<particles_size_by_state>().enabled = true;
	}
	/// <summary>
	/// Starts the colour change on every sprite inside the event root once the end delay has
	/// passed.
	/// </summary>
	public void end_game2() {
		GameObject.Find ("MEGALINIA_EVENT_DRAGON_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	public void vyhra_showed() {
		// (3 × white + black) / 4 gives (0.75, 0.75, 0.75, 1), a light grey, for every prize line.
		GameObject.Find ("vyhry_txt1").GetComponent<TextMesh> ().color = (Color.white * 3f + Color.black) / 4f;
		GameObject.Find ("vyhry_txt2").GetComponent<TextMesh> ().color = (Color.white * 3f + Color.black) / 4f;
		GameObject.Find ("vyhry_txt3").GetComponent<TextMesh> ().color = (Color.white * 3f + Color.black) / 4f;
		GameObject.Find ("vyhry_txt4").GetComponent<TextMesh> ().color = (Color.white * 3f + Color.black) / 4f;
		GameObject.Find ("vyhry_txt5").GetComponent<TextMesh> ().color = (Color.white * 3f + Color.black) / 4f;
		
		// The line for the reached round gets (yellow + green) / 2. With Unity's yellow of (1,
		// 0.92, 0.016, 1), that is about (0.5, 0.96, 0.008, 1).
		if (state == 1)
			GameObject.Find ("vyhry_txt1").GetComponent<TextMesh> ().color = (Color.yellow + Color.green) / 2f;
		else if (state == 2)
			GameObject.Find ("vyhry_txt2").GetComponent<TextMesh> ().color = (Color.yellow + Color.green) / 2f;
		else if (state == 3)
			GameObject.Find ("vyhry_txt3").GetComponent<TextMesh> ().color = (Color.yellow + Color.green) / 2f;
		else if (state == 4)
			GameObject.Find ("vyhry_txt4").GetComponent<TextMesh> ().color = (Color.yellow + Color.green) / 2f;
		else if (state == 5){
			GameObject.Find ("vyhry_txt5").GetComponent<TextMesh> ().color = (Color.yellow + Color.green) / 2f;
			// At state 5, the five buttons named here are switched off through
			// Button.setAllButtonsInMainHangarActive.
			Button.setAllButtonsInMainHangarActive("button_red_dark", false);
			Button.setAllButtonsInMainHangarActive("button_black_dark", false);
			Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
			Button.setAllButtonsInMainHangarActive("button_red", false);
			Button.setAllButtonsInMainHangarActive("button_black", false);
		}
	}

	/// <summary>
	/// Closes a round started by verzus_vybrany. _obj is cleared first, so the body runs once per
	/// round even though FixedUpdate repeats.
	/// </summary>
	void FixedUpdate() {
		if (_obj && obj == null) {
			_obj = false;
			
			// Removes the overlay shown in verzus_vybrany, so that picks are possible again.
			GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button_red_dark").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button_black_dark").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("button_stop_dark").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button_stop_dark").GetComponent<BoxCollider> ().enabled = false;
			
			vyhra_showed();
			
			// The state 6 test comes first, so the sixth round reaches end_game(true) without the
			// match test. Earlier rounds end with a loss on a miss; otherwise cards_selected
			// advances, with its goTo2 state capped at 4.
			if(state == 6) {
				FindObjectOfType<ML_DRAGON_MANAGER> ().end_game (true);
			}else if((farby[state-1]%2) != last_selected_color) {
				SOUND_MANAGER.play_sound ("CHEER_fail1"); 
				FindObjectOfType<ML_DRAGON_MANAGER> ().end_game ();
			} else {
				GameObject.Find ("cards_selected").GetComponent<goTo2>().state = Mathf.Min(4,state);
			}
		}
	}
}
