/*
 * Runs a coin-toss guessing game: the player picks odd or even, and hod_coinu throws a physics
 * coin. FixedUpdate waits for the coin to settle, reads which face is up and moves a four-step
 * prize ladder forward on each correct guess. A coin that stops above the table is thrown again
 * with weaker force and the same guess. The first wrong guess can lead to an extra-try offer after
 * a delay, and a second one ends the game with nothing. Reaching the fourth step pays that step's
 * amount plus a wheel.
 */
using UnityEngine;

public class ML_PARADISECOIN_MANAGER : MonoBehaviour {

	/// <summary>
	/// The guess passed to hod_coinu: 0 means odd, any other value even.
	/// </summary>
	int last_choose = -1;
	/// <summary>
	/// pos1 and _pos1 hold the coin's current and previous local positions for the rest test; only
	/// pos1 is updated below, so pos2 and _pos2 keep their default values.
	/// </summary>
	Vector3 pos1,pos2,_pos1,_pos2;
	Color cc;
	/// <summary>
	/// FixedUpdate steps left before the toss is read; hod_coinu sets it to 280.
	/// </summary>
	public int check_dopad;
	/// <summary>
	/// Set by the first miss so that a later miss ends the game.
	/// </summary>
	bool used_second_dicetry;

	private void Awake() {

		    	// Starts the coin on a random face.
		    	if(Random.Range(0,100) < 50) {
			    	GameObject.Find("coin").transform.eulerAngles += ALL.newVector3(180,0,0);
		    	}
	}

