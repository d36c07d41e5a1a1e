/*
 * Runs a five-chest bonus round. Awake hides the treasure in one chest (index 1–5), locks the
 * chest buttons and sets the prize to 5000 plus the total bet. start_roll then runs a fixed
 * timeline through Invoke: each chest flashes its contents, all close, the rotor gets random
 * direction and speed kicks, and the chests become clickable. FixedUpdate eases the rotor's z
 * rotation toward speed_to_reach and decays that target every step. choose_win handles a click,
 * and end_game pays out or plays the fail sound.
 */
using UnityEngine;

public class ML_PONIESROLL_MANAGER: MonoBehaviour {
	/// <summary>
	/// Each choose_win call uses up one opening, and once this reaches 0 further clicks are
	/// ignored.
	/// </summary>
	public int number_of_openings = 1;

	public Sprite chest_closed_prefab;
	public Sprite chest_opened_gold_prefab;
	public Sprite chest_opened_nothing_prefab;

	/// <summary>
	/// Set on the first wrong pick, so a second wrong pick ends the round as a failure instead of
	/// calling delayed_extra_chest.
	/// </summary>
	public bool opened_second_chest=false;

	public float speed_to_reach;
	Transform rotor;
	int zrychlovanie=20;
	float slower=.99f;

	/// <summary>
	/// Int Random.Range excludes its maximum, so Range(1,6) gives 1 to 5, matching rollchest1 to
	/// rollchest5.
	/// </summary>
	int treasure_at_index;
	void Awake() {
		rotor=GameObject.Find("rotor").transform;

		treasure_at_index= UnityEngine.Random.Range(1,6);

		GameObject.Find("rollchest1").GetComponent<Button>().enabled=false;
		GameObject.Find("rollchest2").GetComponent<Button>().enabled=false;
		GameObject.Find("rollchest3").GetComponent<Button>().enabled=false;
		GameObject.Find("rollchest4").GetComponent<Button>().enabled=false;
		GameObject.Find("rollchest5").GetComponent<Button>().enabled=false;
		// For example, with a total bet text of 100 the prize reads 5100. Both texts must parse as
		// integers, or int.Parse throws and the rest of Awake is skipped.
		GameObject.Find("win_txt").GetComponent<TextMesh>().text=""+5000;
		ALL.pom_int16=int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text);
		ALL.pom_int17=int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
		GameObject.Find("win_txt").GetComponent<TextMesh>().text=""+(ALL.pom_int16+ALL.pom_int17);

		//highlight character
		if (UnityEngine.Random.Range(0,100)<50) {
			GameObject.Find("character1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("character2").GetComponent<SpriteRenderer>().enabled=true;
		}
	}

	void FixedUpdate() {
			// This is a weighted average of the current spin and the target, with zrychlovanie as
			// the weight. With weight 20, z=0 and target 14, one step gives 14/21 ≈ 0.67, so the
			// rotor accelerates smoothly rather than jumping. It runs from the first frame, using
			// the target set in the inspector.
			rotor.GetComponent<rotateThis>().rot=ALL.newVector3(0,0,((rotor.GetComponent<rotateThis>().rot.z*zrychlovanie)+speed_to_reach)/(zrychlovanie+1));
			// Decays the target geometrically. At .99 per fixed step a kick fades slowly; choose
			// and choose3 change the rate.
			speed_to_reach*=slower;
	}

