/*
 * Runs a five-card red-or-black guessing minigame. Start deals a random face under each deck, and
 * farba_vybrana takes the player's colour pick for the current deck. After a 1.3-second delay,
 * good_choose or bad_choose gives the feedback. The state field counts picks made, and it selects
 * both the deck being revealed and the win row to highlight. After each pick, FixedUpdate waits
 * for that deck object to disappear, then re-hides the dark buttons, updates the win rows via
 * vyhra_showed, and either moves the cards_selected marker on or calls end_game.
 */
using System.Collections.Generic;
using UnityEngine;

public class ML_COSMOS_MANAGER : MonoBehaviour
{
	/// <summary>
	/// Number of picks made so far; before a pick it is the zero-based index of the deck being
	/// played, after it the one-based win row.
	/// </summary>
	public int state;
	public Sprite[] cards;
	/// <summary>
	/// One card face per deck, each 0 to 3; its parity is the colour the pick is compared against.
	/// </summary>
	public List<int> farby;
	int last_selected_color = -1;

	GameObject obj;
	/// <summary>
	/// True while a pick's deck reveal is pending; FixedUpdate polls obj only while this is set.
	/// </summary>
	bool _obj;

	/// <summary>
	/// Praise lines; pochvala shows one at random.
	/// </summary>
	string[] texty = new string[]{"GOOD\nCHOICE","EXCELSIOR","PERFECT\nCHOICE","RIGHT\nSTARS!","LUCKY\nSTARS","POSITIVE!"};

