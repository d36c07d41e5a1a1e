/*
 * Plays the slot machine's visual effects in response to one-shot boolean flags that other scripts
 * set on this component, and shows a queue of "super text" banners. FixedUpdate calls tick once,
 * plus up to four more times when the measured frame rate is low. Each tick clears every raised
 * flag and acts on it: it instantiates prefabs, raises sound, vibration and shake flags, or starts
 * countdowns that keep scene particle systems emitting for a set number of ticks. The order of the
 * blocks inside tick matters, because several early blocks raise flags that later blocks in the
 * same tick consume. The static banner queue is filled by the vypis_text_na_screen_* methods and
 * drained one entry at a time when the slots are idle. Invoke timers hide and clear each banner
 * after it is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// Scene component that holds the effect prefabs, the trigger flags and the particle countdowns.
/// The flag fields are public so other scripts can raise them, and tick consumes each one. Raising
/// a flag several times before the next tick still yields a single spawn, because the flag is a
/// plain bool that tick clears.
/// </summary>
public class FX_MANAGER : MonoBehaviour {

		//FX FX FX
		public GameObject ANYKLIK_FX;
		/// <summary>
		/// Spawned at the click hit point when a click is released after tm has passed 100. See
		/// FixedUpdate.
		/// </summary>
		public GameObject ANYKLIK_BIG_FX;
		public GameObject ANYKLIK_RECTANGLE_FX;

//MYSTERY FREE ITEMS RETURN

		public bool fx_b_collectables_soccer = false;

		public bool fx_b_collectables_ocean = false;

		public bool fx_b_collectables_oasis = false;

		public bool fx_b_collectables_jungle = false;

		public bool fx_b_collectables_booty_hunt = false;

		public bool fx_b_collectables_egypt = false;

		public bool fx_b_collectables_beach = false;

		public bool fx_b_collectables_timewarp = false;

		public bool fx_b_collectables_hockey = false;

		public Sprite[] collectable_backgrounds;	

		public GameObject fx_megalinia_efekt_prefab;
		public GameObject fx_text_prefab;
		public GameObject fx_b_collectables_GENERICKE_prefab;
		/// <summary>
		/// Each collectable prefab is instantiated with no position argument, so it appears at the
		/// position stored in the prefab. Each spawn also raises sound flag 5.
		/// </summary>
		public GameObject fx_b_collectables_soccer_prefab;
		public GameObject fx_b_collectables_ocean_prefab;
		public GameObject fx_b_collectables_oasis_prefab;
		public GameObject fx_b_collectables_jungle_prefab;
		public GameObject fx_b_collectables_booty_hunt_prefab;
		public GameObject fx_b_collectables_egypt_prefab;
		public GameObject fx_b_collectables_beach_prefab;
		public GameObject fx_b_collectables_timewarp_prefab;
		public GameObject fx_b_collectables_hockey_prefab;

		//STARS
		public bool fx_a_star1 = false;
		/// <summary>
		/// The three star flags are combined before they are spawned. If star1 and star2 are raised
		/// but star3 is not, tick clears star1 and raises star3, so in that tick the star3 and
		/// star2 prefabs spawn.
		/// </summary>
		public bool fx_a_star2 = false;
		public bool fx_a_star3 = false;
		public GameObject fx_a_star1_prefab;
		public GameObject fx_a_star2_prefab;
		public GameObject fx_a_star3_prefab;


	/// <summary>
	/// World position where the boom1–boom3 prefabs are instantiated.
	/// </summary>
	public Vector3 spawn_pos;
	/// <summary>
	/// One-shot request for a random coin particle effect. The choice is made in FixedUpdate, not
	/// in tick.
	/// </summary>
	public bool random_money_fx = false;

	/// <summary>
	/// Praise and bonus popups. Most of them call play_random_winning_sound; extra spin instead
	/// raises tick_vibration2.
	/// </summary>
	public bool fx_a_extra_spin = false;
	public bool fx_a_good = false;
	public bool fx_a_nice = false;
	public bool fx_a_super = false;
	public bool fx_a_brilliant = false;
	public bool fx_a_wow = false;
	public bool fx_a_well_done = false;
	public bool fx_a_perfect = false;
	public bool fx_a_ultra_score = false;
	
	
	
	/// <summary>
	/// Mega, giga and volcano wins instantiate their prefab and raise sound flag 13.
	/// </summary>
	public bool fx_a_mega_win = false;
	public bool fx_a_mega_win2 = false;
	public bool fx_a_mega_win3 = false;
	public bool fx_a_mega_win4 = false;
	public bool fx_a_mega_win5 = false;
	
	public bool fx_a_giga_win = false;
	public bool fx_a_giga_win2 = false;
	public bool fx_a_giga_win3 = false;
	public bool fx_a_giga_win4 = false;
	
	public bool fx_a_jackpot_win = false;
	public bool fx_a_timewarp_win = false;


	public bool fx_a_mega_vulcano = false;

	public bool fx_a_extra_star_experience = false;

	
/// <summary>
/// Raising this spawns the collect prefab and pushes fx_giga_win_collect_money into the counter
/// tagged "giga win" and into the total-win display.
/// </summary>
public	bool fx_giga_win_collect = false;
/// <summary>
/// Amount shown by the giga-win collect, the jackpot and the mini-game win popup. All three read
/// this one field, so it must be set before raising any of their flags.
/// </summary>
public	int fx_giga_win_collect_money = 0;



public	bool fx_a_gigantic = false;
public	bool fx_a_map = false;
public	bool fx_a_minigame_win_popup = false;



	
	public GameObject fx_a_extra_spin_prefab;
	public GameObject fx_a_good_prefab;
	public GameObject fx_a_wow_prefab;
	public GameObject fx_a_well_done_prefab;
	public GameObject fx_a_super_prefab;
	public GameObject fx_a_nice_prefab;
	public GameObject fx_a_brilliant_prefab;
	public GameObject fx_a_perfect_prefab;
	public GameObject fx_a_ultra_score_prefab;
	
	
	
	
	public GameObject fx_a_mega_win_prefab;
	public GameObject fx_a_mega_win2_prefab;
	public GameObject fx_a_mega_win3_prefab;
	public GameObject fx_a_mega_win4_prefab;
	public GameObject fx_a_mega_win5_prefab;
	
	public GameObject fx_a_giga_win_prefab;
	public GameObject fx_a_giga_win2_prefab;
	public GameObject fx_a_giga_win3_prefab;
	public GameObject fx_a_giga_win4_prefab;
	
	public GameObject fx_a_jackpot_win_prefab;
	public GameObject fx_a_timewarp_win_collect_prefab;

	public GameObject fx_a_mega_vulcano_prefab;
	public GameObject fx_a_minigame_win_popup_prefab;
	public GameObject fx_a_minigame_claim_win_popup_prefab;

	public GameObject fx_a_gigantic_prefab;
	public GameObject fx_giga_win_collect_prefab;
	public GameObject fx_jackpot_win_collect_prefab;
	public GameObject fx_pirate_map_collect_prefab;

	public GameObject fx_a_extra_star_experience_prefab;

	


	/// <summary>
	/// Combo popups. 2x and 3x start the short shake, 4x the medium one and 5x the longest. 2x also
	/// raises SLOTS.tick_vibration.
	/// </summary>
	public bool combo_2x_fx = false;
	public bool combo_3x_fx = false;
	public bool combo_4x_fx = false;
	public bool combo_5x_fx = false;
	public GameObject combo_2x_fx_prefab; 	
	public GameObject combo_3x_fx_prefab; 	
	public GameObject combo_4x_fx_prefab; 	
	public GameObject combo_5x_fx_prefab; 	


	/// <summary>
	/// Spawns vertical_line_fx_prefab at the column picked by vertical_line_cislo_linie, on the
	/// middle row, at depth pred_liniami_z.
	/// </summary>
	public bool vertical_line_fx = false;
	public GameObject vertical_line_fx_prefab; 	
	

	/// <summary>
	/// Each mini-game reward follows the same pattern: raise the flag after setting its _cislo
	/// string. Tick then switches the music, pauses autospin, spawns the prefab and writes the
	/// string into a scene object found by name.
	/// </summary>
	public bool cards_game_reward_fx = false;
	/// <summary>
	/// Written as-is into the reward TextMesh, so any formatting must already be in the string.
	/// </summary>
	public string cards_game_reward_fx_cislo = string.Empty;
	public GameObject cards_game_reward_fx_prefab; 	


	public bool wheel_of_fortune_game_reward_fx = false;
	public string wheel_of_fortune_game_reward_fx_cislo = string.Empty;
	public GameObject wheel_of_fortune_game_reward_fx_prefab; 	




	public bool roulette_game_reward_fx = false;
	public string roulette_game_reward_fx_cislo = string.Empty;
	public GameObject roulette_game_reward_fx_prefab; 	



	public bool shell_game_reward_fx = false;
	public string shell_game_reward_fx_cislo = string.Empty;
	public GameObject shell_game_reward_fx_prefab; 	



	public bool dice_game_reward_fx = false;
	public string dice_game_reward_fx_cislo = string.Empty;
	public GameObject dice_game_reward_fx_prefab; 	



	public bool treasure_game_reward_fx = false;
	public string treasure_game_reward_fx_cislo = string.Empty;
	public GameObject treasure_game_reward_fx_prefab; 	

	public bool hourly_treasure_game_reward_fx = false;
	public string hourly_treasure_game_reward_fx_cislo = string.Empty;
	public GameObject hourly_treasure_game_reward_fx_prefab; 	


	public bool megaline_game_reward_fx = false;
	public string megaline_game_reward_fx_cislo = string.Empty;
	public GameObject megaline_reward_fx_prefab; 	

	
	
	

	/// <summary>
	/// Tap rewards read their multipliers from PlayerPrefs at the moment they fire, and they also
	/// credit the player: experience goes into "spin_counter" and coins into "money".
	/// </summary>
	public bool tap_exp_reward_fx = false;
	public bool tap_money_reward_fx = false;
	public bool tap_money_reward_fx_multiline = false;

	public	GameObject tap_exp_reward_fx_prefab;
	public	GameObject tap_money_reward_fx_prefab;
	public	GameObject tap_money_reward_fx_multiline_prefab;
	
	/// <summary>
	/// The exp and money fragment popups clear the "progress" child's sprite on the new instance.
	/// </summary>
	public	bool fx_a_exp_fragment_found = false;
	public GameObject fx_a_exp_fragment_found_prefab;
	public	bool fx_a_money_fragment_found = false;
	public GameObject fx_a_money_fragment_found_prefab;


	/// <summary>
	/// Zero-based column index (0–4) for vertical_line_fx. Any other value makes line_to_x_pos
	/// return -100.
	/// </summary>
	public int vertical_line_cislo_linie;
	

	/// <summary>
	/// Sprite placed on the "tittle" child of the object tagged "new_world_unlocked" after its
	/// prefab is spawned.
	/// </summary>
	public bool new_world_unlocked_reward_fx = false;
	public Sprite new_world_unlocked;
	public GameObject new_world_unlocked_prefab; 	
	
	
	//QUEST COMPLETED
	public bool quest_completed_reward_fx = false;
	/// <summary>
	/// Quest-completed popup data. The name and plnenie strings go into TextMeshes, and the two
	/// sprites into the "qc_bg_odmena" and "qc_bg_zlato" renderers. The second sprite must not be
	/// null, because tick reads its name.
	/// </summary>
	public string quest_completed_name = string.Empty;
	public string quest_completed_plnenie = string.Empty;
	public Sprite quest_completed_reward_money_sprite = null;
	public Sprite quest_completed_reward_money_sprite2 = null;
	
		
	public GameObject quest_completed_reward_fx_prefab; 	



	//QUEST STARTED
	public bool quest_started_reward_fx = false;
	/// <summary>
	/// Quest-started counterpart of the quest-completed fields, written into the "qs_" objects.
	/// quest_started_reward_money_sprite2 must likewise be non-null.
	/// </summary>
	public string quest_started_name = string.Empty;
	public string quest_started_plnenie = string.Empty;
	public Sprite quest_started_reward_money_sprite = null;
	public Sprite quest_started_reward_money_sprite2 = null;
	
		
	public GameObject quest_started_reward_fx_prefab; 	



	
	
	public bool star_fall_fx = false;

	public bool coin_fall_fx = false;

	public bool diamond_fall_fx = false;

	public bool dollar_sign_fall_fx = false;

	public bool big_star_fall_fx = false;

	public bool confeti_fall_fx = false;	

	public bool line1_lightup_fx = false;
	/// <summary>
	/// X centres of the five reel columns. line_to_x_pos maps indices 0–4 onto line1_x–line5_x, and
	/// the light-up and beam effects use them directly.
	/// </summary>
	private float line1_x = -4.977f;

	public bool line2_lightup_fx = false;
	private float line2_x = -2.686f;

	public bool line3_lightup_fx = false;
	private float line3_x = -0.395f;

	public bool line4_lightup_fx = false;
	private float line4_x = 1.927f;	

	public bool line5_lightup_fx = false;
	private float line5_x = 4.203f;	

	public bool coin_explo_fx = false;
	public bool coin_fountain_fx = false;
	public bool coin_side_waves_fx = false;

	/// <summary>
	/// Shake requests. Tick handles them after the combo, boom and vertical-line blocks, so shakes
	/// raised there start in the same tick. If more than one is raised in a tick, the last one
	/// handled (two_sec) sets the final time.
	/// </summary>
	public bool zemetrasenie_half_sec_fx = false;
	public bool zemetrasenie_one_sec_fx = false;
	public bool zemetrasenie_two_sec_fx = false;

	public bool whirl_in_fx = false;
	public bool whirl_out_fx = false;

	/// <summary>
	/// Cleared by tick without spawning anything. free_spin_prefab is not instantiated in tick.
	/// </summary>
	public bool free_spin_fx = false;

	/// <summary>
	/// tri_ziare_prefab is placed three times per request along a diagonal of the reel grid.
	/// line_lightup_prefab is placed behind one column.
	/// </summary>
	public GameObject tri_ziare_prefab;
	public GameObject free_spin_prefab;
	public GameObject line_lightup_prefab;

	/// <summary>
	/// Left beams run from the bottom-left to the top-right cell, and right beams from the top-left
	/// to the bottom-right cell.
	/// </summary>
	public bool tri_ziare_left_fx = false;	
	public bool tri_ziare_right_fx = false;	

	public bool MUMMY_FX = false;
	public bool PIRATE_FX = false;
	public bool CASINO_FX = false;
	public bool BONES_FX = false;
	public bool TREASURE_FX = false;

	/// <summary>
	/// Scratch reference reused by the tri_ziare blocks so each new instance can be rotated right
	/// after it is created.
	/// </summary>
	private GameObject pom_obj;

	/// <summary>
	/// Y centres of the bottom, middle and top rows of the reel grid.
	/// </summary>
	private float row1_y = -1.97f;
	private float row2_y = 0.25f;
	private float row3_y = 2.57f;
	/// <summary>
	/// Depth layers. Light-ups spawn at za_liniami_pred_itemami_z (13.5) and the vertical line at
	/// pred_liniami_z (7.93), so the two land on different layers relative to the reels.
	/// </summary>
	private float za_liniami_z  = 15.57f;
	private float za_liniami_pred_itemami_z  = 13.5f;
	private float pred_liniami_z  = 7.93f;


		/// <summary>
		/// Creates the static banner lists. They stay null until this runs, so enqueuing a banner
		/// or letting tick read the queue before Start throws.
		/// </summary>
		void Start(){
					supertext_todo_text = new List<string>();
		supertext_todo_img = new List<Sprite>();
	}


	
	/// <summary>
	/// Maps a zero-based line index to its column X. For example, 2 returns line3_x (-0.395).
	/// </summary>
	public float line_to_x_pos(int index){
	  	switch (index) {
	  		case 0: return line1_x;
	  		case 1: return line2_x;	  			  		
	  		case 2: return line3_x;	  			  		
	  		case 3: return line4_x;	  			  		
	  		case 4: return line5_x;	  			  		
	  		// An out-of-range index logs a message and returns -100, which places the effect far
	  		// left of the reels instead of failing.
	  		default: print("Chyba zly index pozicie X"); return -100;
	  	}			
	}


	/// <summary>
	/// Picks one of six winning sound flags with equal chance. It uses the shared scratch
	/// ALL.pom_int6, so that value is overwritten.
	/// </summary>
	public void play_random_winning_sound(){
		// Integer Random.Range excludes the upper bound, giving 0–5, one value per case below.
		ALL.pom_int6 = UnityEngine.Random.Range(0, 6);	
		switch (ALL.pom_int6) {
	  		case 0: ALL.SOUND_MANAGER_LINK.zvuk_fx_1 = true; break;
	  		case 1: ALL.SOUND_MANAGER_LINK.zvuk_fx_2 = true;	break;	  			  		
	  		case 2: ALL.SOUND_MANAGER_LINK.zvuk_fx_3 = true;	break;	  			  		
	  		case 3: ALL.SOUND_MANAGER_LINK.zvuk_fx_4 = true;	break;	  			  		
	  		case 4: ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;	break;	 
	  		case 5: ALL.SOUND_MANAGER_LINK.zvuk_fx_6 = true;	break;	  		
	  	}
	}


	public void logg(string type,int reward){
	}




	/// <summary>
	/// Runs on the fixed timestep. It handles click feedback and the random coin choice once, then
	/// calls tick between one and five times. Extra ticks are added as ALL.fps_current_10sec drops,
	/// so countdowns and the banner wait still finish in a similar real time when frames are slow.
	/// </summary>
	void FixedUpdate(){
		// On a click release, the big click effect spawns only if tm exceeds 100. tm is reset to 0
		// on every release.
		if(SystemZaznamenaniaKliknutia2.klik_up){
			if(tm > 100){
					// Placed at the last hit point's X and Y with Z at -100, which puts it in
					// front of the reel layers used in this class.
					ALL.pom_obj = Instantiate(ANYKLIK_BIG_FX,ALL.newVector3(ALL.pom_hit.point.x,ALL.pom_hit.point.y,-100),new Quaternion()).gameObject;
			}
			tm = 0;
		}


		// Converts one random-money request into one of five coin particle effects. Those effects
		// start when tick runs below.
		if(random_money_fx){
			random_money_fx = false;
	 		// Gives 0–99. The bands are: 0–19 rain left, 20–39 rain right, 40–59 spread from the
	 		// bottom, 60–80 spread from the centre (21 values), and 81–99 rain over the screen (19
	 		// values). The final <= 100 test is therefore true for every value that reaches it.
	 		ALL.pom_int = UnityEngine.Random.Range(0, 100);

	 		if(ALL.pom_int < 20){mince_dazd_vlavo = true;}else
	 		if(ALL.pom_int < 40){mince_dazd_vpravo = true;}else
	 		if(ALL.pom_int < 60){mince_spread_zo_spodu = true;}else
			if(ALL.pom_int <= 80){mince_spread_zo_stredu = true;}else
			if(ALL.pom_int <=  100){mince_dazd_na_obrazovke = true;}			

		}
		
		

		// Each threshold the frame rate falls below adds one tick. For example, 35 fps passes the
		// <50 and <40 tests, giving three ticks with the unconditional call. Below 20 fps gives
		// five.
		if(ALL.fps_current_10sec < 50){
			tick();
		}

		if(ALL.fps_current_10sec < 40){
			tick();
		}

		if(ALL.fps_current_10sec < 30){
			tick();
		}

		if(ALL.fps_current_10sec < 20){
			tick();
		}


		// The base tick that runs on every fixed step.
		tick();
	}




	/// <summary>
	/// Consumes every raised effect flag in a fixed order. Each flag is cleared before its action,
	/// so a flag raised again during the action fires on the next tick. After the flags, tick steps
	/// the particle countdowns and the banner queue. Blocks that raise shake or particle flags
	/// appear above the blocks that consume those flags, so the follow-up effect starts in the same
	/// tick.
	/// </summary>
	public void tick(){

		if(free_spin_fx){
			free_spin_fx = false;
		}





// Each boom spawns at spawn_pos and asks for the short shake, which is handled further down in
// this same tick.
if(boom1){boom1 = false;
	Instantiate(boom1_prefab,spawn_pos,new Quaternion());
	zemetrasenie_half_sec_fx = true;
}


if(boom2){boom2 = false;
	Instantiate(boom2_prefab,spawn_pos,new Quaternion());
	zemetrasenie_half_sec_fx = true;
}

if(boom3){boom3 = false;
	Instantiate(boom3_prefab,spawn_pos,new Quaternion());
	zemetrasenie_half_sec_fx = true;
}


//MYSTERY FREE ITEMS RETURN
		if(fx_b_collectables_soccer){
				// Only the prefab's own stored position is used, because no position is passed to
				// Instantiate.
				fx_b_collectables_soccer = false;
				Instantiate(fx_b_collectables_soccer_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_ocean){
				fx_b_collectables_ocean = false;
				Instantiate(fx_b_collectables_ocean_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_oasis){
				fx_b_collectables_oasis = false;
				Instantiate(fx_b_collectables_oasis_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_jungle){
				fx_b_collectables_jungle = false;
				Instantiate(fx_b_collectables_jungle_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}




		if(fx_b_collectables_booty_hunt){
				print(55);
				fx_b_collectables_booty_hunt = false;
				Instantiate(fx_b_collectables_booty_hunt_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_egypt){
				print(66);
				fx_b_collectables_egypt = false;
				Instantiate(fx_b_collectables_egypt_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_beach){
				fx_b_collectables_beach = false;
				Instantiate(fx_b_collectables_beach_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_timewarp){
				fx_b_collectables_timewarp = false;
				Instantiate(fx_b_collectables_timewarp_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}

		if(fx_b_collectables_hockey){
				fx_b_collectables_hockey = false;
				Instantiate(fx_b_collectables_hockey_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;
		}
		


		// Merges star1 and star2 into star3 before any star spawns. star2 stays raised, so it
		// still spawns after star3.
		if(fx_a_star1 && fx_a_star2 && !fx_a_star3){fx_a_star1 = false;fx_a_star3 = true;}

		
		// Handled from highest to lowest. Each star prefab raises the same sound flag, so several
		// stars in one tick still set one flag.
		if(fx_a_star3){fx_a_star3 = false;
  			Instantiate(fx_a_star3_prefab);
  			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
			
		}
		
		if(fx_a_star2){fx_a_star2 = false;
  			Instantiate(fx_a_star2_prefab);
  			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		}
		
		if(fx_a_star1){fx_a_star1 = false;
  			Instantiate(fx_a_star1_prefab);
  			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		}

	// Spawns the extra-star popup with no sound or vibration.
	if(fx_a_extra_star_experience){fx_a_extra_star_experience = false;
		Instantiate(fx_a_extra_star_experience_prefab);

	}
		

 	// Claim popups only instantiate their prefab. Any sound or reward handling must come from the
 	// prefab itself.
 	if(claim_cards){claim_cards = false;
		Instantiate(fx_a_claim_cards);
	}

 	if(claim_shells){claim_shells = false;
		Instantiate(fx_a_claim_shells);
	}

 	if(claim_wheel){claim_wheel = false;
		Instantiate(fx_a_claim_wheel);
	}

 	if(claim_treasures){claim_treasures = false;
		Instantiate(fx_a_claim_treasures);
	}

 	if(claim_dices){claim_dices = false;
		Instantiate(fx_a_claim_dices);
	}

 	if(claim_coin){claim_coin = false;
		Instantiate(fx_a_claim_coin);
	}

 	if(claim_roll){claim_roll = false;
		Instantiate(fx_a_claim_roll);
	}

 	if(claim_many_chests){claim_many_chests = false;
		Instantiate(fx_a_claim_many_chests);
	}




		// The fragment prefabs have their "progress" child's sprite cleared right after creation.
		// This requires the prefab to have a "progress" child with a SpriteRenderer.
		if(fx_a_exp_fragment_found){fx_a_exp_fragment_found = false;
				ALL.pom_obj = Instantiate(fx_a_exp_fragment_found_prefab);
				// ALL.pom_obj is shared scratch, so it holds this instance only until the next
				// block reuses it.
				ALL.pom_obj.transform.Find("progress").GetComponent<SpriteRenderer>().sprite = null;
		}

		if(fx_a_money_fragment_found){fx_a_money_fragment_found = false;
				ALL.pom_obj = Instantiate(fx_a_money_fragment_found_prefab);
				ALL.pom_obj.transform.Find("progress").GetComponent<SpriteRenderer>().sprite = null;
		}

		
		// The shake flags raised here are processed later in this tick. 2x alone also raises the
		// first vibration level.
		if(combo_2x_fx){combo_2x_fx = false;
				Instantiate(combo_2x_fx_prefab); 	
				zemetrasenie_half_sec_fx = true;
				// A static flag on SLOTS, so it needs no SLOTS instance here.
				SLOTS.tick_vibration = true;
				
		}


		if(combo_3x_fx){combo_3x_fx = false;
				Instantiate(combo_3x_fx_prefab); 	
				zemetrasenie_half_sec_fx = true;
		}


		if(combo_4x_fx){combo_4x_fx = false;
				Instantiate(combo_4x_fx_prefab); 	
				zemetrasenie_one_sec_fx = true;
		}

		if(combo_5x_fx){combo_5x_fx = false;
				Instantiate(combo_5x_fx_prefab); 	
				zemetrasenie_two_sec_fx = true;
		}


		if(vertical_line_fx){vertical_line_fx = false;
				
				// The column comes from vertical_line_cislo_linie through line_to_x_pos, so the
				// index must be set before the flag is raised.
				Instantiate(vertical_line_fx_prefab,new Vector3(line_to_x_pos(vertical_line_cislo_linie),row2_y,  pred_liniami_z),new Quaternion()); 	
				zemetrasenie_one_sec_fx = true;
		}

		// Raises tick_vibration2 only. No shake and no sound flag are raised here.
		if(fx_a_extra_spin){fx_a_extra_spin = false;
				Instantiate(fx_a_extra_spin_prefab); 	
				SLOTS.tick_vibration2 = true;
		}



		
		// The praise popups share one pattern: spawn the prefab, then call
		// play_random_winning_sound so each one gets a random sound out of six.
		if(fx_a_good){fx_a_good = false;
				Instantiate(fx_a_good_prefab); 	

      			play_random_winning_sound();
		}
		
		if(fx_a_wow){fx_a_wow = false;
				Instantiate(fx_a_wow_prefab); 	

      			play_random_winning_sound();
		}
		
		if(fx_a_well_done){fx_a_well_done = false;
				Instantiate(fx_a_well_done_prefab); 	
      			play_random_winning_sound();
		}
		
		if(fx_a_super){fx_a_super = false;
				Instantiate(fx_a_super_prefab); 	
      			play_random_winning_sound();
		}

		

		if(fx_a_nice){fx_a_nice = false;
				Instantiate(fx_a_nice_prefab); 	
      			play_random_winning_sound();
		}		

		if(fx_a_brilliant){fx_a_brilliant = false;
				Instantiate(fx_a_brilliant_prefab); 	
      			play_random_winning_sound();
		}

		if(fx_a_perfect){fx_a_perfect = false;
				Instantiate(fx_a_perfect_prefab); 	
      			play_random_winning_sound();
		}
		
		if(fx_a_ultra_score){fx_a_ultra_score = false;
				Instantiate(fx_a_ultra_score_prefab); 	

      			play_random_winning_sound();
		}		


		
		// The five mega-win tiers and four giga-win tiers differ only in their prefab. All of them
		// raise sound flag 13.
		if(fx_a_mega_win){fx_a_mega_win = false;
				Instantiate(fx_a_mega_win_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_mega_win2){fx_a_mega_win2 = false;
				Instantiate(fx_a_mega_win2_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_mega_win3){fx_a_mega_win3 = false;
				Instantiate(fx_a_mega_win3_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_mega_win4){fx_a_mega_win4 = false;
				Instantiate(fx_a_mega_win4_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_mega_win5){fx_a_mega_win5 = false;
				Instantiate(fx_a_mega_win5_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		
		if(fx_a_giga_win){fx_a_giga_win = false;
				Instantiate(fx_a_giga_win_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_giga_win2){fx_a_giga_win2 = false;
				Instantiate(fx_a_giga_win2_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_giga_win3){fx_a_giga_win3 = false;
				Instantiate(fx_a_giga_win3_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		

		if(fx_a_giga_win4){fx_a_giga_win4 = false;
				Instantiate(fx_a_giga_win4_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}				

		
		
		// The collect prefab is instantiated first because the next line finds the object tagged
		// "giga win", which this prefab is expected to supply.
		if(fx_giga_win_collect){fx_giga_win_collect = false;
				Instantiate(fx_giga_win_collect_prefab); 	
				// money_goto is the target the counter animates toward. The value comes from
				// fx_giga_win_collect_money.
				UnityEngine.GameObject.FindGameObjectWithTag ("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = fx_giga_win_collect_money;
				SLOTS.post_refresh_total_win_hodnota = fx_giga_win_collect_money;
				// Applies the post-refresh value set on the line above through
				// SLOTS.refresh_total_win(true).
				ALL.SLOTS_LINK.refresh_total_win(true);
		}		
		
		
		

		// Jackpot spawns both the collect prefab and the jackpot banner, then reuses the giga-win
		// collect path with fx_giga_win_collect_money.
		if(fx_a_jackpot_win){fx_a_jackpot_win = false;
				// Spawned before the FindGameObjectWithTag call below, so the tagged counter
				// exists when the lookup runs.
				Instantiate(fx_jackpot_win_collect_prefab); 	
				Instantiate(fx_a_jackpot_win_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
				UnityEngine.GameObject.FindGameObjectWithTag ("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = fx_giga_win_collect_money;
				SLOTS.post_refresh_total_win_hodnota = fx_giga_win_collect_money;
				ALL.SLOTS_LINK.refresh_total_win(true);
		}		



		if(fx_a_mega_vulcano){fx_a_mega_vulcano = false;
				Instantiate(fx_a_mega_vulcano_prefab); 	
				ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;
		}		
		
		

		// Same collect path as the jackpot, using the mini-game popup and claim prefabs. The "giga
		// win" tag must come from one of these two prefabs.
		if(fx_a_minigame_win_popup){fx_a_minigame_win_popup = false;
				Instantiate(fx_a_minigame_win_popup_prefab); 	
				Instantiate(fx_a_minigame_claim_win_popup_prefab); 	
				UnityEngine.GameObject.FindGameObjectWithTag ("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = fx_giga_win_collect_money;
				SLOTS.post_refresh_total_win_hodnota = fx_giga_win_collect_money;
				ALL.SLOTS_LINK.refresh_total_win(true);
		}		



		
		// Shows SLOTS.last_bet as the collected amount and logs it to the console.
		if(fx_a_timewarp_win){	print(SLOTS.last_bet);
				fx_a_timewarp_win = false;
				Instantiate(fx_a_timewarp_win_collect_prefab); 	
				
				 SOUND_MANAGER.play_sound("tap_item",1f);			
				// Reads last_bet before the next line zeroes it. Swapping the two lines would make
				// the counter show 0.
				UnityEngine.GameObject.FindGameObjectWithTag ("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = ( SLOTS.last_bet) ;
				// Zeroing last_bet before refresh_timewarp means the refresh sees the emptied
				// value.
				SLOTS.last_bet = 0;
				SLOTS.refresh_timewarp();
		}		
		
		
		// Raises sound flag 10.
		if(fx_a_gigantic){fx_a_gigantic = false;
				Instantiate(fx_a_gigantic_prefab);
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
		}

		
		
			// Uses the named "win8" sound through SOUND_MANAGER.play_sound rather than a flag.
			if (fx_a_map) {
				fx_a_map = false;
				Instantiate (fx_pirate_map_collect_prefab);

				SOUND_MANAGER.play_sound ("win8", 1f);
			}

		
		
		
			// Mini-game reward path: switch to music track 2, pause autospin, clear the flag, play
			// the sound, spawn the prefab, vibrate and start particle effect 35. The text object
			// is then looked up by its global name.
			if (cards_game_reward_fx) {
			// Music track 2 is requested before the popup appears. The same call starts each
			// mini-game reward.
			Soundtrack.play_music(2);
			Button.stop_autospin_if_active_PAUSE ();

			cards_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate (cards_game_reward_fx_prefab);
				SLOTS.tick_vibration2 = true;
				// particle_efekt35 is consumed later in this tick, so the particles start at the
				// same time as the popup.
				particle_efekt35 = true;
				// GameObject.Find returns the first active object with this name. If an earlier
				// popup is still open, the text may land on it instead of the new one.
				UnityEngine.GameObject.Find ("FX_cards_game_reward_txt").GetComponent<TextMesh> ().text = cards_game_reward_fx_cislo;
			}


		
		if(roulette_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			roulette_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate(roulette_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_roulette_game_reward_txt").GetComponent<TextMesh>().text = roulette_game_reward_fx_cislo;
		}		

		
		// Megaline differs from the other rewards: it writes the text through the new instance's
		// own "txt" child and starts particle effects 13 and 39 instead of 35.
		if (megaline_game_reward_fx) {
			Soundtrack.play_music(2);
			Button.stop_autospin_if_active_PAUSE ();

			megaline_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			// The instance is kept in ALL.pom_obj so its child can be reached two lines below
			// without a global name lookup.
			ALL.pom_obj = Instantiate (megaline_reward_fx_prefab).gameObject;
			SLOTS.tick_vibration2 = true;
			ALL.FX_MANAGER_LINK.particle_efekt13 = true;
			ALL.FX_MANAGER_LINK.particle_efekt39 = true;
			// Because the child is looked up under this instance, the text cannot land on an older
			// popup with the same name.
			ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = megaline_game_reward_fx_cislo;
		}		
		
		
		// The wheel reward plays "zvuk_fx_10" at 0.4 volume through play_sound instead of raising
		// the sound flag.
		if(wheel_of_fortune_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			wheel_of_fortune_game_reward_fx = false;
			// Volume is 0.4, lower than the 1f used by the other named sounds in this method.
			SOUND_MANAGER.play_sound ("zvuk_fx_10",0.4f);
				Instantiate(wheel_of_fortune_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_wheel_of_fortune_game_reward_txt").GetComponent<TextMesh>().text = wheel_of_fortune_game_reward_fx_cislo;
		}		

		if(shell_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			shell_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate(shell_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_shell_game_reward_txt").GetComponent<TextMesh>().text = shell_game_reward_fx_cislo;
		}		
		
		if(treasure_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			treasure_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate(treasure_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_treasure_game_reward_txt").GetComponent<TextMesh>().text = treasure_game_reward_fx_cislo;
		}		

		if(hourly_treasure_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			hourly_treasure_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate(hourly_treasure_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_hourly_treasure_game_reward_txt").GetComponent<TextMesh>().text = hourly_treasure_game_reward_fx_cislo;
		}	



		if(dice_game_reward_fx){
		Soundtrack.play_music(2);
		Button.stop_autospin_if_active_PAUSE ();

			dice_game_reward_fx = false;
				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
				Instantiate(dice_game_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				particle_efekt35 = true;
				UnityEngine.GameObject.Find("FX_dice_game_reward_txt").GetComponent<TextMesh>().text = dice_game_reward_fx_cislo;
		}		
		
		
		
		// Shows the unlocked-world popup and sets its title sprite through the tag
		// "new_world_unlocked".
		if(new_world_unlocked_reward_fx){new_world_unlocked_reward_fx = false;
				Instantiate(new_world_unlocked_prefab); 	
				SLOTS.tick_vibration2 = true;
				// The tag lookup runs right after Instantiate, so the new popup is findable at
				// this point.
				UnityEngine.GameObject.FindGameObjectWithTag ("new_world_unlocked").transform.Find("tittle").GetComponent<SpriteRenderer>().sprite = new_world_unlocked;

		}		
		
		
		// Fills the freshly spawned quest-completed popup by object name, plays a random small
		// cheer (1–3), and sizes the second reward icon according to its sprite name.
		if (quest_completed_reward_fx) {quest_completed_reward_fx = false;
				Instantiate(quest_completed_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				UnityEngine.GameObject.Find ("qc_txt_nadpis").GetComponent<TextMesh> ().text = quest_completed_name;
				UnityEngine.GameObject.Find ("qc_txt_plnenie").GetComponent<TextMesh> ().text = quest_completed_plnenie;
				UnityEngine.GameObject.Find ("qc_bg_odmena").GetComponent<SpriteRenderer>().sprite = quest_completed_reward_money_sprite;
				UnityEngine.GameObject.Find ("qc_bg_zlato").GetComponent<SpriteRenderer>().sprite = quest_completed_reward_money_sprite2;
			
				SOUND_MANAGER.play_sound ("CHEER_small"+UnityEngine.Random.Range(1,4),1f);
				// A sprite whose name contains "Wheel" is shrunk to 0.13. Its two scale_by_state
				// targets become 0.13 and 0.13 × 1.15 = 0.1495, and it moves to y 0.15. Any other
				// sprite uses scale 1, targets 1 and 1.15, and y 0.066.
				if(UnityEngine.GameObject.Find ("qc_bg_zlato").GetComponent<SpriteRenderer>().sprite.name.Contains("Wheel")){
							UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localScale = Vector3.one * 0.13f;
							// Both scale_by_state entries are derived from the scale just set, so
							// the component keeps animating between the base size and 15% larger.
							// The list must have at least two entries.
							UnityEngine.GameObject.Find("qc_bg_zlato").GetComponent<scale_by_state>().list_of_scales[0] = UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localScale*1f;
							UnityEngine.GameObject.Find("qc_bg_zlato").GetComponent<scale_by_state>().list_of_scales[1] = UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localScale*1.15f;
							UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localPosition = ALL.newVector3(0,0.15f,-0.03f);
				}else{UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localScale = UnityEngine.Vector3.one * 1f;
							UnityEngine.GameObject.Find("qc_bg_zlato").GetComponent<scale_by_state>().list_of_scales[0] = UnityEngine.Vector3.one*1f;
							UnityEngine.GameObject.Find("qc_bg_zlato").GetComponent<scale_by_state>().list_of_scales[1] = UnityEngine.Vector3.one*1.15f;
							UnityEngine.GameObject.Find ("qc_bg_zlato").transform.localPosition = ALL.newVector3(0,0.066f,-0.03f);
					
				}
		}				
		
		
		// Mirrors the quest-completed block for the "qs_" objects, but plays the "yeah" sound.
		if(quest_started_reward_fx){quest_started_reward_fx = false;
				Instantiate(quest_started_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				UnityEngine.GameObject.Find("qs_txt_nadpis").GetComponent<TextMesh>().text = quest_started_name;
				UnityEngine.GameObject.Find("qs_txt_plnenie").GetComponent<TextMesh>().text = quest_started_plnenie;
				UnityEngine.GameObject.Find("qs_bg_odmena").GetComponent<SpriteRenderer>().sprite = quest_started_reward_money_sprite;
				UnityEngine.GameObject.Find("qs_bg_zlato").GetComponent<SpriteRenderer>().sprite = quest_started_reward_money_sprite2;
				
				SOUND_MANAGER.play_sound("yeah",1f);
				// Uses the same Wheel test and the same sizes as the quest-completed icon: 0.13
				// versus 1, and y 0.15 versus 0.066.
				if(UnityEngine.GameObject.Find ("qs_bg_zlato").GetComponent<SpriteRenderer>().sprite.name.Contains("Wheel")){
							UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localScale = Vector3.one * 0.13f;
							UnityEngine.GameObject.Find("qs_bg_zlato").GetComponent<scale_by_state>().list_of_scales[0] = UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localScale*1f;
							UnityEngine.GameObject.Find("qs_bg_zlato").GetComponent<scale_by_state>().list_of_scales[1] = UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localScale*1.15f;
							UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localPosition = ALL.newVector3(0,0.15f,-0.03f);
				}else{UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localScale = UnityEngine.Vector3.one * 1f;
							UnityEngine.GameObject.Find("qs_bg_zlato").GetComponent<scale_by_state>().list_of_scales[0] = UnityEngine.Vector3.one*1f;
							UnityEngine.GameObject.Find("qs_bg_zlato").GetComponent<scale_by_state>().list_of_scales[1] = UnityEngine.Vector3.one*1.15f;
							UnityEngine.GameObject.Find ("qs_bg_zlato").transform.localPosition = ALL.newVector3(0,0.066f,-0.03f);
					
				}
		}				
		
		

		// Shows the experience tap reward and credits it to "spin_counter". It then refreshes
		// experience and starts the falling-stars particles in this same tick.
		if(tap_exp_reward_fx){tap_exp_reward_fx = false;

				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;

				Instantiate(tap_exp_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				// Displays the raw tap_exp value. For tap_exp = 3 the text reads "+3".
				UnityEngine.GameObject.Find("tap_exp_reward_text").GetComponent<TextMesh>().text = "+" + PlayerPrefs.GetInt("tap_exp");
				// Adds 1 + tap_exp to spin_counter. For tap_exp = 3 the counter rises by 4.
				PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + ((1+PlayerPrefs.GetInt("tap_exp"))));; 
				Camera.main.GetComponent<SLOTS>().refresh_experience();
				ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
				// A tap_exp of 0 plays the fail cheer. Any other value plays small cheer 1, 2 or
				// 3, because Random.Range(1,4) excludes 4.
				if(PlayerPrefs.GetInt("tap_exp") == 0){SOUND_MANAGER.play_sound("CHEER_fail1",1f);}else{
				SOUND_MANAGER.play_sound("CHEER_small"+UnityEngine.Random.Range(1,4),1f);}
						
		}				

		// Coin tap reward: text and credit both scale with PlayerPrefs "tap_money", then the
		// coin-rain particles start.
		if(tap_money_reward_fx){tap_money_reward_fx = false;

				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;

				Instantiate(tap_money_reward_fx_prefab); 	
				SLOTS.tick_vibration2 = true;
				// For tap_money = 2 the text reads "+200 COINS".
				UnityEngine.GameObject.Find("tap_money_reward_text").GetComponent<TextMesh>().text = "+" + (100*PlayerPrefs.GetInt("tap_money")) + " COINS";
				// Adds 100 × (1 + tap_money). For tap_money = 2 that is 300 coins.
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (100*(1+PlayerPrefs.GetInt("tap_money"))));; 
				SLOTS.refresh_money();
				
				ALL.FX_MANAGER_LINK.mince_dazd_na_obrazovke = true;
				if(PlayerPrefs.GetInt("tap_money") == 0){SOUND_MANAGER.play_sound("CHEER_fail1",1f);}else{
				SOUND_MANAGER.play_sound("CHEER_small"+UnityEngine.Random.Range(1,4),1f);}

		}	
		
				
		// Same as the single coin tap but with a factor of 75. It writes the same
		// "tap_money_reward_text" object, so the multiline prefab must contain an object with that
		// name.
		if(tap_money_reward_fx_multiline){tap_money_reward_fx_multiline = false;

				ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;

				Instantiate(tap_money_reward_fx_multiline_prefab); 	
				SLOTS.tick_vibration2 = true;
				// For tap_money = 2 the text reads "+150 COINS", and the next line adds 75 × 3 =
				// 225 coins.
				UnityEngine.GameObject.Find("tap_money_reward_text").GetComponent<TextMesh>().text = "+" + (75*PlayerPrefs.GetInt("tap_money")) + " COINS";
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (75*(1+PlayerPrefs.GetInt("tap_money"))));; 
				SLOTS.refresh_money();
				
				ALL.FX_MANAGER_LINK.mince_dazd_na_obrazovke = true;
				if(PlayerPrefs.GetInt("tap_money") == 0){SOUND_MANAGER.play_sound("CHEER_fail1",1f);}else{
				SOUND_MANAGER.play_sound("CHEER_small"+UnityEngine.Random.Range(1,4),1f);}


		}	

		

		// Each light-up spawns on its column at the middle row, on the za_liniami_pred_itemami_z
		// layer.
		if(line1_lightup_fx){line1_lightup_fx = false;
				Instantiate(line_lightup_prefab, new Vector3(line1_x,row2_y,  za_liniami_pred_itemami_z),new Quaternion()); 	
		}  			

		if(line2_lightup_fx){line2_lightup_fx = false;
				Instantiate(line_lightup_prefab,new Vector3(line2_x,row2_y,  za_liniami_pred_itemami_z),new Quaternion()); 	
		}  			

		if(line3_lightup_fx){line3_lightup_fx = false;
				Instantiate(line_lightup_prefab,new Vector3(line3_x,row2_y,  za_liniami_pred_itemami_z),new Quaternion()); 	
		}  			

		if(line4_lightup_fx){line4_lightup_fx = false;
				Instantiate(line_lightup_prefab,new Vector3(line4_x,row2_y,  za_liniami_pred_itemami_z),new Quaternion()); 	
		}  			

		if(line5_lightup_fx){line5_lightup_fx = false;
				Instantiate(line_lightup_prefab,new Vector3(line5_x,row2_y,  za_liniami_pred_itemami_z),new Quaternion()); 	
		}  			
			

		

		// Three beams at (column 1, bottom row), (column 3, middle row) and (column 5, top row),
		// each rotated +45° about Z. The result is one diagonal from the bottom-left to the
		// top-right.
		if(tri_ziare_left_fx){tri_ziare_left_fx = false;

				// Instantiate with an empty Quaternion, then Rotate. Rotate applies the 45° on top
				// of the rotation the instance was created with.
				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line1_x, row1_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,45);

				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line3_x, row2_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,45);

				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line5_x, row3_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,45);

		}
		

				
		// Mirror of the left beams: top-left to bottom-right, rotated -45°.
		if(tri_ziare_right_fx){tri_ziare_right_fx = false;

				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line1_x, row3_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,-45);

				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line3_x, row2_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,-45);

				pom_obj = Instantiate(tri_ziare_prefab,new Vector3(line5_x, row1_y,  -120),new Quaternion());
				pom_obj.transform.Rotate (0,0,-45);

		}
		

	
		
		// Shake length is derived from the last one-second frame-rate sample. At 60 fps the half,
		// one and two variants give 12, 24 and 36.
		if(zemetrasenie_half_sec_fx){zemetrasenie_half_sec_fx = false;
		// The cast truncates, so 55 fps × 0.2 = 11.0 gives 11. Below 5 fps the result is 0.
		UnityEngine.GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec*0.2f);
		SLOTS.tick_vibration2 = true;

		}

		
		// The medium shake uses 40% of the frame rate and the stronger vibration level 3.
		if(zemetrasenie_one_sec_fx){zemetrasenie_one_sec_fx = false;
			UnityEngine.GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec*0.4f);
		SLOTS.tick_vibration3 = true;

		}
		
		// The longest shake uses 60% of the frame rate. Being handled last, it wins if several
		// shakes are raised in one tick.
		if(zemetrasenie_two_sec_fx){zemetrasenie_two_sec_fx = false;
			UnityEngine.GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec*0.6f);
			SLOTS.tick_vibration3 = true;

		}
 


//ZAVOLANIE PARTIKLOVYCH EFEKTOV
//***************************************


		if (zablesky1) {zablesky1 = false;
		   // Each particle request below only loads a countdown. The countdown blocks further down
		   // turn emission on while it is positive and off when it reaches 0. Raising the flag
		   // again resets the count rather than adding to it.
		   zablesky1_timer = 50;		
		}

				
		if (anomaly) {anomaly = false;
		   anomaly_timer = 60;		
		}

				
		if (ziara) {ziara = false;
		   ziara_timer =  60;		
		}

				
		// The short and the full bottom beam share ziara_zospodu_timer. If both are raised in one
		// tick, the later assignment (120) wins.
		if (ziara_zospodu_kratka) {ziara_zospodu_kratka = false;
		   ziara_zospodu_timer =  80;		
		}
				
		if (ziara_zospodu) {ziara_zospodu = false;
		   ziara_zospodu_timer =  120;		
		}

				
		if (kruhovo_elektricky) {kruhovo_elektricky = false;
		   kruhovo_elektricky_timer =  60;		
		}

				
		if (kruhovo_particlovy) {kruhovo_particlovy = false;
		   kruhovo_particlovy_timer =  60;		
		}

				
		if (particle_zo_stredu) {particle_zo_stredu = false;
		   particle_zo_stredu_timer =  30;		
		}

				
		if (particle_z_okrajov1) {particle_z_okrajov1 = false;
		   particle_z_okrajov1_timer =  120;		
		}

				
		if (particle_z_okrajov2) {particle_z_okrajov2 = false;
		   particle_z_okrajov2_timer =  80;		
		}

		
		if (particle_efekt1) {particle_efekt1 = false;
		   particle_efekt1_timer = 60;		
		}

		
		if (particle_efekt2) {particle_efekt2 = false;
		   particle_efekt2_timer = 60;		
		}

		
		if (particle_efekt3) {particle_efekt3 = false;
		   particle_efekt3_timer = 140;		
		}

		
		// particle_efekt4 runs for 10 ticks. At 50 fixed steps per second and one tick per step,
		// that is about a fifth of a second. With more ticks per step it is shorter.
		if (particle_efekt4) {particle_efekt4 = false;
		   particle_efekt4_timer = 10;		
		}

		
		if (particle_efekt5) {particle_efekt5 = false;
		   particle_efekt5_timer = 80;		
		}

		if (particle_efekt6) {particle_efekt6 = false;
		   particle_efekt6_timer = 60;		
		}

		
		if (mince_spread_zo_stredu) {mince_spread_zo_stredu = false;
		   mince_spread_zo_stredu_timer =  45;		
		}

		
		if (mince_spread_zo_spodu) {mince_spread_zo_spodu = false;
		   mince_spread_zo_spodu_timer =  47;		
		}

		
		if (mince_dazd_na_obrazovke) {mince_dazd_na_obrazovke = false;
		   mince_dazd_na_obrazovke_timer =  47;		
		}

		
		if (mince_dazd_z_hora) {mince_dazd_z_hora = false;
		   mince_dazd_z_hora_timer =  50;		
		}

		
		if (mince_dazd_z_dola) {mince_dazd_z_dola = false;
		   mince_dazd_z_dola_timer =  80;		
		}

		
		if (mince_dazd_z_dola_nahodily) {mince_dazd_z_dola_nahodily = false;
		   mince_dazd_z_dola_nahodily_timer =  50;		
		}

		
		if (mince_dazd_z_miesta_ktore_sa_pohybuje) {mince_dazd_z_miesta_ktore_sa_pohybuje = false;
		   mince_dazd_z_miesta_ktore_sa_pohybuje_timer =  45;		
		}

		
		if (mince_dazd_vpravo) {mince_dazd_vpravo = false;
		   mince_dazd_vpravo_timer =  52;		
		}
		
		if (mince_dazd_vlavo) {mince_dazd_vlavo = false;
		   mince_dazd_vlavo_timer =  52;		
		}
		
		if (money_to_experience) {money_to_experience = false;
		   money_to_experience_timer =  40;		
		}
		
		if (ruby_dazd_z_hora) {ruby_dazd_z_hora = false;
		   ruby_dazd_z_hora_timer =  62;		
		}

		
		// Normal and shorter star rain share stars_dazd_z_hora_timer. If both are raised together,
		// the shorter value of 18 is assigned last and wins.
		if (stars_dazd_z_hora) {stars_dazd_z_hora = false;
		   stars_dazd_z_hora_timer =  62;		
		}

		
		if (stars_dazd_z_hora_shorter) {stars_dazd_z_hora_shorter = false;
		   stars_dazd_z_hora_timer =  18;		
		}
		
		if (stvorlistok_dazd_z_hora) {stvorlistok_dazd_z_hora = false;
		   stvorlistok_dazd_z_hora_timer =  62;		
		}

	


		if (particle_efekt7) {particle_efekt7 = false;
		   particle_efekt7_timer = 60;		
		}

		if (particle_efekt8) {particle_efekt8 = false;
		   particle_efekt8_timer = 75;		
		}

		if (particle_efekt9) {particle_efekt9 = false;
		   particle_efekt9_timer = 60;		
		}

		if (particle_efekt10) {particle_efekt10 = false;
		   particle_efekt10_timer = 60;		
		}

		if (particle_efekt11) {particle_efekt11 = false;
		   particle_efekt11_timer = 60;		
		}

		if (particle_efekt12) {particle_efekt12 = false;
		   particle_efekt12_timer = 60;		
		}

		if (particle_efekt13) {particle_efekt13 = false;
		   particle_efekt13_timer = 60;		
		}

		if (particle_efekt14) {particle_efekt14 = false;
		   particle_efekt14_timer = 60;		
		}

		if (particle_efekt15) {particle_efekt15 = false;
		   particle_efekt15_timer = 60;		
		}

		if (particle_efekt16) {particle_efekt16 = false;
		   particle_efekt16_timer = 60;		
		}

		if (particle_efekt17) {particle_efekt17 = false;
		   particle_efekt17_timer = 60;		
		}

		if (particle_efekt18) {particle_efekt18 = false;
		   particle_efekt18_timer = 60;		
		}

		if (particle_efekt19) {particle_efekt19 = false;
		   particle_efekt19_timer = 120;		
		}

		if (particle_efekt20) {particle_efekt20 = false;
		   particle_efekt20_timer = 60;		
		}

		if (particle_efekt21) {particle_efekt21 = false;
		   particle_efekt21_timer = 60;		
		}

		if (particle_efekt22) {particle_efekt22 = false;
		   particle_efekt22_timer = 60;		
		}

		if (particle_efekt23) {particle_efekt23 = false;
		   particle_efekt23_timer = 60;		
		}

		if (particle_efekt24) {particle_efekt24 = false;
		   particle_efekt24_timer = 60;		
		}

		if (particle_efekt25) {particle_efekt25 = false;
		   particle_efekt25_timer = 60;		
		}

		if (particle_efekt26) {particle_efekt26 = false;
		   particle_efekt26_timer = 60;		
		}

		if (particle_efekt27) {particle_efekt27 = false;
		   particle_efekt27_timer = 60;		
		}

		if (particle_efekt28) {particle_efekt28 = false;
		   particle_efekt28_timer = 60;		
		}

		if (particle_efekt29) {particle_efekt29 = false;
		   particle_efekt29_timer = 60;		
		}

		if (particle_efekt30) {particle_efekt30 = false;
		   particle_efekt30_timer = 85;		
		}


		if (particle_efekt31) {particle_efekt31 = false;
		   particle_efekt31_timer = 100;		
		}

		if (particle_efekt32) {particle_efekt32 = false;
		   particle_efekt32_timer = 60;		
		}

		if (particle_efekt33) {particle_efekt33 = false;
		   particle_efekt33_timer = 60;		
		}

		if (particle_efekt34) {particle_efekt34 = false;
		   particle_efekt34_timer = 60;		
		}

		if (particle_efekt35) {particle_efekt35 = false;
		   particle_efekt35_timer = 60;		
		}

		if (particle_efekt36) {particle_efekt36 = false;
		   particle_efekt36_timer = 60;		
		}

		if (particle_efekt37) {particle_efekt37 = false;
		   particle_efekt37_timer = 120;		
		}

		if (particle_efekt38) {particle_efekt38 = false;
		   particle_efekt38_timer = 60;		
		}

		if (particle_efekt39) {particle_efekt39 = false;
		   particle_efekt39_timer = 40;		
		}

		if (particle_efekt40) {particle_efekt40 = false;
		   particle_efekt40_timer = 100;		
		}

		if (particle_efekt41) {particle_efekt41 = false;
		   particle_efekt41_timer = 60;		
		}

		if (particle_efekt42) {particle_efekt42 = false;
		   particle_efekt42_timer = 60;		
		}

		if (particle_efekt43) {particle_efekt43 = false;
		   particle_efekt43_timer = 78;		
		}

		if (particle_efekt44) {particle_efekt44 = false;
		   particle_efekt44_timer = 60;		
		}

		if (particle_efekt45) {particle_efekt45 = false;
		   particle_efekt45_timer = 60;		
		}

		if (particle_efekt46) {particle_efekt46 = false;
		   particle_efekt46_timer = 140;		
		}

		if (particle_efekt47) {particle_efekt47 = false;
		   particle_efekt47_timer = 60;		
		}

		if (particle_efekt48) {particle_efekt48 = false;
		   particle_efekt48_timer = 60;		
		}

		if (particle_efekt49) {particle_efekt49 = false;
		   particle_efekt49_timer = 60;		
		}

		if (particle_efekt50) {particle_efekt50 = false;
		   particle_efekt50_timer = 200;		
		}




		// Countdown pattern used for every particle system: decrement first, keep emission on, and
		// turn it off on the tick the counter hits 0. A value of 50 therefore gives 50 ticks of
		// emission. A counter already at 0 leaves the emitter alone.
		if(zablesky1_timer > 0){
				zablesky1_timer--;
				PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = true;
				if(zablesky1_timer == 0){
						PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		// zablesky2_timer is not loaded by any flag in this class, so this block only runs if the
		// counter is set to a positive value.
		if(zablesky2_timer > 0){
				zablesky2_timer--;
				PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = true;
				if(zablesky2_timer == 0){
						PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(zablesky3_timer > 0){
				zablesky3_timer--;
				PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = true;
				if(zablesky3_timer == 0){
						PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(anomaly_timer > 0){
				anomaly_timer--;
				PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = true;
				if(anomaly_timer == 0){
						PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(ziara_timer > 0){
				ziara_timer--;
				PFX_ziara.GetComponent<ParticleSystem>().enableEmission = true;
				if(ziara_timer == 0){
						PFX_ziara.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(ziara_zospodu_timer > 0){
				ziara_zospodu_timer--;
				PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = true;
				if(ziara_zospodu_timer == 0){
						PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(kruhovo_elektricky_timer > 0){
				kruhovo_elektricky_timer--;
				PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = true;
				if(kruhovo_elektricky_timer == 0){
						PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(kruhovo_particlovy_timer > 0){
				kruhovo_particlovy_timer--;
				PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = true;
				if(kruhovo_particlovy_timer == 0){
						PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(particle_zo_stredu_timer > 0){
				particle_zo_stredu_timer--;
				PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_zo_stredu_timer == 0){
						PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(particle_z_okrajov1_timer > 0){
				particle_z_okrajov1_timer--;
				PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_z_okrajov1_timer == 0){
						PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(particle_z_okrajov2_timer > 0){
				particle_z_okrajov2_timer--;
				PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_z_okrajov2_timer == 0){
						PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(particle_efekt1_timer > 0){
				particle_efekt1_timer--;
				PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt1_timer == 0){
						PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt2_timer > 0){
				particle_efekt2_timer--;
				PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt2_timer == 0){
						PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt3_timer > 0){
				particle_efekt3_timer--;
				PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt3_timer == 0){
						PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt4_timer > 0){
				particle_efekt4_timer--;
				PFX_particle_efekt4.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt4_timer == 0){
						PFX_particle_efekt4.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt5_timer > 0){
				particle_efekt5_timer--;
				PFX_particle_efekt5.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt5_timer == 0){
						PFX_particle_efekt5.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt6_timer > 0){
				particle_efekt6_timer--;
				PFX_particle_efekt6.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt6_timer == 0){
						PFX_particle_efekt6.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_spread_zo_stredu_timer > 0){
				mince_spread_zo_stredu_timer--;
				PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_spread_zo_stredu_timer == 0){
						PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_spread_zo_spodu_timer > 0){
				mince_spread_zo_spodu_timer--;
				PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_spread_zo_spodu_timer == 0){
						PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_na_obrazovke_timer > 0){
				mince_dazd_na_obrazovke_timer--;
				PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_na_obrazovke_timer == 0){
						PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_z_hora_timer > 0){
				mince_dazd_z_hora_timer--;
				PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_z_hora_timer == 0){
						PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_z_dola_timer > 0){
				mince_dazd_z_dola_timer--;
				PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_z_dola_timer == 0){
						PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_z_dola_nahodily_timer > 0){
				mince_dazd_z_dola_nahodily_timer--;
				PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_z_dola_nahodily_timer == 0){
						PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer > 0){
				mince_dazd_z_miesta_ktore_sa_pohybuje_timer--;
				PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer == 0){
						PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(mince_dazd_vpravo_timer > 0){
				mince_dazd_vpravo_timer--;
				PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_vpravo_timer == 0){
						PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(mince_dazd_vlavo_timer > 0){
				mince_dazd_vlavo_timer--;
				PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = true;
				if(mince_dazd_vlavo_timer == 0){
						PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(money_to_experience_timer > 0){
				money_to_experience_timer--;
				PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = true;
				if(money_to_experience_timer == 0){
						PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}


		if(ruby_dazd_z_hora_timer > 0){
				ruby_dazd_z_hora_timer--;
				PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
				if(ruby_dazd_z_hora_timer == 0){
						PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(stars_dazd_z_hora_timer > 0){
				stars_dazd_z_hora_timer--;
				PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
				if(stars_dazd_z_hora_timer == 0){
						PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(stvorlistok_dazd_z_hora_timer > 0){
				stvorlistok_dazd_z_hora_timer--;
				PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
				if(stvorlistok_dazd_z_hora_timer == 0){
						PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

	


		if(particle_efekt7_timer > 0){
				particle_efekt7_timer--;
				PFX_particle_efekt7.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt7_timer == 0){
						PFX_particle_efekt7.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt8_timer > 0){
				particle_efekt8_timer--;
				PFX_particle_efekt8.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt8_timer == 0){
						PFX_particle_efekt8.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt9_timer > 0){
				particle_efekt9_timer--;
				PFX_particle_efekt9.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt9_timer == 0){
						PFX_particle_efekt9.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt10_timer > 0){
				particle_efekt10_timer--;
				PFX_particle_efekt10.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt10_timer == 0){
						PFX_particle_efekt10.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt11_timer > 0){
				particle_efekt11_timer--;
				PFX_particle_efekt11.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt11_timer == 0){
						PFX_particle_efekt11.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt12_timer > 0){
				particle_efekt12_timer--;
				PFX_particle_efekt12.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt12_timer == 0){
						PFX_particle_efekt12.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt13_timer > 0){
				particle_efekt13_timer--;
				PFX_particle_efekt13.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt13_timer == 0){
						PFX_particle_efekt13.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt14_timer > 0){
				particle_efekt14_timer--;
				PFX_particle_efekt14.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt14_timer == 0){
						PFX_particle_efekt14.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt15_timer > 0){
				particle_efekt15_timer--;
				PFX_particle_efekt15.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt15_timer == 0){
						PFX_particle_efekt15.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt16_timer > 0){
				particle_efekt16_timer--;
				PFX_particle_efekt16.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt16_timer == 0){
						PFX_particle_efekt16.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt17_timer > 0){
				particle_efekt17_timer--;
				PFX_particle_efekt17.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt17_timer == 0){
						PFX_particle_efekt17.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt18_timer > 0){
				particle_efekt18_timer--;
				PFX_particle_efekt18.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt18_timer == 0){
						PFX_particle_efekt18.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt19_timer > 0){
				particle_efekt19_timer--;
				PFX_particle_efekt19.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt19_timer == 0){
						PFX_particle_efekt19.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt20_timer > 0){
				particle_efekt20_timer--;
				PFX_particle_efekt20.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt20_timer == 0){
						PFX_particle_efekt20.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt21_timer > 0){
				particle_efekt21_timer--;
				PFX_particle_efekt21.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt21_timer == 0){
						PFX_particle_efekt21.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt22_timer > 0){
				particle_efekt22_timer--;
				PFX_particle_efekt22.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt22_timer == 0){
						PFX_particle_efekt22.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt23_timer > 0){
				particle_efekt23_timer--;
				PFX_particle_efekt23.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt23_timer == 0){
						PFX_particle_efekt23.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt24_timer > 0){
				particle_efekt24_timer--;
				PFX_particle_efekt24.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt24_timer == 0){
						PFX_particle_efekt24.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt25_timer > 0){
				particle_efekt25_timer--;
				PFX_particle_efekt25.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt25_timer == 0){
						PFX_particle_efekt25.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt26_timer > 0){
				particle_efekt26_timer--;
				PFX_particle_efekt26.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt26_timer == 0){
						PFX_particle_efekt26.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt27_timer > 0){
				particle_efekt27_timer--;
				PFX_particle_efekt27.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt27_timer == 0){
						PFX_particle_efekt27.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt28_timer > 0){
				particle_efekt28_timer--;
				PFX_particle_efekt28.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt28_timer == 0){
						PFX_particle_efekt28.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt29_timer > 0){
				particle_efekt29_timer--;
				PFX_particle_efekt29.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt29_timer == 0){
						PFX_particle_efekt29.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt30_timer > 0){
				particle_efekt30_timer--;
				PFX_particle_efekt30.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt30_timer == 0){
						PFX_particle_efekt30.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}



		if(particle_efekt31_timer > 0){
				particle_efekt31_timer--;
				PFX_particle_efekt31.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt31_timer == 0){
						PFX_particle_efekt31.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt32_timer > 0){
				particle_efekt32_timer--;
				PFX_particle_efekt32.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt32_timer == 0){
						PFX_particle_efekt32.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt33_timer > 0){
				particle_efekt33_timer--;
				PFX_particle_efekt33.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt33_timer == 0){
						PFX_particle_efekt33.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt34_timer > 0){
				particle_efekt34_timer--;
				PFX_particle_efekt34.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt34_timer == 0){
						PFX_particle_efekt34.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt35_timer > 0){
				particle_efekt35_timer--;
				PFX_particle_efekt35.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt35_timer == 0){
						PFX_particle_efekt35.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt36_timer > 0){
				particle_efekt36_timer--;
				PFX_particle_efekt36.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt36_timer == 0){
						PFX_particle_efekt36.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt37_timer > 0){
				particle_efekt37_timer--;
				PFX_particle_efekt37.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt37_timer == 0){
						PFX_particle_efekt37.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt38_timer > 0){
				particle_efekt38_timer--;
				PFX_particle_efekt38.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt38_timer == 0){
						PFX_particle_efekt38.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt39_timer > 0){
				particle_efekt39_timer--;
				PFX_particle_efekt39.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt39_timer == 0){
						PFX_particle_efekt39.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt40_timer > 0){
				particle_efekt40_timer--;
				PFX_particle_efekt40.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt40_timer == 0){
						PFX_particle_efekt40.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt41_timer > 0){
				particle_efekt41_timer--;
				PFX_particle_efekt41.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt41_timer == 0){
						PFX_particle_efekt41.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt42_timer > 0){
				particle_efekt42_timer--;
				PFX_particle_efekt42.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt42_timer == 0){
						PFX_particle_efekt42.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt43_timer > 0){
				particle_efekt43_timer--;
				PFX_particle_efekt43.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt43_timer == 0){
						PFX_particle_efekt43.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt44_timer > 0){
				particle_efekt44_timer--;
				PFX_particle_efekt44.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt44_timer == 0){
						PFX_particle_efekt44.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt45_timer > 0){
				particle_efekt45_timer--;
				PFX_particle_efekt45.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt45_timer == 0){
						PFX_particle_efekt45.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt46_timer > 0){
				particle_efekt46_timer--;
				PFX_particle_efekt46.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt46_timer == 0){
						PFX_particle_efekt46.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt47_timer > 0){
				particle_efekt47_timer--;
				PFX_particle_efekt47.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt47_timer == 0){
						PFX_particle_efekt47.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt48_timer > 0){
				particle_efekt48_timer--;
				PFX_particle_efekt48.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt48_timer == 0){
						PFX_particle_efekt48.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt49_timer > 0){
				particle_efekt49_timer--;
				PFX_particle_efekt49.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt49_timer == 0){
						PFX_particle_efekt49.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}

		if(particle_efekt50_timer > 0){
				particle_efekt50_timer--;
				PFX_particle_efekt50.GetComponent<ParticleSystem>().enableEmission = true;
				if(particle_efekt50_timer == 0){
						PFX_particle_efekt50.GetComponent<ParticleSystem>().enableEmission = false;
				}
		}




		// Counts down the wait between banners by one per tick. It stops at 0.
		if(time_for_next_supertext > 0){time_for_next_supertext--;}

		
		// The next banner is shown only when the queue has entries, the wait has expired,
		// ALL.timer is a multiple of 5 and SLOTS.JE_KLUD() holds. This keeps banners from
		// interrupting activity on the slots.
		if(supertext_todo_text.Count > 0 && time_for_next_supertext == 0 && ALL.timer % 5 == 0 && SLOTS.JE_KLUD ()){
			vypis_text_na_screen_next();
		}

		// A y scale above 0.95 means the banner has nearly finished growing in. Only then can a
		// click release dismiss it early.
		if(UnityEngine.GameObject.Find("EFEKT_SUPER_TEXT").transform.localScale.y > 0.95f){
			if(SystemZaznamenaniaKliknutia2.klik_up){
				// Early dismissal also requires SCREEN_RESORT's goTo2 state to be 1.
				if(UnityEngine.GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state == 1){
					Invoke("end_super_text2",0);
					Invoke("end_super_text3",1);
					// Dismissing early halves the remaining wait. Right after a banner appears,
					// 100 drops to 50, so the next queued banner comes sooner.
					time_for_next_supertext /= 2;
				}
			}

		}

	}




	/// <summary>
	/// One-shot switch read by vypis_text_na_screen_last. When it is false, that call skips its
	/// sound and sets it back to true.
	/// </summary>
	public static bool next_last_supertext_SOUND = true;
	
	/// <summary>
	/// Flushes the banner queue by showing up to 10 queued entries back to back, then cancels the
	/// pending hide timers and hides and clears both panels at once. A queue of 12 leaves 2 entries
	/// behind.
	/// </summary>
	public static void text_clean_queue(){

		// Each pass shows the front entry and removes it, so the loop shrinks the queue by one per
		// pass until it is empty.
		for(int i = 0; i < 10; i++){
			if(supertext_todo_text.Count > 0){
				vypis_text_na_screen_next();
			}
		}



		// Static code cannot call Invoke or CancelInvoke itself, so it goes through the scene
		// instance in ALL.FX_MANAGER_LINK.
		ALL.FX_MANAGER_LINK.cancel_supertext_invokes();
		ALL.FX_MANAGER_LINK.end_super_text2();
		ALL.FX_MANAGER_LINK.end_super_text3();
	}
	
	
	
	
	/// <summary>
	/// Shows the front queue entry on the normal or faded panel, starts the 100-tick wait, and
	/// schedules the hide and clear. It then removes the entry from both lists, which stay
	/// parallel. Both lists must be non-empty when this is called.
	/// </summary>
	public static void vypis_text_na_screen_next(){SOUND_MANAGER.play_sound("supertext",0.4f);

	
	
		// supertext_use_blur reflects the most recent enqueue, not necessarily the entry being
		// shown.
		if(supertext_use_blur){
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		}
		
				// While the title screen's collider is disabled, button presses are locked for 180
				// after the banner appears.
				if(!UnityEngine.GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled){Button.min_time_to_press_any_button_again = 180;}
		
		// Blocks the next banner for 100 ticks. The click-dismiss path in tick can halve this.
		time_for_next_supertext = 100;
		
		// The faded flag applies to one banner only and is cleared as soon as it is used.
		if(next_supertext_FADED){
			ALL.pom_string = "EFEKT_SUPER_TEXT_FADED";
			next_supertext_FADED = false;
		}else {
			ALL.pom_string = "EFEKT_SUPER_TEXT";
		}
		

		
			// Sprites whose names contain "building", "accessories" or "landmark" are lowered to y
			// -1.25. Other sprites, and a null sprite, sit at y 0.
			if(supertext_todo_img[0] != null){
				if(supertext_todo_img[0].name.Contains("building")||supertext_todo_img[0].name.Contains("accessories")||supertext_todo_img[0].name.Contains("landmark")){
				UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,-1.25f,-0.4f);
				}else{
				UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,0,-0.4f);
				}
			}else
			{
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,0,-0.4f);
			}

		
		// Cancels the hide and clear scheduled for any earlier banner, so it cannot hide this one
		// part-way through.
		FindObjectOfType<FX_MANAGER>().cancel_supertext_invokes();
		
		
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localScale = Vector3.one * 1.2f;;
		// The image renderer is hidden when the front text entry is null. Otherwise it is shown
		// with the front sprite.
		if(supertext_todo_text[0] == null){
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().enabled = false;
		}else{
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().enabled = true;
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().sprite = supertext_todo_img[0];
		}
		// Setting scale_by_state to 1 starts the grow-in animation. The y scale check in tick
		// depends on this.
		UnityEngine.GameObject.Find(ALL.pom_string).GetComponent<scale_by_state>().state = 1;
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("txt").GetComponent<TextMesh>().text = supertext_todo_text[0];
		// The random hue is 0–359, because integer Range excludes 360.
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("bg1").GetComponent<_2dxFX_ColorChange>()._HueShift = UnityEngine.Random.Range(0,360);
		
		// Hides the panel after 2.5 s and blanks its text after 3.5 s.
		FindObjectOfType<FX_MANAGER>().end_super_text();
		
		// Both lists are removed at index 0 so the text and sprite of each entry stay paired.
		supertext_todo_text.RemoveAt(0);
		supertext_todo_img.RemoveAt(0);
	}
	
	/// <summary>
	/// Like vypis_text_na_screen_next, but takes the newest entry from the end of the lists, so it
	/// shows immediately whatever was just enqueued. The OVERRIDE methods use it to jump the queue
	/// and skip the wait.
	/// </summary>
	public static void vypis_text_na_screen_last(){
		
		// The sound is skipped once when the faded override cleared the flag, and the flag is
		// restored for later calls.
		if(next_last_supertext_SOUND){
		SOUND_MANAGER.play_sound("supertext",0.4f);
		}else{next_last_supertext_SOUND = true;}
		
		if(supertext_use_blur){
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		}
		
				if(!UnityEngine.GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled){Button.min_time_to_press_any_button_again = 180;}
		
		time_for_next_supertext = 100;
		
		if(next_supertext_FADED){
			ALL.pom_string = "EFEKT_SUPER_TEXT_FADED";
			next_supertext_FADED = false;
		}else {
			ALL.pom_string = "EFEKT_SUPER_TEXT";
		}



		// Same building, accessories and landmark offset rule as above, applied to the last entry.
		if(supertext_todo_img[supertext_todo_img.Count-1] != null){
			if(supertext_todo_img[supertext_todo_img.Count-1].name.Contains("building")||supertext_todo_img[supertext_todo_img.Count-1].name.Contains("accessories")||supertext_todo_img[supertext_todo_img.Count-1].name.Contains("landmark")){
					UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,-1.25f,-0.4f);
			}else{
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,0,-0.4f);
			}
		}else
		{
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,0,-0.4f);
		}


		
		FindObjectOfType<FX_MANAGER>().cancel_supertext_invokes();		
		
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localScale = Vector3.one * 1.2f;
		if(supertext_todo_text[supertext_todo_text.Count-1] == null){
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().enabled = false;
		}else{
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().enabled = true;
			UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").GetComponent<SpriteRenderer>().sprite = supertext_todo_img[supertext_todo_img.Count-1];
		}
		UnityEngine.GameObject.Find(ALL.pom_string).GetComponent<scale_by_state>().state = 1;
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("txt").GetComponent<TextMesh>().text = supertext_todo_text[supertext_todo_text.Count-1];
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("bg1").GetComponent<_2dxFX_ColorChange>()._HueShift = UnityEngine.Random.Range(0,360);
		
		FindObjectOfType<FX_MANAGER>().end_super_text();
		
		// Resets the image to y 0 after the banner is set up, so on this path the image ends at
		// the default height whatever the sprite name.
		UnityEngine.GameObject.Find(ALL.pom_string).transform.Find("img").transform.localPosition = ALL.newVector3(-6.529f,0,-0.4f);

		// Removes the entry that was just shown, from the end of both lists.
		supertext_todo_text.RemoveAt(supertext_todo_text.Count -1);
		supertext_todo_img.RemoveAt(supertext_todo_img.Count -1);
	}
	
	
	
	/// <summary>
	/// Shows a banner at once without blur. Setting supertext_use_blur_NOPE_NOW makes the enqueue
	/// step choose no blur and clear that switch again.
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(string text, Sprite sprite = null,float scaler = 1f){
		supertext_use_blur = false;
		supertext_use_blur_NOPE_NOW = true;
		// Enqueues first so vypis_text_na_screen_last has an entry to take from the end.
		vypis_text_na_screen_DEFAULT_MIDDLE(text,0,0, 0, Color.white,sprite,scaler);
		vypis_text_na_screen_last();
	// Runs after vypis_text_na_screen_last set 1.2, so the scaler wins. It touches only the normal
	// panel.
	UnityEngine.GameObject.Find ("EFEKT_SUPER_TEXT").transform.Find ("img").transform.localScale = Vector3.one * scaler;
	}
		
	/// <summary>
	/// Shows a banner at once. The assignment below is overwritten by the enqueue step, which turns
	/// blur on unless blur_black's goTo2 state is 1.
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE(string text, Sprite sprite = null,float scaler = 1f){
		// The enqueue call that follows reassigns supertext_use_blur. With blur_black in state 0,
		// blur ends up on.
		supertext_use_blur = false;
		vypis_text_na_screen_DEFAULT_MIDDLE(text,0,0, 0, Color.white,sprite,scaler);
		vypis_text_na_screen_last();
			UnityEngine.GameObject.Find ("EFEKT_SUPER_TEXT").transform.Find ("img").transform.localScale = Vector3.one * scaler;
	}
	
	
	/// <summary>
	/// Enqueue-only overload that forwards the text and sprite with all other arguments at their
	/// defaults.
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE(string text,Sprite sprite){
		vypis_text_na_screen_DEFAULT_MIDDLE(text,0,0, 0, Color.white,sprite);
	}
	
	
	
	
	/// <summary>
	/// Shows a banner at once on the faded panel, without sound and without blur.
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_FADED(string text, Sprite sprite = null,float scaler = 1f){
		vypis_text_na_screen_DEFAULT_MIDDLE(text,0,0, 0, Color.white,sprite,scaler);

		// These three switches are set after the enqueue so it cannot overwrite them, and before
		// vypis_text_na_screen_last, which reads them.
		next_last_supertext_SOUND = false;
		
		next_supertext_FADED = true;
		// Set after the enqueue step has chosen blur, so blur stays off for this banner.
		supertext_use_blur = false;
		vypis_text_na_screen_last();
	// Scales the image on the normal panel, while this banner is shown on the faded one.
	UnityEngine.GameObject.Find ("EFEKT_SUPER_TEXT").transform.Find ("img").transform.localScale = Vector3.one * scaler;	
	}
		
	
	
	/// <summary>
	/// Appends one entry to the banner queue and decides blur for it. Only text and sprite are
	/// stored; the position, colour and scaler parameters are not read here. The static lists must
	/// already exist (see Start).
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE(string text,float extra_x = 0,float extra_y = 0,float extra_z = 0,Color c = new Color(),Sprite sprite = null,float scaler = 1f){
		
		// No blur when blur_black's goTo2 state is 1 or the one-shot NOPE_NOW switch is set. The
		// switch is cleared here, so it affects one enqueue only.
		if(UnityEngine.GameObject.Find ("blur_black").GetComponent<goTo2> ().state == 1 || supertext_use_blur_NOPE_NOW) {
			supertext_use_blur = false;
			supertext_use_blur_NOPE_NOW = false;
		} else {
			supertext_use_blur = true;
		}

			// Text and sprite are added together so both lists keep the same length. tick checks
			// only the text count.
			supertext_todo_text.Add(text);
		supertext_todo_img.Add(sprite);
	}
	
	
	
	
	
	
	/// <summary>
	/// Cancels both pending banner timers on this instance by method name.
	/// </summary>
	public void cancel_supertext_invokes(){
		CancelInvoke("end_super_text2");
		CancelInvoke("end_super_text3");
	}
	
	/// <summary>
	/// The timers run on this component's Invoke schedule, so disabling or destroying it stops
	/// them.
	/// </summary>
	public void end_super_text(){
		Invoke("end_super_text2",2.5f);
		Invoke("end_super_text3",3.5f);
	}
	
	/// <summary>
	/// Hides both banner panels. Blur is turned off only if the current banner used blur and
	/// neither the purchase screen nor the quests screen is open (state 1), so closing a banner
	/// does not remove their blur.
	/// </summary>
	public void end_super_text2(){
		// Each of the two named screens must exist with a scale_by_state component, or this lookup
		// throws.
		if(supertext_use_blur && UnityEngine.GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state != 1 && UnityEngine.GameObject.Find("quests_screen").GetComponent<scale_by_state>().state != 1){
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		}
		
		// Both panels are reset whichever one was used, so no stale banner remains on the other.
		UnityEngine.GameObject.Find("EFEKT_SUPER_TEXT").GetComponent<scale_by_state>().state = 0;
		UnityEngine.GameObject.Find("EFEKT_SUPER_TEXT_FADED").GetComponent<scale_by_state>().state = 0;
	}
	
	/// <summary>
	/// Runs a second after the hide so the text stays visible during the shrink animation.
	/// </summary>
	public void end_super_text3(){
		UnityEngine.GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("txt").GetComponent<TextMesh>().text = string.Empty;
		UnityEngine.GameObject.Find("EFEKT_SUPER_TEXT_FADED").transform.Find("txt").GetComponent<TextMesh>().text = string.Empty;
	}






		/// <summary>
		/// Scene particle systems that the countdowns in tick switch on and off through emission.
		/// They are never instantiated or destroyed here, and each needs a ParticleSystem
		/// component.
		/// </summary>
		public GameObject PFX_zablesky1;
		public GameObject PFX_zablesky2;
		public GameObject PFX_zablesky3;
		public GameObject PFX_anomaly;
		public GameObject PFX_ziara;
		public GameObject PFX_ziara_zospodu;
		public GameObject PFX_kruhovo_elektricky;
		public GameObject PFX_kruhovo_particlovy;
		public GameObject PFX_particle_z_okrajov1;
		public GameObject PFX_particle_z_okrajov2;
		public GameObject PFX_particle_zo_stredu;
		public GameObject PFX_particle_efekt1;
		public GameObject PFX_particle_efekt2;
		public GameObject PFX_particle_efekt3;
		public GameObject PFX_particle_efekt4;
		public GameObject PFX_particle_efekt5;
		public GameObject PFX_particle_efekt6;
		public GameObject PFX_mince_spread_zo_stredu;
		public GameObject PFX_mince_spread_zo_spodu;
		public GameObject PFX_mince_dazd_na_obrazovke;
		public GameObject PFX_mince_dazd_z_hora;
		public GameObject PFX_mince_dazd_z_dola;
		public GameObject PFX_mince_dazd_z_dola_nahodily;
		public GameObject PFX_mince_dazd_z_miesta_ktore_sa_pohybuje;
		public GameObject PFX_mince_dazd_vpravo;
		public GameObject PFX_mince_dazd_vlavo;
		public GameObject PFX_money_to_experience;
		public GameObject PFX_ruby_dazd_z_hora;
		public GameObject PFX_stars_dazd_z_hora;		
		public GameObject PFX_stvorlistok_dazd_z_hora;

		/// <summary>
		/// Emitters for particle_efekt7 through 50, driven by the matching flag and timer pairs
		/// below.
		/// </summary>
		public GameObject PFX_particle_efekt7;
		public GameObject PFX_particle_efekt8;
		public GameObject PFX_particle_efekt9;
		public GameObject PFX_particle_efekt10;
		public GameObject PFX_particle_efekt11;
		public GameObject PFX_particle_efekt12;
		public GameObject PFX_particle_efekt13;
		public GameObject PFX_particle_efekt14;
		public GameObject PFX_particle_efekt15;
		public GameObject PFX_particle_efekt16;
		public GameObject PFX_particle_efekt17;
		public GameObject PFX_particle_efekt18;
		public GameObject PFX_particle_efekt19;
		public GameObject PFX_particle_efekt20;
		public GameObject PFX_particle_efekt21;
		public GameObject PFX_particle_efekt22;
		public GameObject PFX_particle_efekt23;
		public GameObject PFX_particle_efekt24;
		public GameObject PFX_particle_efekt25;
		public GameObject PFX_particle_efekt26;
		public GameObject PFX_particle_efekt27;
		public GameObject PFX_particle_efekt28;
		public GameObject PFX_particle_efekt29;
		public GameObject PFX_particle_efekt30;
		public GameObject PFX_particle_efekt31;
		public GameObject PFX_particle_efekt32;
		public GameObject PFX_particle_efekt33;
		public GameObject PFX_particle_efekt34;
		public GameObject PFX_particle_efekt35;
		public GameObject PFX_particle_efekt36;
		public GameObject PFX_particle_efekt37;
		public GameObject PFX_particle_efekt38;
		public GameObject PFX_particle_efekt39;
		public GameObject PFX_particle_efekt40;
		public GameObject PFX_particle_efekt41;
		public GameObject PFX_particle_efekt42;
		public GameObject PFX_particle_efekt43;
		public GameObject PFX_particle_efekt44;
		public GameObject PFX_particle_efekt45;
		public GameObject PFX_particle_efekt46;
		public GameObject PFX_particle_efekt47;
		public GameObject PFX_particle_efekt48;
		public GameObject PFX_particle_efekt49;
		public GameObject PFX_particle_efekt50;



		/// <summary>
		/// Each public bool below is a one-shot request, and the private int next to it is the
		/// remaining tick count loaded by tick.
		/// </summary>
		public bool zablesky1;
		private int zablesky1_timer;

		private int zablesky2_timer;

		public bool zablesky3;
		private int zablesky3_timer;


		public bool anomaly;
		private int anomaly_timer;


		public bool ziara;
		private int ziara_timer;


		/// <summary>
		/// Two requests share one timer: the short form loads 80 and the full form loads 120.
		/// </summary>
		public bool ziara_zospodu_kratka;
		public bool ziara_zospodu;
		private int ziara_zospodu_timer;	


		public bool kruhovo_elektricky;
		private int kruhovo_elektricky_timer;


		public bool kruhovo_particlovy;
		private int kruhovo_particlovy_timer;


		public bool particle_z_okrajov1;
		private int particle_z_okrajov1_timer;


		public bool particle_z_okrajov2;
		private int particle_z_okrajov2_timer;


		public bool particle_zo_stredu;
		private int particle_zo_stredu_timer;


		public bool particle_efekt1;
		private int particle_efekt1_timer;


		public bool particle_efekt2;
		private int particle_efekt2_timer;


		public bool particle_efekt3;
		private int particle_efekt3_timer;


		public bool particle_efekt4; 
		private int particle_efekt4_timer;


		public bool particle_efekt5;
		private int particle_efekt5_timer;


		public bool particle_efekt6;
		private int particle_efekt6_timer;


		public bool mince_spread_zo_stredu;
		private int mince_spread_zo_stredu_timer;


		public bool mince_spread_zo_spodu;
		private int mince_spread_zo_spodu_timer;


		public bool mince_dazd_na_obrazovke;
		private int mince_dazd_na_obrazovke_timer;


		public bool mince_dazd_z_hora;
		private int mince_dazd_z_hora_timer;


		public bool mince_dazd_z_dola;
		private int mince_dazd_z_dola_timer;


		public bool mince_dazd_z_dola_nahodily;
		private int mince_dazd_z_dola_nahodily_timer;


		public bool mince_dazd_z_miesta_ktore_sa_pohybuje;
		private int mince_dazd_z_miesta_ktore_sa_pohybuje_timer;


		public bool mince_dazd_vpravo;
		private int mince_dazd_vpravo_timer;

		public bool mince_dazd_vlavo;
		private int mince_dazd_vlavo_timer;

		public bool money_to_experience;
		private int money_to_experience_timer;

		public bool ruby_dazd_z_hora;
		private int ruby_dazd_z_hora_timer;

		/// <summary>
		/// Two requests share one timer: the full rain loads 62 and the shorter one loads 18.
		/// </summary>
		public bool stars_dazd_z_hora;
		public bool stars_dazd_z_hora_shorter;
		private int stars_dazd_z_hora_timer;

		public bool stvorlistok_dazd_z_hora;
		private int stvorlistok_dazd_z_hora_timer;



		public bool particle_efekt7;
		private int particle_efekt7_timer;

		public bool particle_efekt8;
		private int particle_efekt8_timer;

		public bool particle_efekt9;
		private int particle_efekt9_timer;

		public bool particle_efekt10;
		private int particle_efekt10_timer;

		public bool particle_efekt11;
		private int particle_efekt11_timer;

		public bool particle_efekt12;
		private int particle_efekt12_timer;

		public bool particle_efekt13;
		private int particle_efekt13_timer;

		public bool particle_efekt14;
		private int particle_efekt14_timer;

		public bool particle_efekt15;
		private int particle_efekt15_timer;

		public bool particle_efekt16;
		private int particle_efekt16_timer;

		public bool particle_efekt17;
		private int particle_efekt17_timer;

		public bool particle_efekt18;
		private int particle_efekt18_timer;

		public bool particle_efekt19;
		private int particle_efekt19_timer;

		public bool particle_efekt20;
		private int particle_efekt20_timer;

		public bool particle_efekt21;
		private int particle_efekt21_timer;

		public bool particle_efekt22;
		private int particle_efekt22_timer;

		public bool particle_efekt23;
		private int particle_efekt23_timer;

		public bool particle_efekt24;
		private int particle_efekt24_timer;

		public bool particle_efekt25;
		private int particle_efekt25_timer;

		public bool particle_efekt26;
		private int particle_efekt26_timer;

		public bool particle_efekt27;
		private int particle_efekt27_timer;

		public bool particle_efekt28;
		private int particle_efekt28_timer;

		public bool particle_efekt29;
		private int particle_efekt29_timer;

		public bool particle_efekt30;
		private int particle_efekt30_timer;

		public bool particle_efekt31;
		private int particle_efekt31_timer;

		public bool particle_efekt32;
		private int particle_efekt32_timer;

		public bool particle_efekt33;
		private int particle_efekt33_timer;

		public bool particle_efekt34;
		private int particle_efekt34_timer;

		public bool particle_efekt35;
		private int particle_efekt35_timer;

		public bool particle_efekt36;
		private int particle_efekt36_timer;

		public bool particle_efekt37;
		private int particle_efekt37_timer;

		public bool particle_efekt38;
		private int particle_efekt38_timer;

		public bool particle_efekt39;
		private int particle_efekt39_timer;

		public bool particle_efekt40;
		private int particle_efekt40_timer;

		public bool particle_efekt41;
		private int particle_efekt41_timer;

		public bool particle_efekt42;
		private int particle_efekt42_timer;

		public bool particle_efekt43;
		private int particle_efekt43_timer;

		public bool particle_efekt44;
		private int particle_efekt44_timer;

		public bool particle_efekt45;
		private int particle_efekt45_timer;

		public bool particle_efekt46;
		private int particle_efekt46_timer;

		public bool particle_efekt47;
		private int particle_efekt47_timer;

		public bool particle_efekt48;
		private int particle_efekt48_timer;

		public bool particle_efekt49;
		private int particle_efekt49_timer;

		public bool particle_efekt50;
		private int particle_efekt50_timer;

		/// <summary>
		/// Boom requests spawn their prefab at spawn_pos and add the short shake.
		/// </summary>
		public bool boom1;
		public bool boom2;
		public bool boom3;
		public GameObject boom1_prefab;
		public GameObject boom2_prefab;
		public GameObject boom3_prefab;



		/// <summary>
		/// Claim requests spawn the matching fx_a_claim_* prefab with no other side effects.
		/// </summary>
		public bool claim_cards;	
		public bool claim_shells;	
		public bool claim_wheel;	
		public bool claim_treasures;	
		public bool claim_dices;	
		public bool claim_coin;	
		public bool claim_roll;	
		public bool claim_many_chests;	
		
		public GameObject fx_a_claim_cards;	
		public GameObject fx_a_claim_shells;	
		public GameObject fx_a_claim_wheel;	
		public GameObject fx_a_claim_treasures;	
		public GameObject fx_a_claim_dices;	
		public GameObject fx_a_claim_coin;	
		public GameObject fx_a_claim_roll;	
		public GameObject fx_a_claim_many_chests;	



		/// <summary>
		/// Sprites of the queued banners, kept in step with supertext_todo_text. Null entries are
		/// allowed and produce the default image position.
		/// </summary>
		public static List<Sprite> supertext_todo_img = null;

		/// <summary>
		/// Queued banner texts. Static, so there is one queue for all instances. It is created in
		/// Start.
		/// </summary>
		public static List<string> supertext_todo_text = null;
		
		private Vector3 mp;
		/// <summary>
		/// Click counter compared against 100 in FixedUpdate and reset to 0 on every release.
		/// </summary>
		private int tm = 0;

		/// <summary>
		/// Ticks left before the next queued banner may appear. It is set to 100 per banner and
		/// halved on click dismissal.
		/// </summary>
		public static int time_for_next_supertext = 0;
		/// <summary>
		/// One-shot selector: when true, the next banner uses the EFEKT_SUPER_TEXT_FADED panel.
		/// </summary>
		public static bool next_supertext_FADED = false;	
		/// <summary>
		/// Shared blur decision. It is set on each enqueue and read both when a banner is shown and
		/// when it is hidden.
		/// </summary>
		public static bool supertext_use_blur = false;
		/// <summary>
		/// One-shot override that makes the next enqueue choose no blur. It is cleared by that
		/// enqueue.
		/// </summary>
		public static bool supertext_use_blur_NOPE_NOW = false;

	}