	/// <summary>
	/// type is the guess; multiplier scales only the upward force. Random.Range(300,380) gives 300
	/// to 379, so lift is 750 to 947.5 times multiplier, while sideways force is up to ±487.5 on x
	/// and z.
	/// </summary>
	public void hod_coinu(int type, float multiplier = 1) {

		GameObject.Find("coin").GetComponent<Rigidbody>().AddForce(Random.Range(-150f,150f)*3.25f,Random.Range(300,380)*2.5f*multiplier,Random.Range(-150f,150f)*3.25f);
		GameObject.Find("coin").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f,360f)*10,Random.Range(-360,360)*10,Random.Range(-360f,360f)*10);
		check_dopad = 280;
		pos1 = GameObject.Find("coin").transform.localPosition;

		last_choose = type;
					
					// Both guess overlays are activated at alpha 0.92, then the chosen one is
					// lightened to 0.5 to mark the pick.
					Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark",true);
					Button.setAllButtonsInMainHangarActive("button_even_numbers_dark",true);

					cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
					cc.a = 0.92f;
					GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;

					cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
					cc.a = 0.92f;
					GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;

					if(last_choose == 0) {
						cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
						cc.a = 0.5f;
						GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
					} else {
						cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
						cc.a = 0.5f;
						GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
					}

					// The end button is shown and clickable while the coin is in the air.
					GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Prepares another toss: turns the coin camera on, turns the guess overlays off and stops the
	/// fade so the scene stays visible.
	/// </summary>
	public void makeExtraTossRoll() {
					GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = true;
			
					Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark",false);
					Button.setAllButtonsInMainHangarActive("button_even_numbers_dark",false);
			
					GameObject.Find("MEGALINIA_EVENT_PARADISE2COIN_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = false;
	}

	private void FixedUpdate() {
		// Counts down while the coin moves. A step where the coin has not moved costs 26 instead
		// of 1, so a resting coin is read after at most 11 steps (280/26 rounded up), and a moving
		// one after up to 280.
		if(check_dopad > 0) {
			_pos1 = pos1;
			_pos2 = pos2;
			pos1 = GameObject.Find("coin").transform.localPosition;
			check_dopad--;

			if(pos1 == _pos1 && pos2 == _pos2) {
				check_dopad -= 25;
			}

			if(check_dopad <= 0) {
				
				// Below y -29.1 counts as landed on the table; otherwise the toss is repeated.
				if(GameObject.Find("coin").transform.localPosition.y < -29.1f) {

					
					Instantiate (ALL.SLOTS_LINK.reward_jackpot_prefab_coin_drop, GameObject.Find("coin").transform.position - ALL.newVector3(0,0.95f,0), Quaternion.identity);
					
					float cislo = 0;
					float max2 = 0;
					float max1 = 0;
					// The face whose marker is farthest from a point 1000 units below is the one
					// facing up, and cislo becomes 1 or 2. max2 stays 0, so the parity tests below
					// reduce to cislo % 2.
					for(int a = 1; a <= 2; a++) {
						if(max1 < Vector3.Distance(GameObject.Find("coin").transform.Find("side"+a).transform.position, new Vector3(0,-1000,0))) {
							max1 = Vector3.Distance(GameObject.Find("coin").transform.Find("side"+a).transform.position, new Vector3(0,-1000,0));
							cislo = a;
						}
					}

					// Side 2 (even) moves the result popup 4.25 units right, from x 1 to x 5.25.
					float prca_xd = 0;
					if((cislo + max2) % 2 == 0) {
						prca_xd = 4.25f;
					}

					ALL.pom_obj = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(1 + prca_xd,-2,-78.5f), Quaternion.identity);
					ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet = 250;
					ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.75f;
					ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0;
					ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350 ;
					ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = Color.white;

					// A win is guess 0 with side 1, or guess 1 with side 2.
					if(((last_choose == 0) && ((cislo + max2) % 2 != 0))
							||
						((last_choose == 1) && ((cislo + max2) % 2 == 0))
					) {

						Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark",false);
						Button.setAllButtonsInMainHangarActive("button_even_numbers_dark",false);

						// Each win moves the ladder marker one step. All four prize labels are
						// dimmed to 3/4 white, then the current step's label is tinted
						// yellow-green.
						GameObject.Find("dicewin_selected").GetComponent<goTo2>().state++;
						GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4;
						GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4;
						GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4;
						GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white*3 + Color.black)/4;
						if(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 1) {
							GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow+Color.green)/2;
						} else if(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 2) {
							GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow+Color.green)/2;
						} else if(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 3) {
							GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow+Color.green)/2;
						} else if(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4) {
							GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow+Color.green)/2;
						}


					       				SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4), 0.75f); 

						// The fourth win ends the game immediately with that step's prize.
						if(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4) {
							end_game_suc_delayed();
						}

						// Hides the end button after a win that shows it again on the next throw.
						GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
						GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;
					} else {
						SOUND_MANAGER.play_sound("CHEER_fail1", 1);
						// First miss: after 1.4 s, delayed_extra_dice may offer an extra toss. Any
						// later miss ends the game as failed after the same delay.
						if(!used_second_dicetry) {
							used_second_dicetry = true;
							Invoke("delayed_extra_dice",1.4f);
						} else {
							Invoke ("end_game_suc_failed",1.4f);
						}

						GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
					}
				} else {
					// Throws again with 0.3 of the upward force, keeping the same guess.
					hod_coinu(last_choose,0.3f);
				}
			}
		}
	}

	public void end_game_suc_delayed() {
		end_game(true);
	}
	public void end_game_suc_failed() {
		end_game(false);
	}

	/// <summary>
	/// On success the prize is the integer text of the vyhry_txt label for the current ladder step,
	/// e.g. state 4 reads vyhry_txt4, so that text must parse as an int. Both outcomes fade the
	/// event scene and switch off the coin camera.
	/// </summary>
	public void end_game(bool successfull = false) {

		if(successfull) {
		    ALL.FX_MANAGER_LINK.dice_game_reward_fx = true;
		    ALL.FX_MANAGER_LINK.dice_game_reward_fx_cislo = ""+GameObject.Find("vyhry_txt"+(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state)).GetComponent<TextMesh>().text;
		    PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt"+(GameObject.Find("dicewin_selected").GetComponent<goTo2>().state)).GetComponent<TextMesh>().text));
		   	SLOTS.refresh_money();
		   	ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;

		   		       				 SOUND_MANAGER.play_sound("CHEER_big1", 0.5f); 
		   	// Grants one wheel 0.3 s after the coin payout.
		   	Invoke("award_wheel",0.3f);
		} else {

		       				SOUND_MANAGER.play_sound("CHEER_fail2", 1);
		}

		GameObject.Find("MEGALINIA_EVENT_PARADISE2COIN_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
		GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = false;
	}

	/// <summary>
	/// Half the time opens the extra-toss offer under blur with the coin camera off; otherwise the
	/// game ends as failed.
	/// </summary>
	public void delayed_extra_dice() {
		if(Random.Range(0,100) < 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = false;
			GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
		} else {
			end_game(false);
		}
	}
	public void award_wheel() {
		SLOTS.AWARD_WHEEL1();
	}
}
