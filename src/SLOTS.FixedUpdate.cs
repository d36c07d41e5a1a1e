/*
 * Advances the slot screen's per-step state from Unity's FixedUpdate, so every counter here is
 * measured in fixed steps unless it reads a Unity clock. It counts down one-shot timers, checks
 * idle, analytics, ad and bonus triggers, starts queued autospins, and opens the spin options on a
 * long press. It also calls tick one or more times per step, with more calls when fast-collect,
 * hyper-spin or fast-mode flags are set. Many branches look up scene objects by name and read
 * their goTo2 or scale_by_state state, where 0 means the panel is closed. State is shared through
 * fields, PlayerPrefs keys and static members on SLOTS, Button and ALL.
 */
using UnityEngine;
using TMPro;
using AndroidVibration;

public partial class SLOTS : MonoBehaviour
{
	void FixedUpdate()
	{

		// The switch is one-shot: setting it for a single step flips the static CHEAT_LUCK once,
		// and the switch is then cleared so the next step does not flip it back.
		if (CHEAT_LUCK_switch == true)
		{
			CHEAT_LUCK_switch = false;
			SLOTS.CHEAT_LUCK = !SLOTS.CHEAT_LUCK;
		}
		// The mirror is copied on every step, so the instance field always shows the current
		// static value even when the switch was not used.
		CHEAT_LUCK_current = CHEAT_LUCK;




        // This fires at most once per 180 real seconds, because the timer is reset here when it
        // fires. It needs no autospin queued and JE_KLUD() to return true; otherwise it is
        // rechecked on each later step.
        if (Time.realtimeSinceStartup - necinnost_hraca_timer > 180 && auto_spin_TODO == 0 && JE_KLUD() == true)
        {
            necinnost_hraca_timer = Time.realtimeSinceStartup;

            Button.NEW_TOTAL_OPEN_INSTALL_GAME1_POPUP(false);
        }





        // Once every 5 real seconds, the ad speed-up counter grows by one while its sum with the
        // click counter stays below the default maximum minus 3. For example, with a maximum of
        // 20, it stops growing once the sum reaches 17.
        if (Time.realtimeSinceStartup - speedup_reklamy_timer > 5)
        {
            speedup_reklamy_timer = Time.realtimeSinceStartup;
            if (SLOTS.time_to_speedup_spawn_reklamy + SLOTS.spin_klik_reklama_counter < spin_klik_reklama_counter_max_default - 3)          SLOTS.time_to_speedup_spawn_reklamy++;
        }





        // While the countdown runs, the loading symbol is shown and rotated on each step.
        if (adv_loading_symbol_timer > 0)
        {
            adv_loading_symbol_timer--;
            GameObject.Find("adv_loading_symbol").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("adv_loading_symbol").GetComponent<rotateThis>().enabled = true;
            // && binds tighter than ||, so this reads: countdown finished, or (every 30th step and
            // an interstitial is ready). Either case hides the symbol early and zeroes the
            // countdown.
            if (adv_loading_symbol_timer == 0 || timer%30 == 0 && je_inter_reklama_ready(false))
            {
                adv_loading_symbol_timer = 0;
                GameObject.Find("adv_loading_symbol").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("adv_loading_symbol").GetComponent<rotateThis>().enabled = false;
            }
        }




		//v restarte check twist
		ALL.pom_float3 = Time.timeSinceLevelLoad;
		// Each check uses a 10-second window of Time.timeSinceLevelLoad, so several fixed steps
		// can land inside it. The "10min"…"50min" PlayerPrefs flags make sure each event is logged
		// once, and only while SPUSTENIA_APLIKACIE equals 1.
		if (ALL.pom_float3 > 600 && ALL.pom_float3 < 610)
		{
			if (PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE") == 1 && PlayerPrefs.GetInt("10min") == 0)
			{
				PlayerPrefs.SetInt("10min", 1);
				// Logs the money stored in PlayerPrefs at about 600 seconds after level load.
				ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "money_po_10min", "money_po_10min", PlayerPrefs.GetInt("money"));
				
			}
		}
		// Same one-time pattern at 1200 seconds, guarded by the "20min" flag.
		if (ALL.pom_float3 > 1200 && ALL.pom_float3 < 1210)
		{
			if (PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE") == 1 && PlayerPrefs.GetInt("20min") == 0)
			{
				PlayerPrefs.SetInt("20min", 1);
				ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "money_po_20min", "money_po_20min", PlayerPrefs.GetInt("money"));
				
			}
		}
		// Same one-time pattern at 1800 seconds, guarded by the "30min" flag.
		if (ALL.pom_float3 > 1800 && ALL.pom_float3 < 1810)
		{
			if (PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE") == 1 && PlayerPrefs.GetInt("30min") == 0)
			{
				PlayerPrefs.SetInt("30min", 1);
				ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "money_po_30min", "money_po_30min", PlayerPrefs.GetInt("money"));
				
			}
		}
		// Same one-time pattern at 2400 seconds, guarded by the "40min" flag.
		if (ALL.pom_float3 > 2400 && ALL.pom_float3 < 2410)
		{
			if (PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE") == 1 && PlayerPrefs.GetInt("40min") == 0)
			{
				PlayerPrefs.SetInt("40min", 1);
				ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "money_po_40min", "money_po_40min", PlayerPrefs.GetInt("money"));
				
			}
		}
		// Same one-time pattern at 3000 seconds, guarded by the "50min" flag.
		if (ALL.pom_float3 > 3000 && ALL.pom_float3 < 3010)
		{
			if (PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE") == 1 && PlayerPrefs.GetInt("50min") == 0)
			{
				PlayerPrefs.SetInt("50min", 1);
				ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "money_po_50min", "money_po_50min", PlayerPrefs.GetInt("money"));
				
			}
		}



	// Counts down toward zero and stops there; other code reads it to hold the next autospin.
	if (autospin_extra_waiting > 0)
    {
		autospin_extra_waiting--;     
    }
    


        //pomocna premenna_zabrana_vacsej_rychlosti
        if (ACTION_klud_timer > 0)
		ACTION_klud_timer--;

		// Like the ACTION cooldown above, this drops by one per step and stops at zero.
		if (SALE_klud_timer > 0)
		SALE_klud_timer--;







		//ulti ochrany na posty  (postprocesses)
		if (post_refresh_money_timer > 0)
		{
			// The refresh repeats once per step for as many steps as the timer was set to, not
			// just once.
			post_refresh_money_timer--;
			refresh_money2();
		}
		if (post_refresh_experience_timer > 0)
		{
			post_refresh_experience_timer--;
            refresh_experience2();
		}
		if (post_refresh_total_win_timer > 0)
		{
			post_refresh_total_win_timer--;
			refresh_total_win(false);
		}

        // After the hint is spawned, this blocks the two-finger check for 500 steps, so holding
        // two fingers down does not spawn a new hint on every step.
        if (ignore_doubletap>0)
          ignore_doubletap--;

		//napoveda rada
		if (ignore_doubletap == 0)
        if (Input.touchCount >= 2 && GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state == 0)
        {
            // Only fires when the resort screen is closed (state 0). It also sets an 80-step
            // lockout on all buttons.
            ignore_doubletap = 500;
			Instantiate(ALL.SLOTS_LINK.napoveda_use_only_1finger);
			Button.min_time_to_press_any_button_again = 80;
        }








        //second part autospin
        if (auto_spin_TODO > 0 && spinning_in_progress == false) //vypinanie autospinu musyt robysch vsade v kliku endy, v kliknutim na FIRST, v spine na freespiny, som alebo pri current state vypni ho.
        {
			// All of these nested conditions must pass before an autospin starts: the button
			// lockout has expired, the spin button is not showing the resume sprite, no effect
			// text, blur, collectable, giga-win, hint or chest animation is present, and every
			// listed popup and sale window is closed.
			if (Button.min_time_to_press_any_button_again==0)
			if (GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite != Camera.main.GetComponent<SLOTS>().resume_spin_btn)
			if (GameObject.Find("EFEKT_SUPER_TEXT").GetComponent<scale_by_state>().state == 0)
			if (GameObject.Find("blur_black").GetComponent<goTo2>().state == 0)
			if (GameObject.FindGameObjectWithTag("minigame") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__CIRCUS2") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__DANCER2") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__DANCER3") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__INDIADANCER") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__KING") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__PIRATECAPTAIN") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__SURFER") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__TRIBELEADER") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__UNDERWATER3") == null || GameObject.Find("MEGALINIA_EVENT____BONUS_GAME__AMERICA") == null)
			if (GameObject.FindGameObjectWithTag("collectable") == null && GameObject.FindGameObjectWithTag("giga win") == null && GameObject.FindGameObjectWithTag("gigawin") == null)
            if (GameObject.FindGameObjectWithTag("minigame") == null || GameObject.FindGameObjectWithTag("minigame") != null && GameObject.FindGameObjectWithTag("minigame").name.Contains("BONUS_GAME") == true)
			if (GameObject.FindGameObjectWithTag("napoveda") == null && GameObject.Find("CHEST_REWARDING_ANIMATION") == null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen2").GetComponent<scale_by_state>().state == 0 && GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 0 && GameObject.Find("levelup_progress").GetComponent<scale_by_state>().state == 0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("quests_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state == 0 && GameObject.Find("level_up").GetComponent<goTo2>().state == 0 && GameObject.Find("boost_screen").GetComponent<goTo2>().state == 0 && GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state == 0 && GameObject.Find("SALE_200").GetComponent<scale_by_state>().state == 0 && GameObject.Find("SALE_300").GetComponent<scale_by_state>().state == 0 && GameObject.Find("SALE_400").GetComponent<scale_by_state>().state == 0 && GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state == 0 && GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state == 0 && GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state == 0 && GameObject.Find("fake_loading").GetComponent<goTo2>().state == 0)
			if (GameObject.Find("txt_experience").GetComponent<TextMesh>().text.Contains("100") == false || GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == true)
            {
                //autospin
                Button.total_start_spin();

			}

        }
















		//first
			if (SystemZaznamenaniaKliknutia2.klik_down) //pripada mi, ale nie je mi to jasne preco som ked musim klikat na button
			{
				// The ray is cast from the mouse position even on touch devices. The 1000000 range
				// reaches any collider in front of the camera.
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				Physics.Raycast(ray, out hit, 1000000);
				// spin_klik_timer counts the consecutive steps during which the press stays on a
				// Button whose akciaPoKliknuti is "start spin". Any step on another object, or
				// with no press, resets it to 0.
				if (hit.collider != null && hit.collider.gameObject != null && hit.collider.gameObject.GetComponent<Button>() != null && hit.collider.gameObject.GetComponent<Button>().akciaPoKliknuti == "start spin")
                {
                    spin_klik_timer++;
                }
                else
                {
					spin_klik_timer = 0;
                }
			}
			else
			{
				spin_klik_timer = 0;                
			}


			// After 40 held steps, the spin options panel opens. Its buttons are deactivated, the
			// autospin swipe selector is shown, and the buttons under auto_spin_bg1 are
			// reactivated.
			if (spin_klik_timer >= 40) //this is for catching found fail. mozes lovit 1 fps. takze co 0.7 sek
			{
				spin_klik_timer = 0;
				Button.setAllButtonsInMainHangarActive("spin_options", false);
				GameObject.Find("spin_options").GetComponent<goTo2>().state = 1;
				GameObject.Find("auto_spin_swipe_selected").GetComponent<autospin_swipe>().enabled = true;
				GameObject.Find("auto_spin_swipe_selected").GetComponent<SpriteRenderer>().enabled = true;
				Button.setAllButtonsInMainHangarActive("auto_spin_bg1", true); //sprav buttony vo vnutri active po jednom
			}
 
        //a taktiez pre avtospin
        if (auto_spin_TODO > 0)
            GameObject.Find("auto_spin_txt").GetComponent<TextMesh>().text = auto_spin_TODO + "x";
        //poisttost
        if (Button.min_time_to_press_any_button_again > 0) Button.min_time_to_press_any_button_again--;







		//********************************************************************************************************************
		//special tick - taren pre staty quests items
		Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko++;
		// timer counts fixed steps since this component started. The later modulo checks (30, 50,
		// 60, 2700) are all based on it.
		timer++;		
		// Game ticks only run once the title screen's collider is disabled.
		if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == false)
		{
			tick(true); //musyt byt po timer++ len pre pytelik			
			if (spin_pressed_while_spinning == true)			
			tick(true); //simulacia menej lagu spavajucich quest ikon


            //kedze tick ide rychlejsie nez sa kreiduje quest a ostatne staty, tak urobime zrychlene krediotovanie, aby sa s tym zhodlo
            if (spin_pressed_while_spinning_super_fast_collect >= 2)
            {
                tick(true);
                tick(true);
                tick(true);
                tick(true);
                tick(true);
                tick(true);
                tick(true);
                tick(true);
                if (spin_pressed_while_spinning_super_fast_collect >= 3)
                {
                    tick(true);
                    tick(true);
                    tick(true);
                    tick(true);
                    tick(true);
                    tick(true);
                    tick(true);
                    tick(true);
                    if (spin_pressed_while_spinning_super_fast_collect >= 5)
                    {
                        tick(true);
                        tick(true);
                        tick(true);
                        tick(true);
                        tick(true);
                        tick(true);
                        tick(true);
                        tick(true);
                        if (spin_pressed_while_spinning_super_fast_collect >= 7)
                        {
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                            tick(true);
                        }
                    }
                }
            }

			// While hyper spins remain in PlayerPrefs, the three spin-pressed flags are set on the
			// main camera's SLOTS component and at least one more tick runs.
			if (PlayerPrefs.GetInt("HYPER SPINS COUNTER") > 0)
			{
				Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning3 = true;
				Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning2 = true;
				Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning = true;
				tick(true); //simulacia menej lagu spavajucich quest ikon
				if (spin_pressed_while_spinning == false)			
				tick(true); //simulacia menej lagu spavajucich quest ikon
			}

			// Fast mode adds one more tick per step on top of the others.
			if (fast_mode)
				tick(true); //fast mode: rychlejsie tocenie
		}
		//********************************************************************************************************************



		if (adv_req_limit > 0)
			adv_req_limit--;

		// An interstitial load is requested every 50th step only if none is ready. After a
		// request, adv_req_limit blocks further requests for 500 steps.
		if (timer % 50 == 0 && adv_req_limit == 0)
		if (admob.Admob.Instance().isInterstitialReady() == false)
        {
            Priprav_inter_reklamu();
			adv_req_limit = 500;
        }



		//update jackpot
		if (jackpot_1_enabled == true ||
		    jackpot_2_enabled == true ||
		    jackpot_3_enabled == true ||
		    jackpot_4_enabled == true ||
		    jackpot_5_enabled == true)
		{





			// As with money and experience, the jackpot refresh repeats for as many steps as the
			// timer holds, but only while at least one jackpot is enabled.
			if (post_refresh_jackpot_timer > 0)
			{
				post_refresh_jackpot_timer--;
				refresh_jackpot2();
			}




			// old_time holds the last whole second of Time.time, so the jackpot grows once per
			// game second and not on every step.
			if ((int) Time.time != old_time)
			{
				old_time = (int) Time.time;




				// Random.Range on ints excludes the upper bound, so the roll is 0–99. Its buckets
				// are 0–80, 81–85, 86–90, 91–95 and 96–99, and each higher bucket adds a larger
				// random step. For example, a roll of 83 adds 100–149.
				ALL.pom_int3 = Random.Range(0, 100); //0 az 99
				if (ALL.pom_int3 <= 80)
				{
					ALL.pom_int4 = PlayerPrefs.GetInt("secs_spend_in_game");
					PlayerPrefs.SetInt("secs_spend_in_game", ALL.pom_int4 + Random.Range(50, 100));
					// The old and new PlayerPrefs values are passed together so refresh_jackpot
					// can tell the previous amount from the grown one.
					refresh_jackpot(ALL.pom_int4, PlayerPrefs.GetInt("secs_spend_in_game"));
				}
				else if (ALL.pom_int3 <= 85)
				{
					ALL.pom_int4 = PlayerPrefs.GetInt("secs_spend_in_game");
					PlayerPrefs.SetInt("secs_spend_in_game", ALL.pom_int4 + Random.Range(100, 150));
					refresh_jackpot(ALL.pom_int4, PlayerPrefs.GetInt("secs_spend_in_game"));
				}
				else if (ALL.pom_int3 <= 90)
				{
					ALL.pom_int4 = PlayerPrefs.GetInt("secs_spend_in_game");
					PlayerPrefs.SetInt("secs_spend_in_game", ALL.pom_int4 + Random.Range(150, 200));
					refresh_jackpot(ALL.pom_int4, PlayerPrefs.GetInt("secs_spend_in_game"));
				}
				else if (ALL.pom_int3 <= 95)
				{
					ALL.pom_int4 = PlayerPrefs.GetInt("secs_spend_in_game");
					PlayerPrefs.SetInt("secs_spend_in_game", ALL.pom_int4 + Random.Range(200, 250));
					refresh_jackpot(ALL.pom_int4, PlayerPrefs.GetInt("secs_spend_in_game"));
				}
				else if (ALL.pom_int3 <= 100)
				{
					// Because the roll never exceeds 99, this last bucket catches exactly the
					// rolls 96–99.
					ALL.pom_int4 = PlayerPrefs.GetInt("secs_spend_in_game");
					PlayerPrefs.SetInt("secs_spend_in_game", ALL.pom_int4 + Random.Range(250, 300));
					refresh_jackpot(ALL.pom_int4, PlayerPrefs.GetInt("secs_spend_in_game"));
				}
			}
		}


		
		//zobrazenie reklamy navyse
		if (timer > 3000)
			if (timer % 2700 == 0)
		{
				ALL.pom_int6 = PlayerPrefs.GetInt("spin_counter");
				ALL.pom_int7 = PlayerPrefs.GetInt("INGAME_ADV_CLICKED_AT_SPIN");
			// The offer needs at least 75 spins since the spin count stored when it last fired. It
			// also needs no minigame open and a level setup that is neither a bonus nor an action
			// level.
			if (ALL.pom_int6 - ALL.pom_int7 >= 75)
			if (GameObject.FindGameObjectWithTag("minigame") == null)
			if (Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") == false)
			if (Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL") == false)
			{
					// The current spin count is stored first, so the 75-spin gap is measured again
					// from this point.
					PlayerPrefs.SetInt("INGAME_ADV_CLICKED_AT_SPIN", PlayerPrefs.GetInt("spin_counter"));
					// Starts a 20-count countdown on the forced bonus ad button, triggers a
					// particle effect and sets the player chests button state to 0.
					GameObject.Find("button_forced_bonus_adv").GetComponent<forced_bonus_adv_textovy_odpocet>().Odpocitaj(20);
			ALL.FX_MANAGER_LINK.particle_efekt26 = true;
			GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
			}
		}
		
		


		//ukazovatele
		if (exit_countdown > 0)
		{
			exit_countdown--;
			// The exit window closes and the blur turns off only on the step where the countdown
			// reaches zero.
			if (exit_countdown == 0)
			{
				ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
				GameObject.Find("exit_okno").GetComponent<scale_by_state>().state = 0;
			}
		}






		
		// Each vibration flag is a one-shot request. It is cleared on the step it is seen, and the
		// device vibrates only when the "vibration" pref is 0. The three flags pass 25, 50 and 75
		// to Vibrate.
		if (tick_vibration == true)//leitmotiv koniec
		{
			tick_vibration = false;
			if (PlayerPrefs.GetInt("vibration") == 0)
			VibrationManager.Vibrate(25);
		}
		
		if (tick_vibration2 == true)
		{
			tick_vibration2 = false;
			if (PlayerPrefs.GetInt("vibration") == 0)
			VibrationManager.Vibrate(50);
		}
		
		if (tick_vibration3 == true)
		{
			tick_vibration3 = false;
			if (PlayerPrefs.GetInt("vibration") == 0)
			VibrationManager.Vibrate(75);
		}
		

		
		
				
			//cas pre level up popup a zmen txt a level
				//cas pre bonusy na dole
		if (timer % 60 == 0)
		if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == false)
		{
			// The level-up check runs every 60th step, only while STATISTIKA is disabled and the
			// level_up window is closed (state 0). It compares spin_counter to a per-level key;
			// for example, level 4 reads "levelup_req_spins_4".
			if (GameObject.Find("level_up").GetComponent<goTo2>().state == 0)

			if (PlayerPrefs.GetInt("spin_counter") >= PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")))
			{
				// Autospin is paused as soon as the requirement is met, even if the popup cannot
				// open yet because JE_KLUD() is false. The check then repeats on the next 60-step
				// boundary.
				Button.stop_autospin_if_active_PAUSE();

				if (JE_KLUD() == true)
				{
					Camera.main.GetComponent<SOUND_MANAGER>().zvuk_missia_win = true;
				ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                    GameObject levelup_jackpot = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_jackpot_prefab, new Vector3(0f, 0f, -0.5f), new Quaternion());
                    // The parent is set before localPosition, so the offset (0, -4.25, -0.5) is
                    // measured relative to the level_up window.
                    levelup_jackpot.transform.parent = GameObject.Find("level_up").transform; //MEGA NEESENTIAL
                    levelup_jackpot.transform.localPosition = new Vector3(0f, -4.25f, -0.5f);

                    GameObject.Find("level_up").GetComponent<goTo2>().state = 1;
				ALL.FX_MANAGER_LINK.particle_efekt45 = true;
                    // The popup text shows level + 2, while the header level text shows level + 1.
                    // For example, a stored level of 4 displays 6 in the popup and 5 in the
                    // header.
                    GameObject.Find("level_up").transform.Find("txt1").GetComponent<TextMesh>().text = ""+(2 + PlayerPrefs.GetInt("level")); //uputavajuci popis
					GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" +(1 + PlayerPrefs.GetInt("level")); //text level v harhange
					Button.min_time_to_press_any_button_again = 60; //obmedzenie v play
				}

			}
			if (GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1)
			{
				// While the bonus screen is open, the three countdown texts refresh every 60th
				// step from their DateTime_CHECKER components.
				GameObject.Find("txt_dr").GetComponent<TextMesh>().text = GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
				GameObject.Find("txt_dl").GetComponent<TextMesh>().text = GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
				GameObject.Find("txt_h").GetComponent<TextMesh>().text = GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
				// "Ready" texts turn dark green, (0, 0.5, 0, 1). Other texts use yellow plus red
				// plus two blacks divided by 4, which gives a dark orange of about (0.5, 0.23,
				// 0.004, 1), with alpha staying at 1.
				if (GameObject.Find("txt_dr").GetComponent<TextMesh>().text == "Ready")
					GameObject.Find("txt_dr").GetComponent<TextMesh>().color = (Color.green + Color.black) / 2;
				else
					GameObject.Find("txt_dr").GetComponent<TextMesh>().color = (Color.yellow + Color.red + Color.black * 2) / 4;
				if (GameObject.Find("txt_dl").GetComponent<TextMesh>().text == "Ready")
					GameObject.Find("txt_dl").GetComponent<TextMesh>().color = (Color.green + Color.black) / 2;
				else
					GameObject.Find("txt_dl").GetComponent<TextMesh>().color = (Color.yellow + Color.red + Color.black * 2) / 4;
				if (GameObject.Find("txt_h").GetComponent<TextMesh>().text == "Ready")
					GameObject.Find("txt_h").GetComponent<TextMesh>().color = (Color.green + Color.black) / 2;
				else
					GameObject.Find("txt_h").GetComponent<TextMesh>().color = (Color.yellow + Color.red + Color.black * 2) / 4;
			}
		}


	}
}