	//entry
	public void start_roll() {
		GameObject.Find("button_shuffle").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("button_shuffle").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("button_shuffle").GetComponent<_2dxFX_Shiny_Reflect>().enabled=false;


		// Chest i opens at i×0.25 s (0.25 to 1.25 s), which shows where the treasure is. All five
		// close together at 2.25 s. Invoke looks the method up by name, so renaming open_chest_N
		// or close_chest_N breaks this.
		for (int i=1;i<6;i++) {
			Invoke("open_chest_"+i, (float) i*.25f);
			Invoke("close_chest_"+i, 2.25f);
		}

		// The four fixed kicks start after the chests have closed. The optional extras below can
		// fall anywhere between 2.5 and 6 s.
		Invoke("change_direction_or_speed0",2.4f);
		Invoke("change_direction_or_speed1",4.4f);
		Invoke("change_direction_or_speed2",5.65f);
		Invoke("change_direction_or_speed3",6.65f);

		//random edits
		if (UnityEngine.Random.Range(0,100)<50) Invoke("change_direction_or_speed0",2f+UnityEngine.Random.Range(.5f,2.5f));
		if (UnityEngine.Random.Range(0,100)<50) Invoke("change_direction_or_speed0",2.5f+UnityEngine.Random.Range(.5f,2.5f));
		if (UnityEngine.Random.Range(0,100)<50) Invoke("change_direction_or_speed1",3f+UnityEngine.Random.Range(.5f,2.5f));
		if (UnityEngine.Random.Range(0,100)<50) Invoke("change_direction_or_speed2",3.5f+UnityEngine.Random.Range(.5f,2.5f));



		// Spin-down order: 8 s faster decay, 8.5 s chests become clickable, 9 s decay eases back
		// to .95.
		Invoke("choose",8);
		Invoke("choose2",8.5f);
		Invoke("choose3",9);
	}

	//fx
	public void open_chest_1() { if (treasure_at_index==1) { GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;  GameObject.Find("rollchest1").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true; } else GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab; }
	public void open_chest_2() { if (treasure_at_index==2) { GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;  GameObject.Find("rollchest2").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true; } else GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab; }
	public void open_chest_3() { if (treasure_at_index==3) { GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;  GameObject.Find("rollchest3").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true; } else GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab; }
	public void open_chest_4() { if (treasure_at_index==4) { GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;  GameObject.Find("rollchest4").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true; } else GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab; }
	public void open_chest_5() { if (treasure_at_index==5) { GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;  GameObject.Find("rollchest5").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true; } else GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab; }

	/// <summary>
	/// Resets a chest to the closed sprite and hides its heart, so after 2.25 s no chest shows the
	/// treasure.
	/// </summary>
	public void close_chest_1() { GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite=chest_closed_prefab;  GameObject.Find("rollchest1").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=false; }
	public void close_chest_2() { GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite=chest_closed_prefab; GameObject.Find("rollchest2").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=false; }
	public void close_chest_3() { GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite=chest_closed_prefab; GameObject.Find("rollchest3").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=false; }
	public void close_chest_4() { GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite=chest_closed_prefab;  GameObject.Find("rollchest4").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=false; }
	public void close_chest_5() { GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite=chest_closed_prefab; GameObject.Find("rollchest5").transform.Find("heart").GetComponent<SpriteRenderer>().enabled=false; }

	/// <summary>
	/// The added amount is 1.75 × an integer, e.g. 1.75×7 = 12.25 up to 1.75×31 = 54.25. Because it
	/// adds to the current target, a kick against the current direction can reduce or reverse the
	/// speed. check_speed then caps the result.
	/// </summary>
	public void change_direction_or_speed0() { zrychlovanie=UnityEngine.Random.Range(5,20); speed_to_reach+=1.75f*UnityEngine.Random.Range(7,32)*rndm_dir(); check_speed(); }
	public void change_direction_or_speed1() { zrychlovanie=UnityEngine.Random.Range(5,20); speed_to_reach+=1.75f*UnityEngine.Random.Range(9,35)*rndm_dir(); check_speed(); }
	public void change_direction_or_speed2() { zrychlovanie=UnityEngine.Random.Range(5,20); speed_to_reach+=1.75f*UnityEngine.Random.Range(11,37)*rndm_dir(); check_speed();  }
	public void change_direction_or_speed3() { zrychlovanie=UnityEngine.Random.Range(5,20); speed_to_reach+=1.75f*UnityEngine.Random.Range(10,30)*rndm_dir(); check_speed(); }

	/// <summary>
	/// Keeps the target within ±14 whatever the kicks add up to.
	/// </summary>
	public void check_speed() {
		if (speed_to_reach>14) speed_to_reach=14;
		if (speed_to_reach<-14) speed_to_reach=-14;
	}

	public void choose() { //koniec rotacie
		// A stronger decay, so the spin dies out quickly before picking starts.
		slower=.88f;
	}