	void Start()
	{
		farby = new List<int>();
		for(int ii = 0; ii < 5; ii++)
		{
			// Random.Range with int arguments excludes the maximum, so values are 0 to 3 and cards
			// needs at least four sprites.
			farby.Add(Random.Range(0,4));
			GameObject.Find("CARD_DECK_"+(ii+1)).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[farby[ii]];
		}
	}
	public void farba_vybrana(int farba)
	{
		last_selected_color = farba;
		// Only states 0 to 4 pick a deck; for any other state obj keeps its previous value.
		if(state == 0) obj = GameObject.Find("CARD_DECK_1");
		else if(state == 1) obj = GameObject.Find("CARD_DECK_2");
		else if(state == 2) obj = GameObject.Find("CARD_DECK_3");
		else if(state == 3) obj = GameObject.Find("CARD_DECK_4");
		else if(state == 4) obj = GameObject.Find("CARD_DECK_5");
		_obj = true;
		
		// Pick 0 dims the red dark button to alpha 0.35 and leaves black at 0.9; any other pick
		// does the reverse.
		if(farba == 0)
		{
			ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.35f;
			GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

			ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.9f;
			GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
		}
		else
		{
			ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.9f;
			GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

			ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.35f;
			GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
		}
		// Enabling the dark buttons' renderers and colliders covers the colour buttons until
		// FixedUpdate hides them again.
		GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = true;
		// Starts the deck's FX_CONTINUITY effect; FixedUpdate treats the deck object no longer
		// existing as the end of the reveal.
		obj.GetComponent<FX_CONTINUITY>().enabled = true;

		state ++;
		// Even faces match pick 0 and odd faces match pick 1. For example, face 2 gives 2 % 2 = 0,
		// so pick 0 schedules good_choose.
		if(farby[state-1]%2 != last_selected_color)
		{
			Invoke("bad_choose",1.3f);
		}
		else
		{
			Invoke("good_choose",1.3f);
		}
	}
	/// <summary>
	/// Restarts the banner effect on megaline_text_0 from state 0 with 50 for its first two state
	/// timers, then shows a random praise line in black.
	/// </summary>
	public void pochvala()
	{
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = texty[Random.Range(0,texty.Length)];
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.black;
	}
	/// <summary>
	/// Same banner restart as pochvala, but shows a fixed message in red.
	/// </summary>
	public void pokarhanie()
	{
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
		GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "UNFORTUNE\nSTARS";
		GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
	}
	public void bad_choose()
	{
		SOUND_MANAGER.play_sound("CHEER_fail1");
		Instantiate(ALL.SLOTS_LINK.red_boom_explosion,ALL.newVector3(2f,1,-50),new Quaternion());
		pokarhanie();
	}
	public void good_choose()
	{
		// Random.Range(1,4) picks sound variant 1, 2 or 3.
		SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4));
		Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab,ALL.newVector3(2f,1,-50),new Quaternion());
		pochvala();
	}

	/// <summary>
	/// Ends the round; only a successful end pays the player, and both outcomes start the fade
	/// effects and disable the colour and end buttons.
	/// </summary>
	public void end_game(bool successfull  = false)
	{
		if(successfull)
		{
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
			// The win row's text must parse as a plain integer, or int.Parse throws before any
			// money is added.
			ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + SLOTS.ADD_DOTS_TO_MONEY(int.Parse(GameObject.Find("vyhry_txt"+state).GetComponent<TextMesh>().text));

			// Adds the same parsed amount to the saved money total, then refreshes the money
			// display.
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt"+state).GetComponent<TextMesh>().text));
			SLOTS.refresh_money();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4));
		}
		else
		{
			SOUND_MANAGER.play_sound("CHEER_fail1");
		}


		GameObject.Find("MEGALINIA_EVENT_COSMOS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
		GameObject.Find("COSMOSBG").transform.Find("FX1").GetComponent<particles_size_by_state>().enabled = true;
		GameObject.Find("COSMOSBG").transform.Find("FX2").GetComponent<particles_size_by_state>().enabled = true;
		GameObject.Find("COSMOSBG").transform.Find("FX3").GetComponent<particles_size_by_state>().enabled = true;
		GameObject.Find("COSMOSBG").transform.Find("FX4").GetComponent<particles_size_by_state>().enabled = true;
		GameObject.Find("button_red").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("button_black").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;
	}
	/// <summary>
	/// Greys all five win rows and then highlights only the row for the current state.
	/// </summary>
	public void vyhra_showed()
	{
		// Three parts white to one part black gives an opaque light grey.
		GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4f;
		GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4f;
		GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4f;
		GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4f;
		GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4f;

		if(state == 1) GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green)/2f;
		else if(state == 2) GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green)/2f;
		else if(state == 3) GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green)/2f;
		else if(state == 4) GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green)/2f;
		else if(state == 5) 
		{
			GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.yellow + Color.green)/2f;
			// After the fifth pick, the colour buttons are switched off for the rest of the round.
			Button.setAllButtonsInMainHangarActive("button_red_dark",false);
			Button.setAllButtonsInMainHangarActive("button_black_dark",false);
			Button.setAllButtonsInMainHangarActive("button_stop_dark",false);
			Button.setAllButtonsInMainHangarActive("button_red",false);
			Button.setAllButtonsInMainHangarActive("button_black",false);
		}

		// For states 1 to 4, the next deck in line gets the shine effect to mark it as the one to
		// play.
		if(state == 1) GameObject.Find("CARD_DECK_2").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		else if(state == 2) GameObject.Find("CARD_DECK_3").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		else if(state == 3) GameObject.Find("CARD_DECK_4").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		else if(state == 4) GameObject.Find("CARD_DECK_5").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
	}
	void FixedUpdate()
	{
		if(_obj)
		{
			// A destroyed Unity object compares equal to null, so this branch runs once the
			// revealed deck has been removed.
			if(obj == null)
			{
				_obj = false;

				GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = false;

				vyhra_showed();

				// A successful end happens only when state reaches 6; states 1 to 5 fall through
				// to the colour check.
				if(state == 6)
				{
					FindObjectOfType<ML_COSMOS_MANAGER>().end_game(true);
					return;
				}

				// Repeats the parity check from farba_vybrana. On a mismatch, the fail sound plays
				// here and again inside end_game(false). On a match, the marker moves on, capped
				// at 4, so picks 4 and 5 both leave it at 4.
				if(farby[state-1]%2 != last_selected_color)
				{
					SOUND_MANAGER.play_sound("CHEER_fail1");
					FindObjectOfType<ML_COSMOS_MANAGER>().end_game(false);
				}
				else GameObject.Find("cards_selected").GetComponent<goTo2>().state = Mathf.Min(4,state);
			}
		}
	}
}
