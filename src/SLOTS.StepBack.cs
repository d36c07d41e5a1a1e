/*
 * Handles a single "back" press by acting on the first screen state that matches, in a fixed
 * priority order. It first sets a press cooldown and the music track. It then stops early for help
 * objects, tap-game claims, loading and giga wins. With little money outside the game screen, it
 * either spends the resurrect offer or raises the +500 offer. The resort and bet loaders are
 * always reset; then an else-if chain picks one panel to close, open or finish, mostly by writing
 * 0 or 1 into goTo2 or scale_by_state state fields. Paths that do not return early end with a
 * popup sound and stopping autospin.
 */
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour
{
    public static void STEP_BACK(bool include_game_exit = false)
    {
        // Set first so every path, including the early returns below, leaves a 10 cooldown unless
        // a branch later raises it to 30 (tap games) or sets 5 (levelup progress).
        Button.min_time_to_press_any_button_again = 10;
        // Default track for whatever screen remains; only the minigame branch switches to track 2.
        Soundtrack.play_music(1);
        // While any object tagged "napoveda" exists, back does nothing further, not even the
        // closing sound.
        if (GameObject.FindGameObjectWithTag("napoveda") != null) return;
        if (GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME") != null)
            {
                // Object.Destroy only removes the object at the end of the frame, so the Find
                // checks just below still see the Inferno tap game and take the early-return
                // branch.
                UnityEngine.Object.Destroy(GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME"));
            }

            // If any claim effect or tap-game object is present, only the first
            // "collectable"-tagged object is removed and the longer 30 cooldown is set, skipping
            // all screen handling below.
            if (GameObject.Find("FX_X_TAP_EXP_CLAIM") != null || GameObject.Find("FX_X_TAP_MONEY_CLAIM") != null ||
                GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME") != null ||
                GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME") != null ||
                GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME") != null ||
                GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME") != null ||
                GameObject.Find("MEGALINIA_EVENT_QUEEN_TAP_GAME") != null ||
                GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME") != null)
            {
                Destroy(GameObject.FindGameObjectWithTag("collectable"));
                Button.min_time_to_press_any_button_again = 30;
                return;
            }
            
        // Blocks back while fake_loading's goTo2 state is 1, or while a giga-win object exists
        // without a Poseidon manager; with a Poseidon manager present, the giga win does not
        // block, so its end_game branch can run.
        if (GameObject.Find("fake_loading").GetComponent<goTo2>().state == 1 ||
            (GameObject.FindGameObjectWithTag("giga win") != null && FindObjectOfType<ML_POSEIDON_MANAGER>() == null))
            return; // nic
        
        
        // g1) No money && !game_screen
        // free credit animation
        if (PlayerPrefs.GetInt("money") < 10 && !GameObject.Find("game_screen").GetComponent<BoxCollider>().enabled)
        {
            // if angel ress is activated
            if (GameObject.Find("angel_ress").GetComponent<DateTime_CHECKER>().ready_to_action)
            {
                // countdown_next(1) on the resurrect checker is called before the recursion below,
                // so the nested calls see the offer already scheduled.
                GameObject.Find("angel_ress").GetComponent<DateTime_CHECKER>().countdown_next(1); // resurect is taken, schedule next
                // Three nested passes through this whole method, each acting on whichever branch
                // matches at that moment, clear stacked screens before the resurrect prefab is
                // spawned on top.
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Instantiate(ALL.SLOTS_LINK.angel_ressurect);
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA RESSURECT SPAWNED",
                    "GA RESSURECT SPAWNED", 1);
                // After spawning, returns so neither the +500 offer nor the else-if chain runs in
                // this call.
                ALL.SLOTS_LINK.GA_ressurect_stay();
                return;
            }

            // zapnout vypnout blur
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
            // Blur is switched on and off through two flags on the shared blur link; both are set
            // here so the off request cannot win over the on request.
            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
            // zapnout nabidku na +500
            GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state =
                1;
            // Shown without accelerated hiding; the ACTION_500 close branch further down sets
            // hide_faster_and_faster back to true.
            GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = false;

            // Flag read by the effects manager; execution continues into the reset steps and the
            // else-if chain below.
            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
        }
        
        // skrez vsechny potencialni obrazovky
        
        GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state = 0; // schovej boost v resort manual editace
        
        // These loaders are reset on every back press that gets this far, regardless of which
        // branch of the chain runs next.
        GameObject.Find("BET_LOADER").GetComponent<goTo2>().state = 0; // schovej spusteni editace jistky bet draggovanim
        // Disabling bet_swipe stops the drag-to-change-bet handling even if the loader's state
        // change alone would not.
        GameObject.Find("BET_LOADER").GetComponent<bet_swipe>().enabled = false; // kdyby zustala ZAP
        if (GameObject.FindGameObjectWithTag("minigame") != null)
        {
            {
                // The minigame branch always returns, so this track replaces the one set at the
                // top.
                Soundtrack.play_music(2);
                // minigameDummy, pokud se nechalo kliknout na minigame pro uvolneni penez a z minigame se odchazi
                // vrati se minigame price
                if (Button.lastAkciaPoKliknuti2.Contains("minigame risk choose") && PlayerPrefs.GetInt("money") > 0 && GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite != ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
                {
                    // Refunds the risked stake only when the last click was the risk choice, money
                    // is positive and the enter button does not show the wheel icon; for example
                    // money 500 and MINIGAME_CURRENT_RISK_LEVEL 100 become 600.
                    PlayerPrefs.SetInt("money", (PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL"))); // vrati se sazka
                }
                // Runs before the minigame object is removed, so the displayed balance includes
                // any refund.
                refresh_money(); // aktualizace penez ( pricetu za minigame ) 
                // DestroyImmediate removes the minigame at once instead of at the end of the
                // frame.
                DestroyImmediate(GameObject.FindGameObjectWithTag("minigame"));
                
                // If bonus game 2 was running under the minigame, it is ended too, and the
                // required next button is cleared so no forced press remains pending.
                if (GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state == 1)
                {
                    GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().ukonci3();
                    GameObject.Find("button_bonus_game").GetComponent<goTo2>().state = 0;
                    GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 0;
                    Button.next_required_press_button = string.Empty;
                }
                // Returns before the closing sound and the autospin stop at the end.
                return;
            }
        }
        else if (GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 1)
        {
            // Closing the rate window also closes the options screen beneath it.
            ALL.BUTTON_LINK.delayed_rate_game_up();
            // countdown_next(1) is called on the rate window's own checker, so the prompt is
            // rescheduled rather than dismissed for good.
            GameObject.Find("rate_game_window").GetComponent<DateTime_CHECKER>().countdown_next(1); // zustane schovana, zkusit ji dat za 1hodinu
            
            // zavrit options
            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
            // move_away_when_too_small lets the shrinking panel leave the view once it is small;
            // the same pair of writes closes the other scale_by_state panels below.
            GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
        }
        else if (GameObject.Find("levelup_progress").GetComponent<scale_by_state>().state == 1)
        {
            // Leaving the levelup progress view always grants the chest; there is no way to skip
            // it by pressing back.
            SPAWN_REWARDING_CHEST(1); // prizemit 10% odmenu za postup levelu
            
            // Clearing the queue first makes the chest message appear at once instead of after
            // pending texts.
            FX_MANAGER.text_clean_queue();
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("LEVELUP CHEST FOR YOU", null, 1);
            
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
            // vypni levelup_progress
            for (var i = 0; i < SLOTS.levelup_progress_items.Count; i++)
            {
                // Every spawned progress item is destroyed before the panel's state is set to 0.
                Destroy(SLOTS.levelup_progress_items[i]);
            }
            GameObject.Find("levelup_progress").GetComponent<scale_by_state>().state = 0;
            
            Button.min_time_to_press_any_button_again = 5; // delay 5 sekund mezi klikanim kvuli reward minigame na +x xp
        }
        else if (FindObjectOfType<ML_POSEIDON_MANAGER>() != null && GameObject.FindGameObjectWithTag("minigame") == null)
        {
            // Reached only when no minigame-tagged object exists, so an open minigame is always
            // closed first by the branch above.
            FindObjectOfType<ML_POSEIDON_MANAGER>().end_game();
        }
        else if (GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 1)
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
            // Same two-step close as for the rate window, with blur turned off.
            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
        }
        else if (GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state == 0)
        {
            // A hidden resort (state 0) is turned on here, together with both NM menus and a
            // different set of main-menu effects (1 to 3 off, 4 and falling stars on).
            GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state = 1; // tohle objevi resort
            GameObject.Find("NM_1").GetComponent<scale_by_state>().state = 1;
            GameObject.Find("NM_2").GetComponent<scale_by_state>().state = 1;
            ALL.set_all_contained_sprite_FX("NM_1", true);
            ALL.set_all_contained_sprite_FX("NM_2", true);
            GameObject.Find("tittle_screen").transform.Find("DOLNE").GetComponent<goTo2>().state = 0;
            GameObject.Find("FX_Main_menu1").GetComponent<goTo2>().state = 0;
            GameObject.Find("FX_Main_menu2").GetComponent<goTo2>().state = 0;
            GameObject.Find("FX_Main_menu3").GetComponent<goTo2>().state = 0;
            GameObject.Find("FX_Main_menu4").GetComponent<goTo2>().state = 1;
            GameObject.Find("FX_Main_menu5_falling_stars").GetComponent<goTo2>().state = 1;
            // Saved before DESTROY_RESORT_ITEMS so the stored resort reflects the items still
            // placed.
            RESORT_MANAGER.SAVE_RESORT();
            RESORT_MANAGER.DESTROY_RESORT_ITEMS();
            GameObject.Find("resort_minihelp").GetComponent<goTo2>().state = 0;
        }
        else if (GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state == 1)
        {
            // ukonci3 ends the bonus game, then both bonus buttons are hidden; unlike the minigame
            // branch, next_required_press_button is left unchanged.
            GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().ukonci3();
            GameObject.Find("button_bonus_game").GetComponent<goTo2>().state = 0;
            GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 0;
        }
        // 17) install tucnak
        else if (GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state == 1 ||
                 GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state == 1)
        {
            // Either install offer being shown is handled by the same not-now handler.
            Button.instal_other_slots_not_now();
        }
        // else if jsi v gamescreenu, vyjdi z gamescreenu ( pokud nejsi na bonusovce, nebo najakokoli animaci pri in_bonus, jen v top levelu
        else if (GameObject.Find("game_screen").GetComponent<BoxCollider>().enabled)
        {
            // opravdovy step back z game screen, pokracuj
            // tohle okamzite vypne BONUS GAME 2 kdyz se vyskoci do hlavniho menu v 0
            GameObject.Find("SALE_MIDDLE_popup_showing_interval")
                .GetComponent<DateTime_CHECKER>().ready_to_action = true;
            // Both bonus buttons are hidden before leaving the game screen, even if the internet
            // check below returns early.
            GameObject.Find("button_bonus_game").GetComponent<goTo2>().state = 0;
            GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 0;
            // else pokud nemas internet, open internet window
            if (Button.OPEN_INTERNET_WINDOW_if_no_internet()) return;

            // A setup string without "ACTION_LEVEL" returns to the campaign or modes subwindow;
            // one with it goes straight to the main menu.
            if (!Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
            {
                // neprepinej mezi kampani a game, kdyz byl neaktivni action level ( pusto ze hra )
                GameObject.Find("subwindow").GetComponent<goTo2>().state = 1; // tohle objevi campaign/modes obrazovku
                GameObject.Find("SCREEN_WORLDS").GetComponent<goTo2>().state =
                    0; // tohle schova minihyru scrollovani mezi sloty
            }
            else // tohle okamzite odejde do hlavniho menu 
            {
                // HIDE_ALL_SCREENS is called first, then the NM sprite effects are switched on
                // again.
                Button.HIDE_ALL_SCREENS(); // volane v game_screenu
                ALL.set_all_contained_sprite_FX("NM_1", true);
                ALL.set_all_contained_sprite_FX("NM_2", true);
            }

            // tady znepruhledni top buttony
            Button.top_right_button_return_back_from_game_to_main_menu();
            
        }
        // 1) slotscreen_cas 
        else if (GameObject.Find("subwindow").GetComponent<goTo2>().state == 1 && // pokud koukas na modes, nebo campaign
                 // mechanika campaingu
                 (GameObject.Find("SCREEN_CAMPAIGN").GetComponent<goTo2>().state == 1 ||
                  GameObject.Find("SCREEN_MODES").GetComponent<goTo2>().state == 1 ||
                  GameObject.Find("SCREEN_CHESTS").GetComponent<goTo2>().state == 1))
        {
            // schovej campaign a modes === back do menu - verze jak vypada hlavni menu
            GameObject.Find("SCREEN_CAMPAIGN").GetComponent<goTo2>().state = 0; // schovej campaign area
            
                // Restores the main-menu look: both NM menus scaled in and their sprite effects
                // switched on.
                GameObject.Find("NM_1").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("NM_2").GetComponent<scale_by_state>().state = 1;
                ALL.set_all_contained_sprite_FX("NM_1", true);
                ALL.set_all_contained_sprite_FX("NM_2", true);
                
             // The subwindow holds campaign, modes and chests, so hiding it closes all three at
             // once.
             GameObject.Find("subwindow").GetComponent<goTo2>().state = 0; // tahle schovava mode i campaign
             Button.HIDE_ALL_SCREENS();
        }
        else if (GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 1)
        {
            // Paytable closes with the same state and move-away pair used by the other
            // scale_by_state panels.
            GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
        }
        else if (GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 1)
        {
            GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("purchase_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;

            // Besides hiding the panel, BRUTAL_CLOSE_PURCHASE is also called for the purchase
            // flow.
            Button.BRUTAL_CLOSE_PURCHASE(); // pro skinALL a panaALL
        }
        else if (GameObject.Find("purchase_screen2").GetComponent<scale_by_state>().state == 1)
        {
            // Same handling as purchase_screen, for the second purchase panel.
            GameObject.Find("purchase_screen2").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("purchase_screen2").GetComponent<scale_by_state>().move_away_when_too_small = true;

            Button.BRUTAL_CLOSE_PURCHASE(); // pro skinALL a panaALL
        }
        // 17) install tucnak - na pozadi bezi
        else if (GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state == 1)
        {
            // Hides the offer directly and returns before the closing sound and autospin stop.
            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>()
                .move_away_when_too_small = true;
            return;
        }
        // 17) install tucnak - na pozadi bezi
        else if (GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state == 1)
        {
            // Same direct hide and early return for the second install offer.
            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>()
                .move_away_when_too_small = true;
            return;
        }
        else if (GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1)
        {
            // Daily bonus panel closes with the usual state and move-away pair.
            GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("bonus_screen").GetComponent<scale_by_state>()
                .move_away_when_too_small = true; // funkce daily bonus
        }
        else if (GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1)
        {
            GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("bonus_screen").GetComponent<scale_by_state>()
                .move_away_when_too_small = true; // funkce daily bonus
        }

        // 10) akce na quests
        else if (GameObject.Find("quests_screen").GetComponent<scale_by_state>().state == 1)
        {
            // Quest screen closing is left to Button.close_quest_screen.
            Button.close_quest_screen();
        }
        // 16) minigame 
        else if (GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state == 1)
        {
            // The risk selection panel is closed without refunding anything; the refund logic
            // applies only in the minigame branch.
            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().move_away_when_too_small = true;
        }

        // 14) level UP akcni - sipka
        else if (GameObject.Find("level_up").GetComponent<goTo2>().state == 1)
        {
            // Back on the level-up screen completes the level-up through dokonci_levelup instead
            // of discarding it.
            ALL.BUTTON_LINK.dokonci_levelup();
        }
        // 15) BOOST akcni - sipka
        else if (GameObject.Find("boost_screen").GetComponent<goTo2>().state == 1)
        {
            // Boost window closing is left to close_boost_window.
            ALL.BUTTON_LINK.close_boost_window();
        }

        // 2) daily bonus - sipka - varianta pro old schemu
        else if (GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state == 1)
        {
            // Only the window's state is set to 0; no countdown is scheduled.
            GameObject.Find("daily_bonus_window")
                .GetComponent<goTo2>().state = 0; // jen schovej klasicke menu ( bonus action bypassne tohle
        }
        // 18) SALE_200 akcni - sipka
        else if (GameObject.Find("SALE_200").GetComponent<scale_by_state>().state == 1)
        {
            // Every offer branch from here through ACTION_LEVELUP follows one pattern: reschedule
            // the offer with countdown_next(1), hide it, and enable accelerated hiding.
            GameObject.Find("SALE_200").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        // 18) SALE_300 akcni - sipka
        else if (GameObject.Find("SALE_300").GetComponent<scale_by_state>().state == 1)
        {
            // Same reschedule-and-hide pattern for SALE_300.
            GameObject.Find("SALE_300").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        // 18) SALE_400 akcni - sipka
        else if (GameObject.Find("SALE_400").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for SALE_400.
            GameObject.Find("SALE_400").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        // 18) SALE_1000 akcni - sipka
        else if (GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for SALE_1000.
            GameObject.Find("SALE_1000").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) 500 mincovna akcni - sipka
        else if (GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state == 1)
        {
            // Closes the +500 offer that the low-money block above may have opened.
            GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) XP Boost akcni - sipka
        else if (GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the XP boost offer.
            GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) 2x Luck Boost akcni - sipka
        else if (GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the luck boost offer.
            GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) 2x money Boost akcni - sipka
        else if (GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the wins boost offer.
            GameObject.Find("ACTION_2X_WINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) ACTION_UNLOCK_NEW_WORLD akcni - sipka
        else if (GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the new-world unlock offer.
            GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) HYPER_SPINS akcni - sipka
        else if (GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the hyper spins offer.
            GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) ACTION_UNLOCK_MINIGAME akcni - sipka
        else if (GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the minigame unlock offer.
            GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }

        // 5) FREE_SPINS akcni - sipka
        else if (GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the free spins offer.
            GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        // 1) LEVELUP action - sipka - v game_screenu 
        else if (GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state == 1)
        {
            // Same pattern for the levelup offer.
            GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        else if (GameObject.Find("CHEST_REWARDING_ANIMATION") != null)
        {
            // Back collects the chest through whichever collect button is enabled, checking
            // button_collect first.
            if (GameObject.Find("button_collect").GetComponent<Button>().enabled == true)
            {
                GameObject.Find("button_collect").GetComponent<Button>().collect_summary_chest();    
            }
            else if (GameObject.Find("button_collect2").GetComponent<Button>().enabled == true)
            {
                // The button is disabled before collecting, so a further back press cannot trigger
                // this collection again.
                GameObject.Find("button_collect2").GetComponent<Button>().enabled = false;
                GameObject.Find("button_collect2").GetComponent<Button>().reward_chest_autopen_collect0();
            }
        }
        // POSEIDON game
        else if (GameObject.Find("MEGALINIA_EVENT_POSEIDON_GAME") != null)
        {
            // Reached only when the Poseidon game object exists and no earlier branch matched.
            FindObjectOfType<ML_POSEIDON_MANAGER>().end_game();
        }
        else if (include_game_exit == true)
        {
            // Only while exit_countdown is 0 is the exit window shown, with blur on.
            if (exit_countdown == 0)
            {
                // The 120 value is only started here; a nonzero value makes the next back press
                // take the else path.
                exit_countdown = 120; // vyprsej po 5s (rate game koncovka, jinak to okno jen preklikne)
                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                // The window is placed at a fixed world position before its state is set to 1.
                GameObject.Find("exit_okno").transform.position = new Vector3(0, 0.35f, 0.72f);
                GameObject.Find("exit_okno").GetComponent<scale_by_state>().state = 1; // ukaz a ovladej je s exit by double back
            }
            else
            {
                // A second back press while the countdown runs only sets it to 1 and does not show
                // the window again.
                exit_countdown = 1;
            }
        }
        
        
        // Reached by every branch that did not return, and also when no branch matched at all.
        SOUND_MANAGER.play_sound("ingame_popup2");
        // Any running autospin is stopped after the back action has been applied.
        Button.stop_autospin_if_active_TOTAL();
    }
}