	public void choose2() {
			// Chest clicks are accepted only from here on, after the rotor has mostly slowed.
			GameObject.Find("rollchest1").GetComponent<Button>().enabled=true;
			GameObject.Find("rollchest2").GetComponent<Button>().enabled=true;
			GameObject.Find("rollchest3").GetComponent<Button>().enabled=true;
			GameObject.Find("rollchest4").GetComponent<Button>().enabled=true;
			GameObject.Find("rollchest5").GetComponent<Button>().enabled=true;
			GameObject.Find("txt_choose_is_ready").GetComponent<MeshRenderer>().enabled=true;
	}

	public void choose3() { //koniec natlacania
		slower=.95f;
	}

	int old_dir=1;
	/// <summary>
	/// The result is stored in the shared ALL.pom_int10, so any other user of that field sees it
	/// overwritten.
	/// </summary>
	public int rndm_dir() {
		ALL.pom_int10=0;
		if (UnityEngine.Random.Range(0,100)<50) ALL.pom_int10=-1; else ALL.pom_int10=1;
		// Range(0,100) yields at most 99, so this test always holds. A draw equal to old_dir is
		// negated and stored, which makes consecutive repeated directions alternate.
		if ((old_dir==ALL.pom_int10) && (UnityEngine.Random.Range(0,100)<175)) { ALL.pom_int10=-ALL.pom_int10; old_dir=ALL.pom_int10; }
		return ALL.pom_int10;
	}

	public void choose_win(int num) {
			// number_of_openings is decremented before the result is known, so every click uses up
			// an opening, hit or miss.
			if (number_of_openings>0) number_of_openings--; else return;

			if (treasure_at_index==num) {
					GameObject.Find("rollchest"+num).GetComponent<SpriteRenderer>().sprite=chest_opened_gold_prefab;
					GameObject.Find("rollchest"+num).transform.Find("heart").GetComponent<SpriteRenderer>().enabled=true;
					// The payout is delayed 1.6 s so the reward effect at the heart can play
					// first.
					Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("rollchest"+num).transform.Find("heart").transform.position,new Quaternion());
					Invoke("end_game_suc_delayed",1.6f);
			} else {
					GameObject.Find("rollchest"+num).GetComponent<SpriteRenderer>().sprite=chest_opened_nothing_prefab;
					// Disables the missed chest so it can't be clicked again.
					GameObject.Find("rollchest"+num).GetComponent<Button>().enabled=false;

					if (!opened_second_chest) {
						opened_second_chest=true;
						Invoke("delayed_extra_chest",1.4f);
					}
					else Invoke("end_game_suc_failed",1.4f);
			}
	}

	public void end_game_suc_delayed()  { end_game(true); }
	public void end_game_suc_failed()  { end_game(false); }

	/// <summary>
	/// A call with no argument counts as a failure, which is how delayed_extra_chest ends the
	/// round.
	/// </summary>
	public void end_game(bool successfull=false) {
			if (successfull) {
					ALL.FX_MANAGER_LINK.megaline_game_reward_fx=true;
					ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo=""+GameObject.Find("win_txt").GetComponent<TextMesh>().text;

					// Adds the displayed prize to the stored "money" value, so win_txt must still
					// hold a plain integer at this point.
					PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text));
					SLOTS.refresh_money();

					ALL.FX_MANAGER_LINK.mince_spread_zo_stredu=true;
					SOUND_MANAGER.play_sound("CHEER_small"+UnityEngine.Random.Range(1,4));
			}
			else SOUND_MANAGER.play_sound("CHEER_fail1");

			// Both outcomes run these closing effects.
			GameObject.Find("MEGALINIA_EVENT_PONIESROLL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled=true;
			GameObject.Find("particle_za_ponikom").GetComponent<particles_size_by_state>().enabled=true;
	}

	public void delayed_extra_chest() {
		// Half the time the extra-chest panel is shown with blur; otherwise the round ends as a
		// failure.
		if (UnityEngine.Random.Range(0,100)<50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur=true;
			GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state=1;
		}
		else
			end_game();
	}
}
