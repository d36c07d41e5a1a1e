/*
 * Runs start-up for the slot machine scene and several on-screen helpers. On the first launch,
 * Start seeds the player's saved data in PlayerPrefs. On every launch it moves the popup screens
 * off to the left, refreshes the bet, money and experience displays, and uses Invoke to schedule
 * Start2, Start4 and then second_opening_offer, so the dialogs open after the scene has settled.
 * The static bet helpers turn the player's money into a range of allowed bet steps and turn a step
 * number into an amount; the chosen step is stored under "bet". The win-line methods stretch line
 * sprites between item positions and step through the saved winning lines on a repeating Invoke.
 * Every spawned line is kept in line_objects so the next redraw can destroy it first. Much of the
 * state is shared through PlayerPrefs and through static fields of ALL, Button and
 * SPIN_STRATEGY_REELS.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using TMPro;

public partial class SLOTS : MonoBehaviour 
{
	private void Start()
	{
		CHEAT_SPINS = 15;
					 	
		all_middle_item_objects = new List<GameObject>();
		levelup_progress_items = new List<GameObject>();
		saved_last_generic_lines = new List<List<GameObject>>();
		
		session_start_time = Time.realtimeSinceStartup;
				
		// The flag lets one launch keep the recorded sequences. It is cleared in the else branch,
		// so it works only once and the launch after that resets the sequences again.
		if(PlayerPrefs.GetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET") == 0)
		{
			PlayerPrefs.SetString("PLAY_SEQUENCE", string.Empty);
			PlayerPrefs.SetString("BUTTONS_SEQUENCE", string.Empty);
		}
		else
		{
			PlayerPrefs.SetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET", 0);
		}
		
		// Reset on every launch, not just the first.
		PlayerPrefs.SetInt("game_enter_spins", 0);
		
		// The rating page address is built from the running app's bundle identifier.
		RATE_GAME_URL = "https://play.google.com/store/apps/details?id=" + Application.identifier;
	
		ACTION_klud_timer = 2400;
		SALE_klud_timer = 1800;

		// White with alpha 0, which makes it fully transparent.
		COLOR_EMPTY = Color.white;
		COLOR_EMPTY.a = 0;
			
		// Seven flags, matching the seven entries in line_distances and line_distances2; code that
		// indexes any of these lists expects all three to have the same length.
		line_moving = new List<bool>();
		line_moving.Add(false);
		line_moving.Add(false);
		line_moving.Add(false);
		
		line_moving.Add(false);
		line_moving.Add(false);
		line_moving.Add(false);
		line_moving.Add(false);
	
		Application.targetFrameRate = 60;
	
		spinning_in_progress = false;
		rewarding_in_progress = false;
	
		item_pooling = new List<GameObject>();
		
		// Sixty item instances are created up front so items can be reused instead of instantiated
		// during play.
		for(int i = 0; i < 60; i ++)
		{
			item_pooling.Add(Instantiate(item_prefab));
		}
		
		
		line_distances = new List<float>();
		for(int i = 0; i < 7; i ++)
		{
			line_distances.Add(0);
		}
		
		line_distances2 = new List<float>();
		// Indices 0 to 3 step down by 9 from the same base; indices 4, 5 and 6 share one value.
		line_distances2.Add(-51.3f + 36.0f); //0
		line_distances2.Add(-51.3f + 27.0f); //1
		line_distances2.Add(-51.3f + 18.0f); //2
		line_distances2.Add(-51.3f + 9); //3
		line_distances2.Add(-51.3f - 0); //4
		line_distances2.Add(-51.3f - 0); //5
		line_distances2.Add(-51.3f - 0); //6
	
		// Raising the value to at least 10000 happens before the check further down that scales it
		// once it is above 30000.
		if(PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") < 10000)
		{
			PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", 10000);
		}
	
		// Runs once per install, because NEW_PLAYER is set to 1 inside the block.
		if( PlayerPrefs.GetInt("NEW_PLAYER") == 0)
		{
			PlayerPrefs.SetInt("vibration", 0);
			
			PlayerPrefs.SetInt("NEW_PLAYER", 1);
			// Besides storing the value, set_lines schedules close_lines_info_bocne for 3.25 s
			// later.
			set_lines(20);
			set_bet(1);
			
			PlayerPrefs.SetInt("money", 4000);
			PlayerPrefs.SetInt("jackpot", 1500000);
			PlayerPrefs.SetInt("world", 0);
			PlayerPrefs.SetInt("current daily bonus", 1);
			// Integer Random.Range excludes its maximum, so the stored value is 0 to 9. It is read
			// back into the field after this block on every launch.
			PlayerPrefs.SetInt("LINIOVE_BONUSY_modulo_poradia", UnityEngine.Random.Range(0, 10));

			PlayerPrefs.SetInt("ANY_WHEEL_SPINS", 1);
		
			PlayerPrefs.SetInt("bet", 1);
			PlayerPrefs.SetInt("sounds", 1);
			PlayerPrefs.SetInt("music", 1);
		
		
			for(int i = 1; i <= 7; i ++)
			{
				PlayerPrefs.SetInt("daily bonus " + i, 0);
			}
		
			QUESTS_MANAGER.first_default_quests();
		
			
			PlayerPrefs.SetInt("level", 0);
			PlayerPrefs.SetInt("spin_counter", 0);
		
		
			// Builds a cumulative table for levels 0 to 599. Each level adds min(100 + i * 50,
			// 500) to the previous total: level 0 is 100, level 1 is 250, level 2 is 450, and from
			// level 8 on each step adds a flat 500.
			PlayerPrefs.SetInt("levelup_req_spins_" + 0, 100); // urcuje pocet spinov potrebnych pre level up na danej urovni
			for(int i = 1; i < 600; i ++)
			{
				PlayerPrefs.SetInt("levelup_req_spins_" + i, PlayerPrefs.GetInt("levelup_req_spins_" + (i - 1)) + Mathf.Min( 100 + i * 50, 500) );
			}
		
			// Each graphic index is 0 to 3.
			PlayerPrefs.SetInt("CURRENT_EXP_FRAGMENT_GRAPHIC", UnityEngine.Random.Range(0, 4));
			PlayerPrefs.SetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC", UnityEngine.Random.Range(0, 4));
		
			CHEAT_SPINS = 15;
		}
		
LINIOVE_BONUSY_modulo_poradia = PlayerPrefs.GetInt("LINIOVE_BONUSY_modulo_poradia");
		
		if(PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") > 30000)
		{
			// The result is truncated to int. Example: 40000 becomes 32000. Because of the earlier
			// floor, this step only runs on values above 30000.
			PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", (int)(PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA")*0.8f) );
		}
	
	
		// Set back to 50 on every launch.
		PlayerPrefs.SetInt("low_money_prevention_ticks", 50);
	
	
		// Every screen is put into its first scale state. Most are also parked at x = -1000, off
		// the visible area. The SALE_ objects are only rescaled, and quests_screen is only moved.
		GameObject.Find("purchase_screen").transform.localScale = GameObject.Find("purchase_screen").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("exit_okno").transform.localScale = GameObject.Find("exit_okno").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("paytable_screen").transform.localScale = GameObject.Find("paytable_screen").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("options_screen").transform.localScale = GameObject.Find("options_screen").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("bonus_screen").transform.localScale = GameObject.Find("bonus_screen").GetComponent<scale_by_state>().list_of_scales[0];
	
		GameObject.Find("purchase_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("purchase_screen").transform.position.z);
		GameObject.Find("exit_okno").transform.position = new Vector3(-1000, 0, GameObject.Find("exit_okno").transform.position.z);
		GameObject.Find("paytable_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("paytable_screen").transform.position.z);
		GameObject.Find("options_screen").transform.position = new Vector3(-1000, -0.15f, GameObject.Find("options_screen").transform.position.z);
		GameObject.Find("bonus_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("bonus_screen").transform.position.z);
		GameObject.Find("quests_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("quests_screen").transform.position.z);
	
		GameObject.Find("SALE_200").transform.localScale = GameObject.Find("SALE_200").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("SALE_300").transform.localScale = GameObject.Find("SALE_300").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("SALE_400").transform.localScale = GameObject.Find("SALE_400").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("SALE_1000").transform.localScale = GameObject.Find("SALE_1000").GetComponent<scale_by_state>().list_of_scales[0];
		
		GameObject.Find("ACTION_500").transform.localScale = GameObject.Find("ACTION_500").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_500").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_500").transform.position.z);
	
		GameObject.Find("ACTION_HYPER_SPINS").transform.localScale = GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_HYPER_SPINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_HYPER_SPINS").transform.position.z);
	
		GameObject.Find("ACTION_XP_BOOST").transform.localScale = GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_XP_BOOST").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_XP_BOOST").transform.position.z);
	
		GameObject.Find("ACTION_2X_LUCK").transform.localScale = GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_2X_LUCK").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_2X_LUCK").transform.position.z);
	
		GameObject.Find("ACTION_2X_WINS").transform.localScale = GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_2X_WINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_2X_WINS").transform.position.z);
		
		GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.localScale = GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.position.z);
	
		GameObject.Find("ACTION_EXTRA_CHEST").transform.localScale = GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_EXTRA_CHEST").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_EXTRA_CHEST").transform.position.z);
	
		GameObject.Find("ACTION_FREE_SPINS").transform.localScale = GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_FREE_SPINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_FREE_SPINS").transform.position.z);
	
		GameObject.Find("ACTION_LEVELUP").transform.localScale = GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_LEVELUP").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_LEVELUP").transform.position.z);
	
		GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.localScale = GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.position.z);
	
		GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.localScale = GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().list_of_scales[0];
		GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.position.z);
		// minigame_risk is found by name and, like the other screens, needs a scale_by_state
		// component, or GetComponent returns null and the access throws.
		GameObject.Find("minigame_risk").transform.localScale = GameObject.Find("minigame_risk").GetComponent<scale_by_state>().list_of_scales[0];
	
		
		GameObject.Find("minigame_risk").transform.position = new Vector3(-1000, 0, GameObject.Find("minigame_risk").transform.position.z);
	
		// The level is stored zero-based and shown one-based, so a stored 0 displays as "1".
		GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (PlayerPrefs.GetInt("level") + 1);
		
		GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + PlayerPrefs.GetInt("money");
		
		// Copies the first ten item sprites, so item_sprites must hold at least ten entries.
		Button.level_setup_symboly = new List<Sprite>();
		
		for(int i = 0; i < 10; i ++)
		{
			Button.level_setup_symboly.Add(ALL.SLOTS_LINK.item_sprites[i]);
		}
		
		
		refresh_experience();
		
		// Slow start for smooth UI progress start
		for(int i = 0; i < 50; i ++)
		{
			refresh_experience2();
		}
		
		refresh_bet();
		refresh_money();
		
		// The initial placement has to exist before the tick loop below works on the columns.
		prve_umiestnenie_itemov();
		
		for(int i = 0; i < 300; i ++)
		{
			ALL.SLOTS_LINK.tick(false); // zapisuje poradie itemov v stlpci - vysledny zoznam z tohto nebude vizualizovany, len jeho rozpoznavanie
		}
		
		// Integer Random.Range gives 60 to 119 seconds from now.
		adtime = Time.time + UnityEngine.Random.Range(60,120);
		adtime_voluntary = Time.time + TIME_BETWEEN_FREE_SPIN_ADS;
		
		Button.setAllButtonsInMainHangarActive("button_free_spins", false);
		Button.setAllButtonsInMainHangarActive("button_forced_bonus_adv", false);
		Button.setAllButtonsInMainHangarActive("RB_buy", false);
		Button.setAllButtonsInMainHangarActive("RB_sell", false);
	
		// If no object named GAv4 exists, Find returns null and this line throws.
		_GOOGLE_ANALYTICS =  GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();

		ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "start aplikacie", "start", 1);
		
		ANALYTIKY_LOG_EVENT("TEST " + Application.version, "TEST = " + 1, "TEST = " + 2, 3);

		// The risk level is reset to 1000 on every launch.
		PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", 1000);
		refresh_experience();
	
		fast_mode_refresh();		
	
		// Start2 runs after 0.3 s and Start3 after 0.5 s; Start3 has an empty body.
		Invoke("Start2",  0.3f);
		Invoke("Start3",  0.5f);
	
		
		// The fast-check flag shortens the Start4 delay from 2.5 s to 0.1 s and is cleared once
		// used.
		if(SPUSTENIA_APLIKACIE_FAST_CHECK == false)
		{
			Invoke("Start4",  2.5f);
		}
		else
		{
			Invoke("Start4",  0.1f);
			
			SPUSTENIA_APLIKACIE_FAST_CHECK = false;
		}
	
		// Unity Ads
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
	
		Button.setAllButtonsInMainHangarActive(GameObject.Find("game_screen"), false);
		Button.refresh_options ();
		
		// Sets Button's static min_time_to_press_any_button_again to 60.
		Button.min_time_to_press_any_button_again = 60;
	
		// Both timers start from the real time at start-up.
		necinnost_hraca_timer = Time.realtimeSinceStartup;
		speedup_reklamy_timer = Time.realtimeSinceStartup;
		
		 
		// FindGameObjectsWithTag returns a snapshot, so items tagged later are not in this array.
		// cycle_last_generic_winlines only resets the objects held here.
		vsetky_itemove_objekty_na_scene = GameObject.FindGameObjectsWithTag("item");
	
		
		line_objects = new List<GameObject>();
		item_showoff_list = new List<GameObject>();
		
		// Picks this session's win-line colour once, at start-up.
		nastav_random_farby_linii();
		
		// Ad counters reset on every launch.
		PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_VELKA", 0);
		PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_MALA", 0);
		PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_IN_BOOST", 0);
		
	
		// The AdMob instance must be set up before the interstitial is prepared.
		initAdmob();
		Priprav_inter_reklamu();
    
    }
    
    private void initAdmob()
    {
        ad = admob.Admob.Instance();
        ad.initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
    }


	/// <summary>
	/// Ticks the daily-bonus DateTime_CHECKER first, so ready_to_action reflects the current time
	/// before it decides whether to open the daily window.
	/// </summary>
	public void Start2()
	{
		Button.refresh_options ();
		
		GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().tick();
		
		if(GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action)
		{                                                                      
			DAILY_BONUS_SCRIPT.open_daily_window();
		}
	}
	
	public void Start3()
	{
	
	}
	
	/// <summary>
	/// Shows the chest popup only when a chest is owned and no object tagged "minigame" exists.
	/// </summary>
	public void Start4()
	{
		if(PlayerPrefs.GetInt("OWNED_CHEST_1") > 0 || PlayerPrefs.GetInt("OWNED_CHEST_2") > 0 || PlayerPrefs.GetInt("OWNED_CHEST_3") > 0)
		{
			if(GameObject.FindGameObjectWithTag("minigame") == null)
			{
				chest_info_popup_show();
			}
		}
		
		ALL.pom_int = PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE");
		
		// The launch counter increases here, before second_opening_offer reads it 2 s later, so
		// that read includes the current launch. The first launch ever stores 1.
		PlayerPrefs.SetInt("SPUSTENIA_APLIKACIE", ALL.pom_int + 1);
		
		Invoke("second_opening_offer", 2);
	}
	
	/// <summary>
	/// Polls every 0.5 s until JE_KLUD() is true. At the first such moment it runs once: it may
	/// show the return offer and then stops polling.
	/// </summary>
	public void second_opening_offer()
	{
		// Rescheduling comes first so polling continues when the check fails; CancelInvoke at the
		// end of the block removes the pending call on success.
		Invoke("second_opening_offer", 0.5f);
		if(STARTED_APPLICATION == false && JE_KLUD())
		{
			STARTED_APPLICATION = true;
			ALL.pom_int = PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE");
			
			// On launch counts 2, 10, 20 and 30 the offer opens with the
			// ACTION_SECOND_DAY_RETURN_1ST sprite shown.
			if(ALL.pom_int == 2 || ALL.pom_int == 10 || ALL.pom_int == 20 || ALL.pom_int == 30)
			{
				GameObject.Find("ACTION_SECOND_DAY_RETURN").GetComponent<scale_by_state>().state = 1; 
				GameObject.Find("ACTION_SECOND_DAY_RETURN_1ST").GetComponent<SpriteRenderer>().enabled = true; // ked napise text 1x
				
				ALL.FX_MANAGER_LINK.particle_efekt3 = true;
	                                    			  	
				ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
	
				Button.min_time_to_press_any_button_again = 100;
				
				SOUND_MANAGER.play_sound("win3", 1);
				SOUND_MANAGER.play_sound("win5", 0.7f);
			}
			else if(ALL.pom_int == 3 || ALL.pom_int == 11 || ALL.pom_int == 21 || ALL.pom_int == 31)
			{
				// Launch counts 3, 11, 21 and 31 open the same offer with that sprite hidden. Any
				// other count opens nothing but still ends the polling.
				GameObject.Find("ACTION_SECOND_DAY_RETURN").GetComponent<scale_by_state>().state = 1; 
				GameObject.Find("ACTION_SECOND_DAY_RETURN_1ST").GetComponent<SpriteRenderer>().enabled = false; // ked NErpise text opakovane
				
				ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
				ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                                 			  	
				Button.min_time_to_press_any_button_again = 100;
				
				SOUND_MANAGER.play_sound("win3", 1);
				SOUND_MANAGER.play_sound("win5", 0.7f);
			}
		
			CancelInvoke("second_opening_offer");
		}
	}
	
	/// <summary>
	/// Allows up to six steps below the current maximum, but never below 1. Example: maximum 6
	/// gives 6 - 6 = 0, which is clamped to 1.
	/// </summary>
	public static int calculate_current_bet_min()
	{
		return Mathf.Max(1, calculate_current_bet_maximum() - 6);
	}
	
	/// <summary>
	/// Uses the shared ALL scratch fields, so any other code writing pom_int11 or pom_int12 in
	/// between would change the result. Integer division: min 1 and max 6 give 3.
	/// </summary>
	public static int calculate_current_bet_middle()
	{
		ALL.pom_int11 = calculate_current_bet_min();
		ALL.pom_int12 = calculate_current_bet_maximum();
		
		return (ALL.pom_int11 + ALL.pom_int12)/2;
	}
	
	/// <summary>
	/// Starts at step 7 and moves up through money thresholds scaled by drop. The under-750 chain
	/// below then overrides that result.
	/// </summary>
	public static int calculate_current_bet_maximum()
	{
		ALL.pom_int3 = 7;
		ALL.pom_int2 = PlayerPrefs.GetInt("money");
		
		if(ALL.pom_int2 >= 6000 * drop) ALL.pom_int3 = 9;
		if(ALL.pom_int2 >= 10000 * drop) ALL.pom_int3 = 10;
		if(ALL.pom_int2 >= 18000 * drop) ALL.pom_int3 = 11;
		if(ALL.pom_int2 >= 25000 * drop) ALL.pom_int3 = 12;
		if(ALL.pom_int2 >= 35000 * drop) ALL.pom_int3 = 13;
		if(ALL.pom_int2 >= 50000 * drop) ALL.pom_int3 = 14;
		if(ALL.pom_int2 >= 75000 * drop) ALL.pom_int3 = 15;
		if(ALL.pom_int2 >= 120000 * drop) ALL.pom_int3 = 16;
		if(ALL.pom_int2 >= 180000 * drop) ALL.pom_int3 = 17;
		if(ALL.pom_int2 >= 250000 * drop) ALL.pom_int3 = 18;
		if(ALL.pom_int2 >= 320000 * drop) ALL.pom_int3 = 19;
		if(ALL.pom_int2 >= 400000 * drop) ALL.pom_int3 = 20;
		if(ALL.pom_int2 >= 500000 * drop) ALL.pom_int3 = 21;
		if(ALL.pom_int2 >= 1000000 * drop) ALL.pom_int3 = 22;
		
		// This chain runs last and wins for any money below 750, whatever drop is. Example: 300
		// money gives step 6.
		if(ALL.pom_int2 < 20) ALL.pom_int3 = 1;
		else if(ALL.pom_int2 < 50) ALL.pom_int3 = 2;
		else if(ALL.pom_int2 < 100) ALL.pom_int3 = 3;
		else if(ALL.pom_int2 < 200) ALL.pom_int3 = 4;
		else if(ALL.pom_int2 < 300) ALL.pom_int3 = 5;
		else if(ALL.pom_int2 < 400) ALL.pom_int3 = 6;
		else if(ALL.pom_int2 < 500) ALL.pom_int3 = 7;
		else if(ALL.pom_int2 < 750) ALL.pom_int3 = 8;
		
		return ALL.pom_int3;
	}
	
	/// <summary>
	/// Maps bet steps 1 to 22 to fixed amounts from 10 to 500000. Any other number prints a message
	/// and returns 0.
	/// </summary>
	public static int get_bet_value_by_number(int num)
	{
		switch(num)
		{
			case 1: return 10;
			
			case 2: return 20;
			
			case 3: return 50;
			
			case 4: return 100;
			
			case 5: return 200;
			
			case 6: return 300;
			
			case 7: return 400;
			
			case 8: return 500;
			
			case 9: return 750;
			
			case 10: return 1000;
			
			case 11: return 1500;
			
			case 12: return 2500;
			
			case 13: return 3500;
			
			case 14: return 5000;
			
			case 15: return 7500;
			
			case 16: return 10000;
			
			case 17: return 15000;
			
			case 18: return 25000;
			
			case 19: return 50000;
			
			case 20: return 100000;
			
			case 21: return 200000;
			
			case 22: return 500000;
			
			default: print(num + "  chyba"); return 0;
		
		}
		
	}
	
	/// <summary>
	/// Stores the step number, not the amount; refresh_bet turns it into the amount shown.
	/// </summary>
	public static void set_bet(int bet)
	{
		PlayerPrefs.SetInt("bet", bet);	
		refresh_bet();
	}
	
	/// <summary>
	/// Calling CancelInvoke first means repeated calls restart the 3.25 s delay instead of stacking
	/// several closes.
	/// </summary>
	public void set_lines(int lines)
	{
		PlayerPrefs.SetInt("lines", lines);	
		

		CancelInvoke("close_lines_info_bocne");
		Invoke("close_lines_info_bocne", 3.25f);
	}
	
	public static void refresh_bet()
	{
		// The amount is written as text and then parsed back from the same TextMesh to choose the
		// font size.
		GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text = "" + get_bet_value_by_number(PlayerPrefs.GetInt("bet"));
		
		// Example: step 16 shows 10000 at size 115, step 4 shows 100 at size 150, and step 3 shows
		// 50 at size 190.
		if(int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) >= 10000)
		{
			GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 115;
		}
		else if(int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) >= 100)
		{
			GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 150;
		}
		else
		{
			GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 190;
		}
	}
	

	/// <summary>
	/// Starts from opaque white and lowers one randomly chosen channel, giving a tint of red, green
	/// or blue character.
	/// </summary>
	public void nastav_random_farby_linii()
	{
		ALL.pom_color.r = 1;
		ALL.pom_color.g = 1;
		ALL.pom_color.b = 1;
		ALL.pom_color.a = 1;
		
		ALL.pom_int4 = UnityEngine.Random.Range(0, 1000);
		
		if(ALL.pom_int4 < 333)
		{
			// The integer range is 0 to 224, so the lowered channel ends up between 0 and about
			// 0.878.
			ALL.pom_color.r = UnityEngine.Random.Range(0, 225) / 255.0f;
		}
		else if(ALL.pom_int4 < 666)
		{
			ALL.pom_color.g = UnityEngine.Random.Range(0, 225) / 255.0f;
		}
		else 
		{
			ALL.pom_color.b = UnityEngine.Random.Range(0, 225) / 255.0f;
		}
		
		line_color = ALL.pom_color;
	}
	
	public void saved_last_generic_lines_RESET()
	{
		saved_last_generic_lines.Clear();
	}
	
	/// <summary>
	/// Each call clears all highlights, lines and the reward, then highlights the saved line at
	/// saved_lines_index2. It then advances the index with wrap-around and reschedules itself every
	/// 0.76 s while the condition at the end holds.
	/// </summary>
	public void cycle_last_generic_winlines() // visual and loop for generic-last lines
	{
		// Every item in the start-up snapshot goes back to plain white with its showoff stopped
		// before the next line is marked.
		for(int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i ++)
		{
			vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
			vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
			
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = false;
			
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();
		}
		
		
		close_last_GENERIC_LINES();
		destroy_reward();
	
		// WINLINE CYCLING
		if(saved_lines_index2 < saved_last_generic_lines.Count)
		{
			for(int i = 0; i < saved_last_generic_lines[saved_lines_index2].Count; i ++)
			{
				saved_last_generic_lines[saved_lines_index2][i].GetComponent<SpriteRenderer>().color = Color.white;
				saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().enabled = true;
				saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().state = 0;
				saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().auto_increase_timer = 1;
				// Each highlighted item is renamed by its position in the line: " 0", " 1" and so
				// on.
				saved_last_generic_lines[saved_lines_index2][i].name = " " + i;
			
				saved_last_generic_lines[saved_lines_index2][i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
			
				// Places one mark per item, 0.23 in front on z, parented under SLOT_MACHINE, and
				// tinted with the session's line colour.
				pom_obj = (GameObject) Instantiate (mark_prefab,  saved_last_generic_lines[saved_lines_index2][i].transform.position + ALL.newVector3(0, 0, -0.23f), new Quaternion(0,0,0,0));
                pom_obj.transform.parent = GameObject.Find ("SLOT_MACHINE").transform;
                pom_obj.GetComponent<SpriteRenderer>().color = line_color;
				
			}
			
			// Collector mode marks the items but draws no connecting lines.
			if(SPIN_STRATEGY_REELS.collector_mod_hry == false)
			{
				for(int i = 1; i < saved_last_generic_lines[saved_lines_index2].Count; i ++)
				{
					connect_two_positions( saved_last_generic_lines[saved_lines_index2][i-1].transform.position, saved_last_generic_lines[saved_lines_index2][i].transform.position);
				}
			}
	    		    
			// The sound is chosen from zvuky_postupne_itemy by the stored zvuk_posun_konkretny
			// index.
			SOUND_MANAGER.play_sound((FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy[PlayerPrefs.GetInt("zvuk_posun_konkretny")]).name, 0.25f);
		}
		
		// Example with three saved lines: index 2 becomes 3, which is not below the count, so it
		// wraps to 0.
		saved_lines_index2 ++;
		
		if(saved_lines_index2 >= saved_last_generic_lines.Count) saved_lines_index2 = 0;
		
		// Collector mode keeps cycling even while JE_KLUD() is false; cancel_repeat is the way to
		// stop it.
		if(JE_KLUD() || SPIN_STRATEGY_REELS.collector_mod_hry)
		{
			Invoke("cycle_last_generic_winlines", 0.76f); // OPAKUJE SA
		}
	}
	
	/// <summary>
	/// Removes the previous lines, then joins each item to the next one, giving count - 1 segments.
	/// </summary>
	public void show_GENERIC_LINES(List<GameObject> objects)
	{
		print("show_GENERIC_LINES  " + objects.Count + " " + line_objects.Count);
		close_last_GENERIC_LINES();
		
		for(int i = 1; i < objects.Count; i ++)
		{
			connect_two_positions( objects[i-1].transform.position, objects[i].transform.position);
		}
	}
	
	/// <summary>
	/// Same as the list overload, except the last segment ends 0.15 higher on y.
	/// </summary>
	public void show_GENERIC_LINES(GameObject[] objects)
	{
		close_last_GENERIC_LINES();
		
		for(int i = 1; i < objects.Length; i ++)
		{
			if(i == objects.Length - 1)
			{
				connect_two_positions( objects[i-1].transform.position, objects[i].transform.position + ALL.newVector3(0, 0.15f, 0));
			}
			else
			{
				connect_two_positions( objects[i-1].transform.position, objects[i].transform.position);
			}
		}
	}
							
	/// <summary>
	/// Draws one generic_line sprite from pos1 to pos2 and records it so close_last_GENERIC_LINES
	/// can destroy it. Example: from (0,0) to (1,1) the sprite sits at (0.5,0.5), is rotated 45
	/// degrees and has an x scale of about 1.594.
	/// </summary>
	public void connect_two_positions(Vector3 pos1, Vector3 pos2)
	{
		// With four reels or fewer, no line is drawn at all.
		if (SPIN_STRATEGY_REELS.current_reels_used <= 4)
		{
			return;
		}
		
		// The sprite is centred on the midpoint and moved 0.25 toward the camera on z.
		ALL.pom_obj = (GameObject)Instantiate(generic_line, (pos1 + pos2)/2 + new Vector3(0,0, -0.25F), new Quaternion(0, 0, 0, 0));
                                    
        // Atan2 gives radians; multiplying the whole vector by 180/π is harmless here because x
        // and y are zero, so only z becomes the angle in degrees.
        ALL.pom_obj.transform.eulerAngles = ALL.newVector3(0, 0, Mathf.Atan2(pos2.y - pos1.y, pos2.x - pos1.x)) * 180/3.1415927f;
                                    
        // The length is the distance times 1.127, and the thickness is fixed at 3.
        ALL.pom_obj.transform.localScale = ALL.newVector3(1 * Vector3.Distance(pos1, pos2) * 1.127f, 3, 1);
        
		ALL.pom_obj.GetComponent<SpriteRenderer>().color = line_color;
        
        line_objects.Add(ALL.pom_obj);
	}
	
	public void cancel_repeat()
	{
		CancelInvoke("cycle_last_generic_winlines");
	}
	
	/// <summary>
	/// Does nothing, not even line cleanup, when item_showoff_list is null.
	/// </summary>
	public void close_last_GENERIC_LINES_FULL()
	{
		if(item_showoff_list != null)
		{
			for(int i = 0; i < item_showoff_list.Count; i ++)
			{
				item_showoff_list[i].GetComponent<item_showoff>().enabled = false;
				item_showoff_list[i].GetComponent<item_showoff>().state = 0;
			}
		
			item_showoff_list.Clear();
		
			close_last_GENERIC_LINES();
		}
	}
	
	/// <summary>
	/// Destroys every tracked line and empties the list, so repeated calls are harmless.
	/// </summary>
	public void close_last_GENERIC_LINES()
	{
		for(int i = 0; i < line_objects.Count; i ++)
		{
			Destroy(line_objects[i]);
		}
		
		line_objects.Clear();
	}
	
	public static void refresh_money()
	{
		// post_refresh_money_timer is set to 200 before the immediate refresh.
		post_refresh_money_timer = 200;
	
		refresh_money2();
	}
}
