/*
 * Turns a click on this object into one of many game actions, chosen by its akciaPoKliknuti
 * string. Each frame, Update checks several things in nested order. A click of the kind this
 * button expects must have happened, and buttons must be enabled or this one's parent must be a
 * TUTORIAL_ object. The press cooldown must be at 0, and any forced or required next press must be
 * satisfied. It then raycasts from the click point and goes on only when the nearest hit is this
 * object. For buttons with onOffClick set, it records the press and runs a large switch that
 * drives screens, PlayerPrefs balances, minigame managers, ads and purchases through static state
 * on SLOTS and ALL.
 */
using UnityEngine;
using System;

public partial class Button : MonoBehaviour {
    /// <summary>
    /// Runs on every enabled Button each frame, so every instance tests the same click against its
    /// own collider. Disabling the component stops this Update, which is how several cases below
    /// lock a card or option. Because every check is nested, a failed condition ends this button's
    /// frame without side effects. The one exception is that next_required_press_button is cleared
    /// before the raycast.
    /// </summary>
    private void Update()
    {
        // && binds tighter than ||, so this means: a plain click when
        // require_press_and_fast_release is false, or, when it is true, a non-zero
        // click_down_and_up_fast from SystemZaznamenaniaKliknutia2. A button that demands a fast
        // release ignores ordinary clicks, and an ordinary button ignores the fast-release vector.
        if (SystemZaznamenaniKliknutia.isCurrentClickClicked() && require_press_and_fast_release == false ||
            require_press_and_fast_release == true && SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero)
        {
            // With ENABLE_ALL_BUTTONS false, the only buttons that still react are those whose
            // direct parent's name contains TUTORIAL_. The parent null test comes first, so a
            // root-level button is simply skipped instead of throwing while buttons are locked.
            if (ENABLE_ALL_BUTTONS == true || (transform.parent != null && transform.parent.name.Contains("TUTORIAL_")))
            {
                // The press goes ahead only while this counter reads exactly 0. Cases below set it
                // to 2, 5, 10, 15, 20, 50, 60 or 100 after acting, and this path stays closed
                // until it is 0 again, which debounces repeated taps. A missing or negative value
                // never passes.
                if (min_time_to_press_any_button_again == 0)
                {
                    // This is the forced-sequence gate. When NEXT_BUTTON_TO_BE_PRESSED is set,
                    // only buttons whose action string contains it get through. Contains is a
                    // substring test, so a value of bet lets both bet and max bet pass, while
                    // lines would be rejected.
                    if (NEXT_BUTTON_TO_BE_PRESSED == string.Empty || akciaPoKliknuti.Contains(NEXT_BUTTON_TO_BE_PRESSED))
                    {
                        // When tlacitkoVypnute is true the click is ignored, even though the
                        // global gates above have already passed.
                        if (tlacitkoVypnute == false)
                        {
                            // This second gate is exact, not a substring test. While
                            // next_required_press_button holds an action, every button with a
                            // different action string returns here, so close napoveda resort2 does
                            // not let any other resort help button through. The resort tutorial
                            // chain below uses it to force one button at a time.
                            if (next_required_press_button != string.Empty && next_required_press_button != akciaPoKliknuti)
                            {
                                // return leaves Update entirely, so nothing else runs for this
                                // button in this frame.
                                return;
                            }

                            // The value is cleared before the raycast. So the button whose action
                            // matches clears it on any qualifying click, even one that lands on
                            // another object. Buttons updated later in the same frame then see it
                            // empty. A case below may set it again to chain the next step.
                            next_required_press_button = string.Empty;

                            // Builds the ray through the recorded click position with this
                            // button's cam field rather than Camera.main, so the hit test uses
                            // whichever camera was assigned to this button.
                            ray = cam.ScreenPointToRay(SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii());
                            // Casts up to 1,000,000 units and writes the nearest hit into the hit
                            // field. The bool result is not used; the collider test below decides
                            // whether anything was hit.
                            Physics.Raycast(ray, out hit, 1000000);

                            // Only the object actually under the click goes on. A miss leaves
                            // hit.collider null, and a hit on another collider fails the identity
                            // check. So a button covered by another collider does not fire, even
                            // though its own Update also ran for this click.
                            if (hit.collider != null && hit.collider.gameObject == gameObject)
                            {
                                // The press animation runs for any hit, even on buttons with
                                // onOffClick false. Visual feedback therefore does not depend on
                                // whether the action switch runs.
                                if (press_animation == true)
                                {
                                    press_animation_go();
                                }

                                // Buttons with onOffClick false only set stlacene_doplna and stop
                                // there: no sound, cooldown, history, analytics or action
                                // dispatch. The whole switch below sits in the else branch.
                                if (onOffClick == false)
                                {
                                    stlacene_doplna = true;
                                }
                                else
                                {
                                    // Flips triggered through setTriggered, passing the negation
                                    // of its current value, before any of the common bookkeeping
                                    // or the action itself.
                                    setTriggered(!triggered);

                                    // disable_vibration only suppresses this GameEngine flag.
                                    // SLOTS.tick_vibration is still set further down for every
                                    // dispatched press.
                                    if (disable_vibration == false)
                                    {
                                        GameEngine.tick_vibration = true;
                                    }

                                    
                                    // Starts the debounce for the next press at 5. Many cases
                                    // below overwrite it with a longer value, and the last
                                    // assignment in the frame wins, so for example a help overlay
                                    // closer ends at 50.
                                    min_time_to_press_any_button_again = 5;
                                    // Resets the time counted since the last button press. The
                                    // no-internet refresh case later sets it to 100 instead.
                                    cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 0;

                                    // The click sound is skipped while reels spin or when
                                    // Disable_klik_sound is set. It comes from the SOUND_MANAGER
                                    // on the main camera, so that camera must carry one.
                                    if(SLOTS.spinning_in_progress == false && Disable_klik_sound == false)
                                        Camera.main.GetComponent<SOUND_MANAGER>().play_button_klik();

                                    // Cleared on every press, so only the start spin case, which
                                    // sets it back to true, leaves it set after the frame.
                                    autospin_swipe.click_originated_on_spin = false;

                                    // Appends the raw action string with no separator, so the
                                    // stored history grows on every press. PlayerPrefs.GetString
                                    // returns an empty string for a missing key, so the first
                                    // press starts from nothing. For example, bet then lines gives
                                    // betlines. The exit and code-entry cases send this string to
                                    // analytics.
                                    PlayerPrefs.SetString("BUTTONS_SEQUENCE", PlayerPrefs.GetString("BUTTONS_SEQUENCE") + akciaPoKliknuti);
                                    // Set for every dispatched press. Cases that refuse to act
                                    // during a spin set it back to false later in the same frame,
                                    // which cancels this press's vibration.
                                    SLOTS.tick_vibration = true;

                                    // Logs one event per press. The category is product name plus
                                    // version, both labels carry the action, and the value is 1.
                                    SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "BUTTON_KLIK " + akciaPoKliknuti, "BUTTON_KLIK " + akciaPoKliknuti, 1);

                                    // Contains with an empty argument is true, so an empty value
                                    // stays empty. A non-empty value that passed the gate above is
                                    // cleared here, which completes the forced step.
                                    if (akciaPoKliknuti.Contains(NEXT_BUTTON_TO_BE_PRESSED))
                                    {
                                        NEXT_BUTTON_TO_BE_PRESSED = string.Empty;
                                    }

                                    // Shifts the two-deep press history. The previous action moves
                                    // to lastAkciaPoKliknuti2 before lastAkciaPoKliknuti takes the
                                    // current one. Swapping these two lines would lose the older
                                    // entry.
                                    lastAkciaPoKliknuti2 = lastAkciaPoKliknuti;
                                    lastAkciaPoKliknuti = akciaPoKliknuti;
                                    // Records the real-time clock at every press as the moment of
                                    // the player's last activity. Real time keeps running when
                                    // Time.timeScale is 0.
                                    SLOTS.necinnost_hraca_timer = Time.realtimeSinceStartup;

                                    // Buttons whose action contains mapka_bg carry a full world
                                    // setup string and enter that world directly, before the
                                    // switch. This is skipped while reels spin.
                                    if (akciaPoKliknuti.Contains("mapka_bg") && SLOTS.spinning_in_progress == false)
                                    {
                                        // The entry sprite is stored before the lock test, so a
                                        // press on a locked tile still updates
                                        // LAST_LEVEL_ENTER_SPRITE.
                                        LAST_LEVEL_ENTER_SPRITE = this.GetComponent<SpriteRenderer>().sprite;
                                        // A visible locked child marks the world as unavailable.
                                        // The first Find guards against a missing child before its
                                        // renderer is read.
                                        if (transform.Find("locked") != null && transform.Find("locked").GetComponent<SpriteRenderer>().enabled == true)
                                        {
                                            // Leaving Update here also skips the switch, so a
                                            // locked tile does nothing beyond the common
                                            // bookkeeping above.
                                            return;
                                        }
                                        // Passes the action string itself as the setup and 0 as
                                        // the world index. The open_world cases build the setup
                                        // string instead.
                                        prepare_world(akciaPoKliknuti, 0);
                                        // Resets the goTo2 state of button_bonus_game after
                                        // entering a world. GameObject.Find only returns active
                                        // objects, so it must be active here.
                                        GameObject.Find("button_bonus_game").GetComponent<goTo2>().state = 0;
                                    }

                                    // Exact string match on the action. An action with no matching
                                    // case has still done the common work above (sound, cooldown,
                                    // history, analytics) and then does nothing more.
                                    switch (akciaPoKliknuti)
                                    {
                                        // Lobby world tiles open_world_0 to open_world_70. The
                                        // number after the second underscore is the world index,
                                        // parsed three times below.
                                        case "open_world_0":
                                        case "open_world_1":
                                        case "open_world_2":
                                        case "open_world_3":
                                        case "open_world_4":
                                        case "open_world_5":
                                        case "open_world_6":
                                        case "open_world_7":
                                        case "open_world_8":
                                        case "open_world_9":
                                        case "open_world_10":
                                        case "open_world_11":
                                        case "open_world_12":
                                        case "open_world_13":
                                        case "open_world_14":
                                        case "open_world_15":
                                        case "open_world_16":
                                        case "open_world_17":
                                        case "open_world_18":
                                        case "open_world_19":
                                        case "open_world_20":
                                        case "open_world_21":
                                        case "open_world_22":
                                        case "open_world_23":
                                        case "open_world_24":
                                        case "open_world_25":
                                        case "open_world_26":
                                        case "open_world_27":
                                        case "open_world_28":
                                        case "open_world_29":
                                        case "open_world_30":
                                        case "open_world_31":
                                        case "open_world_32":
                                        case "open_world_33":
                                        case "open_world_34":
                                        case "open_world_35":
                                        case "open_world_36":
                                        case "open_world_37":
                                        case "open_world_38":
                                        case "open_world_39":
                                        case "open_world_40":
                                        case "open_world_41":
                                        case "open_world_42":
                                        case "open_world_43":
                                        case "open_world_44":
                                        case "open_world_45":
                                        case "open_world_46":
                                        case "open_world_47":
                                        case "open_world_48":
                                        case "open_world_49":
                                        case "open_world_50":
                                        case "open_world_51":
                                        case "open_world_52":
                                        case "open_world_53":
                                        case "open_world_54":
                                        case "open_world_55":
                                        case "open_world_56":
                                        case "open_world_57":
                                        case "open_world_58":
                                        case "open_world_59":
                                        case "open_world_60":
                                        case "open_world_61":
                                        case "open_world_62":
                                        case "open_world_63":
                                        case "open_world_64":
                                        case "open_world_65":
                                        case "open_world_66":
                                        case "open_world_67":
                                        case "open_world_68":
                                        case "open_world_69":
                                        case "open_world_70":
                                            // Allowed while the title screen's collider is enabled
                                            // or whenever reels are idle. Unlike the mapka_bg
                                            // path, this one expects a child named locked with a
                                            // SpriteRenderer on every tile.
                                            if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == true ||
                                                SLOTS.spinning_in_progress == false)
                                            {
                                                // Only tiles whose locked overlay is hidden enter a
                                                // world. Otherwise the press ends with just the
                                                // common work.
                                                if (transform.Find("locked").GetComponent<SpriteRenderer>().enabled == false)
                                                {
                                                    // Here the sprite is recorded only for unlocked
                                                    // tiles, unlike the mapka_bg path above.
                                                    LAST_LEVEL_ENTER_SPRITE = this.GetComponent<SpriteRenderer>().sprite;
                                                    // Builds the setup string from the index. For
                                                    // open_world_12, Split('_') gives open, world and
                                                    // 12. The string becomes
                                                    // mapka_bg=12;sada_symbolov=12;aktivne_bonusy=, then
                                                    // the result of vyber6modov(12 * 89 = 1068), then
                                                    // ;vypnute_bonusy=, and 12 is passed as the world
                                                    // index. Because the multiplier is fixed, the same
                                                    // world always passes the same argument to
                                                    // vyber6modov.
                                                    prepare_world("mapka_bg=" + akciaPoKliknuti.Split('_')[2] + ";"
                                                       + "sada_symbolov=" + int.Parse(akciaPoKliknuti.Split('_')[2]) + ";"
                                                       + "aktivne_bonusy=," + SLOT_WORLDS_MANAGER.vyber6modov(int.Parse(akciaPoKliknuti.Split('_')[2]) * 89) + ";"
                                                       + "vypnute_bonusy=,", int.Parse(akciaPoKliknuti.Split('_')[2]));
                                                }
                                            }
                                            break;
                                        case "return from bonus game to normal game":
                                            // Calls SLOTS.STEP_BACK with no argument. The return
                                            // to menu case passes true.
                                            SLOTS.STEP_BACK();
                                            break;
                                        case "collect summary chest":
                                            // Two layered sounds. The integer Random.Range
                                            // excludes its upper bound, so the cheer clip is
                                            // CHEER_small1, 2 or 3, never 4.
                                            SOUND_MANAGER.play_sound("item_sfx1", 0.85f);
                                            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.75f);
                                            // Plays the chest-opening sound through the shared
                                            // SOUND_MANAGER link, then collect_summary_chest
                                            // handles the collection.
                                            ALL.SOUND_MANAGER_LINK.sound_to_open_chest0();
                                            collect_summary_chest();
                                            break;
                                        case "collect summary chest2":
                                            // Switches to soundtrack 2 and collects through
                                            // reward_chest_autopen_collect0. It then hides this
                                            // button's own sprite; its collider stays enabled.
                                            Soundtrack.play_music(2);
                                            reward_chest_autopen_collect0();
                                            GetComponent<SpriteRenderer>().enabled = false;
                                            break;
                                        case "reroll rewarding chest":                                       
                                            // A reroll needs a ready interstitial ad. With none
                                            // ready, the press does nothing further.
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                // The ad is requested, and the reroll goes on at
                                                // once in the same press without waiting for the ad
                                                // to finish.
                                                SLOTS.Zobraz_inter_reklamu(false);
                                                // Empties the stored rewards in
                                                // chest_reward_in_slot_1 to chest_reward_in_slot_4
                                                // before the chest is respawned, then sets
                                                // chest_next_reroll to 1.
                                                for (int i = 1; i <= 4; i++)
                                                {
                                                    PlayerPrefs.SetString("chest_reward_in_slot_" + i, string.Empty);
                                                }
                                                PlayerPrefs.SetInt("chest_next_reroll", 1);

                                                // DestroyImmediate removes the current chest
                                                // animation at once rather than at the end of the
                                                // frame. The old and new animations therefore never
                                                // exist together. The open-player-chest cases refuse
                                                // to start while an object with this name exists.
                                                DestroyImmediate(GameObject.Find("CHEST_REWARDING_ANIMATION"));
                                                // Respawns the same chest tier that was last
                                                // spawned, taken from
                                                // LAST_SPAWN_REWARDING_CHEST_index.
                                                SLOTS.SPAWN_REWARDING_CHEST(SLOTS.LAST_SPAWN_REWARDING_CHEST_index);
                                            }
                                            break;
                                        // Casino and campaign share one handler. The blur-off flag
                                        // is set before the menu opens.
                                        case "NEW_MENU_CASINO":
                                        case "NEW_MENU_CAMPAIGN":
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            OPEN_CASINO_MENU_TOTAL();
                                            break;
                                        case "NEW_MENU_BONUSES":
                                        // NEW_MENU_BONUSES and NEW_MENU_wheels both open the
                                        // wheels menu, with blur turned off first.
                                        case "NEW_MENU_wheels":
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            OPEN_WHEELS_MENU_TOTAL();
                                            break;
                                        // Campaign sub-tabs 1 to 4 all just clear the screens and
                                        // show SCREEN_ACTIONS through goTo2 state 0.
                                        case "NEW_MENU_CAMPAIGN_1":
                                        case "NEW_MENU_CAMPAIGN_2":
                                        case "NEW_MENU_CAMPAIGN_3":
                                        case "NEW_MENU_CAMPAIGN_4":
                                            // HIDE_ALL_SCREENS runs before the target screen's
                                            // state is set, so the newly shown screen is not
                                            // hidden again by the same call.
                                            HIDE_ALL_SCREENS();
                                            GameObject.Find("SCREEN_ACTIONS").GetComponent<goTo2>().state = 0;
                                            break;
                                        case "NEW_MENU_modes":
                                            HIDE_ALL_SCREENS();

                                            // Sets all five tab backgrounds to color state 1, then
                                            // sets tab 2 to 0. The order matters: resetting after
                                            // highlighting would clear the highlight.
                                            for (int i = 1; i <= 5; i++)
                                            {
                                                GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<color_by_state>().state = 1;
                                            }
                                            // The modes tab highlights bg_2 and the actions tab
                                            // bg_3, both following the same reset-then-set
                                            // pattern.
                                            GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 2).GetComponent<color_by_state>().state = 0;


                                            // Shows SCREEN_MODES with goTo2 state 0, the
                                            // convention the other screens in this switch also
                                            // use.
                                            GameObject.Find("SCREEN_MODES").GetComponent<goTo2>().state = 0;


                                            {
                                                // Mode cards unlock by level, where uroven is the
                                                // stored level plus 1. With level 4, uroven is 5, so
                                                // a card whose req text reads 5 is enabled and one
                                                // reading 8 is dimmed. A missing level key reads 0,
                                                // giving uroven 1.
                                                int uroven = PlayerPrefs.GetInt("level") + 1;
                                                // There are six mode cards, bg_1 to bg_6. Each
                                                // requirement is parsed from the card's req/txt
                                                // TextMesh, so that text must be a plain integer or
                                                // int.Parse throws.
                                                for (int i = 1; i <= 6; i++)
                                                {
                                                    if (uroven >= int.Parse(GameObject.Find("SCREEN_MODES").transform.Find("bg_" + i).transform.Find("req").transform.Find("txt").GetComponent<TextMesh>().text))
                                                    {
                                                        GameObject.Find("SCREEN_MODES").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().color = Color.white;
                                                        // An unlocked card gets a white tint and an enabled
                                                        // Button. The else branch undoes both, so every open
                                                        // recomputes all six cards from the current level.
                                                        GameObject.Find("SCREEN_MODES").transform.Find("bg_" + i).GetComponent<Button>().enabled = true;
                                                    }
                                                    else
                                                    {
                                                        // Locked cards are tinted (black * 7 + white) / 8 =
                                                        // (0.125, 0.125, 0.125, 1). That is a dark grey that
                                                        // stays fully opaque, because both colors have alpha
                                                        // 1. Disabling the Button component stops its
                                                        // Update, so the card ignores taps.
                                                        GameObject.Find("SCREEN_MODES").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().color = (Color.black * 7f + Color.white) / 8f;
                                                        GameObject.Find("SCREEN_MODES").transform.Find("bg_" + i).GetComponent<Button>().enabled = false;
                                                    }
                                                }
                                            }

                                            // Each screen sets its own left scroll limit on
                                            // POSUV_SVETOV: -32 for modes, -19 for actions and
                                            // -256.8 for world collections.
                                            GameObject.Find("POSUV_SVETOV").GetComponent<pos_restraint>().minx = -32f;
                                            break;
                                        case "NEW_MENU_extra":
                                            break;
                                        case "NEW_MENU_actions":
                                            // Switches to the actions tab, highlighting bg_3 with
                                            // the same reset-then-set pattern.
                                            HIDE_ALL_SCREENS();

                                            for (int i = 1; i <= 5; i++)
                                            {
                                                GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<color_by_state>().state = 1;
                                            }
                                            GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 3).GetComponent<color_by_state>().state = 0;


                                            // Shows SCREEN_ACTIONS before its cards are recomputed
                                            // in the block below.
                                            GameObject.Find("SCREEN_ACTIONS").GetComponent<goTo2>().state = 0;
                                            {
                                                ALL.pom_int7 = PlayerPrefs.GetInt("level");
                                                // pom_int8 counts how many action cards are live in
                                                // this pass. It then picks the state of the
                                                // countdown popup.
                                                ALL.pom_int8 = 0;
                                                // Twelve action cards, bg_1 to bg_12, because the
                                                // loop runs while i is below 13.
                                                for (int i = 1; i < 13; i++)
                                                {
                                                    // Looks up, by the card's sprite, an action string
                                                    // for an active resort item through
                                                    // player_has_active_action_resort_by_sprite. An
                                                    // empty result means the card has no action.
                                                    ALL.pom_string2 = ALL.RESORT_MANAGER_LINK.player_has_active_action_resort_by_sprite(GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().sprite);

                                                    // A card is live only when the lookup returned an
                                                    // action and CD_BLUE is ready. While that timer is
                                                    // not ready, every card dims, even those with
                                                    // actions.
                                                    if (ALL.pom_string2 != string.Empty && GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().ready_to_action == true)
                                                    {
                                                        ALL.pom_int8++;
                                                        GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().color = Color.white;
                                                        GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<Button>().enabled = true;
                                                        // Rewrites the card's own akciaPoKliknuti to the
                                                        // returned action. The next tap on this card is then
                                                        // dispatched under that string by this same switch.
                                                        GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<Button>().akciaPoKliknuti = ALL.pom_string2;                                                        
                                                    }
                                                    else
                                                    {
                                                        // Inactive cards are tinted (black * 3 + white) / 4
                                                        // = (0.25, 0.25, 0.25, 1), a lighter grey than
                                                        // locked mode cards, and their Button is disabled.
                                                        GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().color = (Color.black * 3f + Color.white) / 4f;
                                                        GameObject.Find("SCREEN_ACTIONS").transform.Find("bg_" + i).GetComponent<Button>().enabled = false;
                                                    }
                                                }

                                                // The countdown popup gets goTo2 state 1 when at
                                                // least one card is live and 2 when none are. Its
                                                // text is refreshed from CD_BLUE either way.
                                                if(ALL.pom_int8 > 0)
                                                {
                                                    GameObject.Find("menu_countdown").GetComponent<goTo2>().state = 1;
                                                }
                                                else
                                                {
                                                    GameObject.Find("menu_countdown").GetComponent<goTo2>().state = 2;
                                                }

                                                // The countdown text comes from CD_BLUE's
                                                // time_till_next_in_string. Concatenating with an
                                                // empty string guarantees a string value.
                                                GameObject.Find("menu_countdown").transform.Find("txt").GetComponent<TextMesh>().text = "" + GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().time_till_next_in_string();                                           
                                            }
                                            // The actions screen uses a scroll limit of -19, set
                                            // after the cards are filled.
                                            GameObject.Find("POSUV_SVETOV").GetComponent<pos_restraint>().minx = -19;
                                            break;
                                        case "close popup chests":
                                            // The popup closers reset goTo2 state to 0. The three
                                            // with sprite effects also turn those effects off,
                                            // found by the same object name.
                                            GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
                                            ALL.set_all_contained_sprite_FX("button_player_chests", false);
                                            break;
                                        case "close popup offer wheels":
                                            GameObject.Find("menu_offer_wheels").GetComponent<goTo2>().state = 0;
                                            ALL.set_all_contained_sprite_FX("menu_offer_wheels", false);
                                            break;
                                        case "close popup offer chests":
                                            GameObject.Find("menu_offer_chests").GetComponent<goTo2>().state = 0;
                                            ALL.set_all_contained_sprite_FX("menu_offer_chests", false);
                                            break;
                                        case "close countdown":
                                            // The countdown and coin-offer popups have no sprite
                                            // effects to switch off, so only their goTo2 state
                                            // changes.
                                            GameObject.Find("menu_countdown").GetComponent<goTo2>().state = 0;
                                            break;
                                        case "close popup offer coins":
                                            GameObject.Find("menu_offer_coins").GetComponent<goTo2>().state = 0;
                                            break;
                                        case "open menu with chests":
                                            {
                                                // Autospin is stopped before the idle check, so even
                                                // a press refused by JE_KLUD ends autospin.
                                                stop_autospin_if_active_TOTAL();

                                                // The menu is rebuilt only when SLOTS.JE_KLUD()
                                                // returns true. Otherwise the press only stopped
                                                // autospin.
                                                if (SLOTS.JE_KLUD())
                                                {
                                                    // First hides all five tab slots, covering sprite,
                                                    // color script, collider, Button and label, then
                                                    // re-enables only the first three. Reversing the two
                                                    // loops would leave all five hidden.
                                                    for (int i = 1; i <= 5; i++)
                                                    {
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().enabled = false;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<color_by_state>().enabled = false;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<BoxCollider>().enabled = false;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<Button>().enabled = false;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("txt_" + i).GetComponent<MeshRenderer>().enabled = false;
                                                    }

                                                    // Re-enables tabs 1 to 3, which become WHEELS,
                                                    // CHESTS and RESORT below. Tabs 4 and 5 stay off
                                                    // from the loop above.
                                                    for (int i = 1; i <= 3; i++)
                                                    {
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<SpriteRenderer>().enabled = true;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<color_by_state>().enabled = true;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<BoxCollider>().enabled = true;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<Button>().enabled = true;
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("txt_" + i).GetComponent<MeshRenderer>().enabled = true;
                                                    }

                                                    // Relabels the three tabs and then rewires their
                                                    // actions to NEW_MENU_wheels, NEW_MENU_chests and
                                                    // NEW_MENU_resort, which cases of this same switch
                                                    // handle.
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("txt_" + 1).GetComponent<TextMesh>().text = "WHEELS";
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("txt_" + 2).GetComponent<TextMesh>().text = "CHESTS";
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("txt_" + 3).GetComponent<TextMesh>().text = "RESORT";

                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 1).GetComponent<Button>().akciaPoKliknuti = "NEW_MENU_wheels";
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 2).GetComponent<Button>().akciaPoKliknuti = "NEW_MENU_chests";
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 3).GetComponent<Button>().akciaPoKliknuti = "NEW_MENU_resort";

                                                    HIDE_ALL_SCREENS();
                                                    // Same highlight pattern as the other tabs: all five
                                                    // get color state 1, then tab 1, WHEELS, gets 0.
                                                    for (int i = 1; i <= 5; i++)
                                                    {
                                                        GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + i).GetComponent<color_by_state>().state = 1;
                                                    }
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").transform.Find("bg_" + 1).GetComponent<color_by_state>().state = 0;


                                                    // Opens the subwindow with goTo2 state 1 and shows
                                                    // SCREEN_WHEELS with its sprite effects on.
                                                    GameObject.Find("NEW_MENU").transform.Find("subwindow").GetComponent<goTo2>().state = 1;

                                                    GameObject.Find("SCREEN_WHEELS").GetComponent<goTo2>().state = 0;

                                                    ALL.set_all_contained_sprite_FX("SCREEN_WHEELS", true);

                                                    // NM_1 and NM_2 shrink through scale state 0, and
                                                    // their sprite effects are switched off.
                                                    GameObject.Find("NM_1").GetComponent<scale_by_state>().state = 0;
                                                    GameObject.Find("NM_2").GetComponent<scale_by_state>().state = 0;

                                                    ALL.set_all_contained_sprite_FX("NM_1", false);
                                                    ALL.set_all_contained_sprite_FX("NM_2", false);

                                                    // During a spin, the wheels screen stays as set up
                                                    // above and the chests menu is not opened.
                                                    if (!SLOTS.spinning_in_progress)
                                                    {
                                                        // When the game screen's collider is on, the game is
                                                        // left for the main menu first.
                                                        // OPEN_MENU_CHESTS_TOTAL then runs in either case.
                                                        if (GameObject.Find("game_screen").GetComponent<BoxCollider>().enabled)
                                                        {
                                                            top_right_button_return_back_from_game_to_main_menu();
                                                        }

                                                        OPEN_MENU_CHESTS_TOTAL();
                                                    }
                                                }
                                            }
                                            break;
                                        case "NEW_MENU_chests":
                                            // The rewired chest tab opens the chests menu
                                            // directly, with none of the rebuilding above.
                                            OPEN_MENU_CHESTS_TOTAL();
                                            break;
                                        case "NEW_MENU_resort":              
                                            // The rewired resort tab opens the resort menu.
                                            OPEN_RESORT_MENU_TOTAL();
                                            break;
                                        case "resort zoom in":
                                            // Each tap moves zoom_goto_vyska on the first
                                            // resort_zooming found by 5: zoom in adds and zoom out
                                            // subtracts. This case applies no limit of its own.
                                            FindObjectOfType<resort_zooming>().zoom_goto_vyska += 5;
                                            break;
                                        case "resort zoom out":
                                            FindObjectOfType<resort_zooming>().zoom_goto_vyska -= 5;
                                            break;
                                        case "resort_item":
                                            {
                                                // On any tap of an item, its new marker is hidden,
                                                // so the marker shows only until the item is first
                                                // touched.
                                                transform.Find("new").GetComponent<SpriteRenderer>().enabled = false;

                                                // A 15 cooldown applies to both selecting and
                                                // deselecting.
                                                min_time_to_press_any_button_again = 15;

                                                // Tapping the item that is already selected only
                                                // cancels the selection. Tapping another item first
                                                // cancels the old one, then stores this object as
                                                // the selection.
                                                if (last_selected_resort_item == this.gameObject)
                                                {
                                                    cancel_resort_item_selection();

                                                }
                                                else
                                                {
                                                    cancel_resort_item_selection();

                                                    // Turns off use_for_whole_resort on the SR_ziara 1
                                                    // scroller while an item is selected.
                                                    GameObject.Find("SCREEN_RESORT").transform.Find("bg").transform.Find("SR_ziara 1").GetComponent<posuv_screenov>().use_for_whole_resort = false;

                                                    last_selected_resort_item = this.gameObject;
                                                    // Shows the item's name followed by its DODATOK text
                                                    // in the faded middle banner.
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_FADED(RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item) + RESORT_MANAGER.zisti_nazov_resort_itemu_DODATOK(last_selected_resort_item));

                                                    if (last_selected_resort_item != null)
                                                    {
                                                        // last_selected_resort_item was just assigned this
                                                        // object, so the check passes. The gold effect then
                                                        // marks the selected item.
                                                        last_selected_resort_item.GetComponent<_2dxFX_GoldFX>().enabled = true;
                                                    }


                                                    // Branches on zisti_stav_resort_itemu. A true result
                                                    // shows the RB_buy buttons. A false result shows
                                                    // RB_sell and may open the action popup.
                                                    if (RESORT_MANAGER.zisti_stav_resort_itemu(last_selected_resort_item) == true)
                                                    {
                                                        setAllButtonsInMainHangarActive("RB_buy", true);
                                                    }
                                                    else
                                                    {
                                                        setAllButtonsInMainHangarActive("RB_sell", true);

                                                        // ACTION POPUP
                                                        if (ALL.RESORT_MANAGER_LINK.resort_objekty_WITH_ACTION.Contains(GetComponent<SpriteRenderer>().sprite))
                                                        {
                                                            // Only items whose sprite is listed in
                                                            // resort_objekty_WITH_ACTION get the countdown check
                                                            // below.
                                                            ALL.pom_bool = false;

                                                            // The bg child's sprite name picks the timer. The
                                                            // first match in the order _5, _1, _0, _2 selects
                                                            // CD_YELLOW, CD_BLUE, CD_GREEN or CD_PURPLE, so a
                                                            // name holding both _1 and _2 uses CD_BLUE. A name
                                                            // matching none leaves pom_string3 at the value it
                                                            // already held.
                                                            if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite != null)
                                                            {
                                                                if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_5"))
                                                                {
                                                                    ALL.pom_string3 = GameObject.Find("CD_YELLOW").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                                                                }
                                                                else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_1"))
                                                                {
                                                                    ALL.pom_string3 = GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                                                                }
                                                                else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_0"))
                                                                {
                                                                    ALL.pom_string3 = GameObject.Find("CD_GREEN").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                                                                }
                                                                else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_2"))
                                                                {
                                                                    ALL.pom_string3 = GameObject.Find("CD_PURPLE").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                                                                }

                                                                // The popup opens only when the timer text is
                                                                // exactly Ready. It enables the YES collider and the
                                                                // particles, and puts the item description and the
                                                                // Ready text in place.
                                                                if (ALL.pom_string3 == "Ready")
                                                                {
                                                                    GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state = 1;
                                                                    GameObject.Find("RESORT_ACTION_START").transform.Find("YES").GetComponent<BoxCollider>().enabled = true;
                                                                    GameObject.Find("RESORT_ACTION_START").transform.Find("FX").GetComponent<ParticleSystem>().enableEmission = true;

                                                                    GameObject.Find("RESORT_ACTION_START").transform.Find("txt1").GetComponent<TextMesh>().text = ALL.RESORT_MANAGER_LINK.get_action_item_description_text(last_selected_resort_item);
                                                                    last_selected_resort_item.transform.Find("txt").GetComponent<TextMesh>().text = ALL.pom_string3;
                                                                }
                                                            }
                                                        }
                                                    }



                                                    // While an item is selected, every building-tagged
                                                    // collider is switched off and this one back on, so
                                                    // among buildings only this item stays tappable for
                                                    // deselecting. Cancel resort item re-enables them
                                                    // all. Every object with that tag must have a
                                                    // BoxCollider.
                                                    foreach (GameObject item in GameObject.FindGameObjectsWithTag("building"))
                                                    {
                                                        item.GetComponent<BoxCollider>().enabled = false;
                                                    }
                                                    this.gameObject.GetComponent<BoxCollider>().enabled = true;
                                                }

                                                // Blur is cleared for both selecting and
                                                // deselecting.
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            }
                                            break;
                                        case "cancel resort item":
                                            {
                                                // Cancels the selection and restores colliders on
                                                // all building-tagged objects, undoing the lockout
                                                // set when the item was selected.
                                                min_time_to_press_any_button_again = 15;
                                                cancel_resort_item_selection();

                                                foreach (GameObject item in GameObject.FindGameObjectsWithTag("building"))
                                                {
                                                    item.GetComponent<BoxCollider>().enabled = true;
                                                }

                                                // The blur-off flag is set after the colliders are
                                                // restored.
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            }
                                            break;
                                        case "resort use action":
                                            {
                                                // A selected item is needed. With none, the press
                                                // does nothing beyond the common work.
                                                if (last_selected_resort_item != null)
                                                {
                                                    // Steps back first. It then moves on the timer
                                                    // chosen by the bg sprite name, in the same _5, _1,
                                                    // _0, _2 order as the selection popup, so the used
                                                    // action goes on its countdown.
                                                    SLOTS.STEP_BACK();

                                                    if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_5"))
                                                    {
                                                        GameObject.Find("CD_YELLOW").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    }
                                                    else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_1"))
                                                    {
                                                        GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    }
                                                    else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_0"))
                                                    {
                                                        GameObject.Find("CD_GREEN").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    }
                                                    else if (last_selected_resort_item.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_2"))
                                                    {
                                                        GameObject.Find("CD_PURPLE").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    }

                                                    // The item's action string decides what starts. RA
                                                    // minigame3 and RA minigame8 both start the treasure
                                                    // game, and RA wheel2 starts wheel 5.
                                                    switch (ALL.RESORT_MANAGER_LINK.get_action_item_action(last_selected_resort_item))
                                                    {
                                                        case "RA minigame1":
                                                            START_MINIGAME_CARDS();
                                                            break;
                                                        case "RA minigame2":
                                                            START_MINIGAME_DICE();
                                                            break;
                                                        case "RA minigame3":
                                                            START_MINIGAME_TREASURE();
                                                            break;
                                                        case "RA minigame4":
                                                            START_MINIGAME_ROLL();
                                                            break;
                                                        case "RA minigame5":
                                                            START_MINIGAME_MANY_CHESTS();
                                                            break;
                                                        case "RA minigame6":
                                                            START_MINIGAME_SHELL();
                                                            break;
                                                        case "RA minigame7":
                                                            START_MINIGAME_COIN();
                                                            break;
                                                        case "RA minigame8":
                                                            START_MINIGAME_TREASURE();
                                                            break;
                                                        case "RA wheel1":
                                                            START_MINIGAME_WHEEL1();
                                                            break;
                                                        case "RA wheel2":
                                                            START_MINIGAME_WHEEL5();
                                                            break;
                                                        case "RA bonusgame 1":
                                                        case "RA bonusgame 2":
                                                        case "RA bonusgame 3":
                                                        case "RA bonusgame 4":
                                                        case "RA bonusgame 5":
                                                        case "RA bonusgame 6":
                                                        case "RA bonusgame 7":
                                                        case "RA bonusgame 8":
                                                        case "RA bonusgame 9":
                                                        case "RA bonusgame 10":
                                                        case "RA bonusgame 11":
                                                        case "RA bonusgame 12":
                                                            // Resort bonus games also move CD_BLUE on, whichever
                                                            // timer was advanced above.
                                                            GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().countdown_next(1);

                                                            // Screens are hidden and both prepared world setups
                                                            // cleared before entering, so neither setup string
                                                            // carries over into the bonus world.
                                                            HIDE_ALL_SCREENS();
                                                            PREVIOUS_PREPARED_WORLD_LEVEL_SETUP = string.Empty;
                                                            CURRENT_PREPARED_WORLD_LEVEL_SETUP = string.Empty;
                                                            // The entry sprite comes from the selected resort
                                                            // item, not from this button.
                                                            LAST_LEVEL_ENTER_SPRITE = last_selected_resort_item.GetComponent<SpriteRenderer>().sprite;
                                                            // The world index is the third space-separated word
                                                            // minus one: RA bonusgame 7 splits into RA,
                                                            // bonusgame and 7, and enters world 6.
                                                            play_bonus_world(int.Parse(ALL.RESORT_MANAGER_LINK.get_action_item_action(last_selected_resort_item).Split(' ')[2]) - 1);
                                                            GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
                                                            // Hides the player chests button, shows
                                                            // button_bonus_game2, and starts its
                                                            // bonusgame_countdown with 120.
                                                            GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 1;
                                                            GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().odpocitaj(120);



                                                            break;
                                                        case "RA money":
                                                            // Resort tax in money plays particle effect 45,
                                                            // shows a banner, credits the balance and spawns a
                                                            // popup.
                                                            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
                                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("RESORT TAX MONEY COLLECTED +" + ((PlayerPrefs.GetInt("level") + 1) * 1000) + " $");
                                                            // Money rises by 1000 + (level + 1) * 1000, so level
                                                            // 4 adds 6000. A missing level key reads 0, giving
                                                            // 2000.
                                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000 + ((PlayerPrefs.GetInt("level") + 1) * 1000));
                                                            // The reward popup spawns 20 units nearer on z than
                                                            // this button, and its text repeats the credited
                                                            // amount.
                                                            ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -20), new Quaternion());
                                                            ALL.pom_obj.GetComponent<TextMesh>().text = "+" + (1000 + ((PlayerPrefs.GetInt("level") + 1) * 1000));
                                                            ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                                            ALL.FX_MANAGER_LINK.particle_efekt33 = true;   
                                                            // The money display is refreshed after the balance
                                                            // changes.
                                                            SLOTS.refresh_money();
                                                            break;
                                                        case "RA bonuses":
                                                            ALL.FX_MANAGER_LINK.particle_efekt46 = true;
                                                            // Random.Range(0, 100) returns 0 to 99. Below 35
                                                            // gives XP boost (35%), 35 to 44 double luck (10%),
                                                            // 45 to 54 double wins (10%), 55 to 74 free spins
                                                            // (20%) and 75 to 99 hyper spins (25%). The last
                                                            // test, <= 100, holds for every value that reaches
                                                            // it.
                                                            ALL.pom_int15 = UnityEngine.Random.Range(0, 100);
                                                            if (ALL.pom_int15 < 35)
                                                            {
                                                                /// XP BOOST
                                                                PlayerPrefs.SetInt("XP BOOST COUNTER", PlayerPrefs.GetInt("XP BOOST COUNTER") + 20);
                                                                // Each branch also disables this button's collider,
                                                                // so the raycast can no longer hit it.
                                                                GetComponent<BoxCollider>().enabled = false;
                                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+EXPERIENCE BOOSTED SPINS");
                                                            }
                                                            else
                                                            if (ALL.pom_int15 < 45)
                                                            {
                                                                // 2X LUCK BOOST
                                                                PlayerPrefs.SetInt("2X LUCK COUNTER", PlayerPrefs.GetInt("2X LUCK COUNTER") + 10);
                                                                GetComponent<BoxCollider>().enabled = false;
                                                                ALL.FX_MANAGER_LINK.stvorlistok_dazd_z_hora = true;
                                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 DOUBLE LUCK ON SPINS");
                                                            }
                                                            else
                                                            if (ALL.pom_int15 < 55)
                                                            {
                                                                // The double-wins branch adds 10 to 2X WINS COUNTER
                                                                // with a falling-ruby effect.
                                                                PlayerPrefs.SetInt("2X WINS COUNTER", PlayerPrefs.GetInt("2X WINS COUNTER") + 10);
                                                                GetComponent<BoxCollider>().enabled = false;
                                                                ALL.FX_MANAGER_LINK.ruby_dazd_z_hora = true;
                                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 DOUBLE WINS");
                                                            }
                                                            else
                                                            if (ALL.pom_int15 < 75)
                                                            {
                                                                // Free spins add 10 and hyper spins add 20. Neither
                                                                // branch turns on a falling effect.
                                                                PlayerPrefs.SetInt("FREE SPINS COUNTER", PlayerPrefs.GetInt("FREE SPINS COUNTER") + 10);
                                                                GetComponent<BoxCollider>().enabled = false;
                                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 FREE SPINS");
                                                            }
                                                            else
                                                            if (ALL.pom_int15 <= 100)
                                                            {
                                                                PlayerPrefs.SetInt("HYPER SPINS COUNTER", PlayerPrefs.GetInt("HYPER SPINS COUNTER") + 20);
                                                                GetComponent<BoxCollider>().enabled = false;
                                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+20 HYPER SPINS");
                                                            }

                                                            // Whatever the roll, the action popup closes and
                                                            // SLOTS.refresh_action_bonuses is called.
                                                            GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state = 0;
                                                            SLOTS.refresh_action_bonuses();

                                                            break;
                                                        case "RA chest":
                                                            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
                                                            // Awards a random chest, shows its info popup, then
                                                            // opens the chests menu.
                                                            SLOTS.AWARD_CHEST_RANDOM();
                                                            ALL.SLOTS_LINK.chest_info_popup_show1();
                                                            OPEN_MENU_CHESTS_TOTAL();
                                                            break;
                                                    }

                                                    // Selection is cancelled after every action,
                                                    // including an action string that matches no case.
                                                    cancel_resort_item_selection();
                                                }
                                            }
                                            break;
                                        case "RA bonusgame 1":
                                        case "RA bonusgame 2":
                                        case "RA bonusgame 3":
                                        case "RA bonusgame 4":
                                        case "RA bonusgame 5":
                                        case "RA bonusgame 6":
                                        case "RA bonusgame 7":
                                        case "RA bonusgame 8":
                                        case "RA bonusgame 9":
                                        case "RA bonusgame 10":
                                        case "RA bonusgame 11":
                                        case "RA bonusgame 12":
                                                // Direct bonus-game buttons take the same steps as
                                                // the resort version. The entry sprite comes from
                                                // this button, and the world number from its own
                                                // action string.
                                                GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().countdown_next(1);

                                            HIDE_ALL_SCREENS();
                                            PREVIOUS_PREPARED_WORLD_LEVEL_SETUP = string.Empty;
                                            CURRENT_PREPARED_WORLD_LEVEL_SETUP = string.Empty;
                                            LAST_LEVEL_ENTER_SPRITE = this.GetComponent<SpriteRenderer>().sprite;
                                            // RA bonusgame 12 splits on spaces into RA, bonusgame
                                            // and 12, and enters world 11.
                                            play_bonus_world(int.Parse(akciaPoKliknuti.Split(' ')[2]) - 1);
                                            GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
                                            GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 1;
                                            // The bonus countdown again starts with 120, as in the
                                            // resort path.
                                            GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().odpocitaj(120);

                                            break;

                                        case "OPEN_WHEEL_1":
                                        case "OPEN_WHEEL_2":
                                        case "OPEN_WHEEL_3":
                                        case "OPEN_WHEEL_4":
                                        case "OPEN_WHEEL_5":
                                            // pom_bool records whether a spin was paid for.
                                            // Wheel-specific spins are used first, then
                                            // ANY_WHEEL_SPINS. With WHEEL_3_SPINS at 0 and
                                            // ANY_WHEEL_SPINS at 2, the press leaves
                                            // ANY_WHEEL_SPINS at 1 and starts the wheel.
                                            ALL.pom_bool = false;
                                            // The spin key comes from the GameObject's name (its
                                            // second underscore-separated part), while the wheel
                                            // started below comes from the action string (its
                                            // third part). The object's name and its action must
                                            // agree on the number for the right balance to be
                                            // charged.
                                            if (PlayerPrefs.GetInt("WHEEL_" + name.Split('_')[1] + "_SPINS") > 0)
                                            {
                                                PlayerPrefs.SetInt("WHEEL_" + name.Split('_')[1] + "_SPINS", PlayerPrefs.GetInt("WHEEL_" + name.Split('_')[1] + "_SPINS") - 1);
                                                ALL.pom_bool = true;
                                            }
                                            else
                                            if (PlayerPrefs.GetInt("ANY_WHEEL_SPINS") > 0)
                                            {
                                                PlayerPrefs.SetInt("ANY_WHEEL_SPINS", PlayerPrefs.GetInt("ANY_WHEEL_SPINS") - 1);
                                                ALL.pom_bool = true;
                                            }

                                            if (ALL.pom_bool == true)
                                            {
                                                // The wheels menu is refreshed after a spin is paid,
                                                // so its counts reflect the decrement.
                                                refresh_wheels_menu();
                                                SOUND_MANAGER.play_sound("win21");
                                                // OPEN_WHEEL_4 splits into OPEN, WHEEL and 4, and
                                                // starts wheel 4.
                                                switch (int.Parse(akciaPoKliknuti.Split('_')[2]))
                                                {
                                                    case (1):
                                                        START_MINIGAME_WHEEL1();
                                                        break;
                                                    case (2):
                                                        START_MINIGAME_WHEEL2();
                                                        break;
                                                    case (3):
                                                        START_MINIGAME_WHEEL3();
                                                        break;
                                                    case (4):
                                                        START_MINIGAME_WHEEL4();
                                                        break;
                                                    case (5):
                                                        START_MINIGAME_WHEEL5();
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // With no spins of either kind, the spins shop opens
                                                // with a prompt instead.
                                                NEW_TOTAL_OPEN_PURCHACE_SHOP2();
                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("Buy free spins here:");
                                            }
                                            break;
                                        case "NEW_MENU_COLLECTION_1":
                                        case "NEW_MENU_COLLECTION_2":
                                        case "NEW_MENU_COLLECTION_3":
                                        case "NEW_MENU_COLLECTION_4":
                                        case "NEW_MENU_COLLECTION_5":
                                        case "NEW_MENU_COLLECTION_6":
                                        case "NEW_MENU_COLLECTION_7":
                                        case "NEW_MENU_COLLECTION_8":
                                        case "NEW_MENU_COLLECTION_9":
                                        case "NEW_MENU_COLLECTION_10":
                                            // The collection index is the fourth
                                            // underscore-separated part, so NEW_MENU_COLLECTION_10
                                            // gives 10. It is stored before
                                            // refresh_slot_worlds_visual is called.
                                            SLOT_WORLDS_MANAGER.set_poprehadzuj_index = int.Parse(akciaPoKliknuti.Split('_')[3]);
                                            ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
                                            HIDE_ALL_SCREENS();
                                            // The collection view sets level_number_add to -1,
                                            // shows SCREEN_WORLDS and uses a scroll limit of
                                            // -256.8.
                                            SLOT_WORLDS_MANAGER.level_number_add = -1;
                                            GameObject.Find("SCREEN_WORLDS").GetComponent<goTo2>().state = 0;
                                            GameObject.Find("POSUV_SVETOV").GetComponent<pos_restraint>().minx = -256.8f;
                                            // Turns on the sprite effects inside SCREEN_WORLDS
                                            // after it is shown.
                                            ALL.set_all_contained_sprite_FX("SCREEN_WORLDS", true);
                                            break;

                                        case "reward item 1":
                                        case "reward item 2":
                                        case "reward item 3":
                                        case "reward item 4":
                                            // All four reward items call the same handler with
                                            // true. The item number is not passed.
                                            chest_action_reward_item(true);
                                            break;

                                        case "close napoveda":
                                            min_time_to_press_any_button_again = 50;
                                            // Help overlay closers set Time.timeScale back to 1,
                                            // so scaled-time features such as Invoke and animation
                                            // run again. They then start fading this overlay out.
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            break;

                                        case "close napoveda resort1":
                                            // This is the first step of a three-overlay resort
                                            // tutorial. It spawns the second overlay and names its
                                            // close button as the required next press. That blocks
                                            // every other button until that exact action is
                                            // pressed.
                                            Instantiate(ALL.SLOTS_LINK.napoveda_resort2);
                                            min_time_to_press_any_button_again = 100;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            // Moves CD_PURPLE on by one step.
                                            GameObject.Find("CD_PURPLE").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            next_required_press_button = "close napoveda resort2";
                                            break;

                                        case "close napoveda resort2":
                                            Instantiate(ALL.SLOTS_LINK.napoveda_resort3);
                                            // The 100 cooldown is longer than the usual 50, so a
                                            // fast double tap cannot reach the new overlay's
                                            // button.
                                            min_time_to_press_any_button_again = 100;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            // Marks the resort tutorial as seen in
                                            // napoveda_resort123, then chains to the third
                                            // overlay.
                                            PlayerPrefs.SetInt("napoveda_resort123", 1);
                                            next_required_press_button = "close napoveda resort3";
                                            // Marks CD_PURPLE as not ready, awards resort item 224
                                            // and reloads the resort so the award appears.
                                            GameObject.Find("CD_PURPLE").GetComponent<DateTime_CHECKER>().ready_to_action = false;
                                            RESORT_MANAGER.AWARD_RESORT_ITEM(224);
                                            RESORT_MANAGER.RELOAD_WHOLE_RESORT();
                                            break;

                                        // The last tutorial step sets no further required button,
                                        // so the gate clears normally on the next press.
                                        case "close napoveda resort3":
                                            min_time_to_press_any_button_again = 50;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("RESORT TAX MONEY COLLECTED +" + ((PlayerPrefs.GetInt("level") + 1) * 1000) + " $");
                                            // Grants the same resort tax as RA money: 1000 +
                                            // (level + 1) * 1000, for example 3000 at level 1.
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000 + ((PlayerPrefs.GetInt("level") + 1) * 1000));
                                            ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -20), new Quaternion());
                                            ALL.pom_obj.GetComponent<TextMesh>().text = "+" + (1000 + ((PlayerPrefs.GetInt("level") + 1) * 1000));
                                            ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt33 = true;
                                            SLOTS.refresh_money();
                                            break;

                                        case "napoveda open paytable":
                                            // Closes the paytable help like the other overlays,
                                            // with a cooldown of 50.
                                            min_time_to_press_any_button_again = 50;
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            break;

                                        case "close napoveda start game":
                                            min_time_to_press_any_button_again = 50;
                                            Time.timeScale = 1f;
                                            // After fading, this closer opens the casino menu. The
                                            // next two open the wheels and chests menus.
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            OPEN_CASINO_MENU_TOTAL();
                                            break;

                                        case "close napoveda start bonus wheel":
                                            min_time_to_press_any_button_again = 50;
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            OPEN_WHEELS_MENU_TOTAL();
                                            break;

                                        case "close napoveda start bonus chest":
                                            min_time_to_press_any_button_again = 50;
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            OPEN_MENU_CHESTS_TOTAL();
                                            break;

                                        case "close napoveda spin":
                                            // Resumes time, fades the overlay and starts a spin at
                                            // once.
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            total_start_spin();
                                            break;

                                        case "close napoveda bet":
                                        // Both bet overlays set the maximum bet when closed.
                                        case "close napoveda max bet":
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            SLOTS.set_max_bet_from_any();
                                            break;

                                        case "close napoveda get coins":
                                            Time.timeScale = 1f;
                                            // The coin overlay only resumes time and fades.
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            break;

                                        case "close napoveda boost":
                                            print("close napoveda boost");
                                            // Opens boost_screen with goTo2 state 1, shrinks
                                            // bonus_screen with move_away_when_too_small set, then
                                            // calls refresh_boost.
                                            min_time_to_press_any_button_again = 50;
                                            GameObject.Find("boost_screen").GetComponent<goTo2>().state = 1;
                                            GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                            refresh_boost();
                                            break;

                                        case "close napoveda bonus":
                                            // The bonus overlay hands off to open_bonus_screen.
                                            open_bonus_screen();
                                            break;

                                        case "close napoveda wheel":
                                            Time.timeScale = 1f;
                                            this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            // Starts wheel 1 and puts the hourly wheel timer on
                                            // its next countdown, with a cooldown of 20.
                                            START_MINIGAME_WHEEL1();
                                            GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            min_time_to_press_any_button_again = 20;
                                            break;

                                        case "home posuvnik":
                                            GameObject.Find("button_home_posuvnik").GetComponent<goTo2>().state = 0;
                                            // Sets dobeh from the strip's x position: dobeh = 1 -
                                            // x / 10, so x = -32 gives 4.2 and x = 0 gives 1.
                                            FindObjectOfType<SLOT_WORLDS_MANAGER>().dobeh = 1f - GameObject.Find("POSUV_SVETOV").transform.position.x / 10f;
                                            break;

                                        case "new world unlocked bonus2":
                                            // Autospin is paused before the spin check, so the
                                            // pause applies even when the world is not entered.
                                            stop_autospin_if_active_PAUSE();
                                            if (SLOTS.spinning_in_progress == false)
                                            {
                                                // Clears this button's goTo2 state before searching
                                                // for the unlocked world.
                                                GetComponent<goTo2>().state = 0;
                                                // Finds the first slot_worlds entry equal to
                                                // new_world_unlocked_on_change_sprite. The index is
                                                // mapped through namapuj_index and prepared with an
                                                // empty setup string. break stops at the first
                                                // match.
                                                for (int i = 0; i < FindObjectOfType<SLOT_WORLDS_MANAGER>().slot_worlds.Length; i++)
                                                {
                                                    if (FindObjectOfType<SLOT_WORLDS_MANAGER>().slot_worlds[i] == FindObjectOfType<SLOT_WORLDS_MANAGER>().new_world_unlocked_on_change_sprite)
                                                    {
                                                        prepare_world(string.Empty, FindObjectOfType<SLOT_WORLDS_MANAGER>().namapuj_index(i));
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The press was refused during a spin, so the
                                                // vibration flag set earlier for it is cancelled.
                                                SLOTS.tick_vibration = false;
                                            }
                                            break;

                                        case "AWARD COLLECTABLES":
                                            // The award depends on the sprite of the parent's bg
                                            // child: XP boost +20, double luck +10, double wins
                                            // +10, free spins +10, hyper spins +20, or one
                                            // TIMEWARP. Each branch disables this collider and
                                            // shrinks the parent through scale state 0.
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_2x_experience)
                                            {
                                                PlayerPrefs.SetInt("XP BOOST COUNTER", PlayerPrefs.GetInt("XP BOOST COUNTER") + 20);
                                                GetComponent<BoxCollider>().enabled = false;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;
                                            }
                                            else
                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_2x_luck)
                                            {
                                                PlayerPrefs.SetInt("2X LUCK COUNTER", PlayerPrefs.GetInt("2X LUCK COUNTER") + 10);
                                                GetComponent<BoxCollider>().enabled = false;
                                                ALL.FX_MANAGER_LINK.stvorlistok_dazd_z_hora = true;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;
                                            }
                                            else
                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_2x_win)
                                            {
                                                PlayerPrefs.SetInt("2X WINS COUNTER", PlayerPrefs.GetInt("2X WINS COUNTER") + 10);
                                                GetComponent<BoxCollider>().enabled = false;
                                                ALL.FX_MANAGER_LINK.ruby_dazd_z_hora = true;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;
                                            }
                                            else
                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_free_spin)
                                            {
                                                PlayerPrefs.SetInt("FREE SPINS COUNTER", PlayerPrefs.GetInt("FREE SPINS COUNTER") + 10);
                                                GetComponent<BoxCollider>().enabled = false;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;
                                            }
                                            else
                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_hyper_spin)
                                            {
                                                PlayerPrefs.SetInt("HYPER SPINS COUNTER", PlayerPrefs.GetInt("HYPER SPINS COUNTER") + 20);
                                                GetComponent<BoxCollider>().enabled = false;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;
                                            }
                                            else
                                            if (transform.parent.transform.Find("bg").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_award_timewarp)
                                            {
                                                PlayerPrefs.SetInt("TIMEWARP", PlayerPrefs.GetInt("TIMEWARP") + 1);
                                                GetComponent<BoxCollider>().enabled = false;

                                                transform.parent.GetComponent<scale_by_state>().state = 0;

                                                // Only the timewarp branch refreshes the timewarp
                                                // display.
                                                SLOTS.refresh_timewarp();
                                            }

                                            // The sound, particles and bonus refresh run even when
                                            // no sprite matched.
                                            SOUND_MANAGER.play_random_multiplier_sound();                                           
                                            ALL.FX_MANAGER_LINK.particle_efekt13 = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt17 = true;

                                            SLOTS.refresh_action_bonuses();
                                            break;

                                        case "timewarp_get_bet_back":
                                                    // Uses one TIMEWARP charge, if any. It sets
                                                    // fx_giga_win_collect_money to the last bet, the
                                                    // same field that the giga win and jackpot collect
                                                    // cases add to money.
                                                    if (PlayerPrefs.GetInt("TIMEWARP") > 0)
                                                    {
                                                        ALL.FX_MANAGER_LINK.particle_efekt37 = true; // purple explosion
                                                        ALL.FX_MANAGER_LINK.fx_a_timewarp_win = true;
                                                        ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = SLOTS.last_bet;
                                                        PlayerPrefs.SetInt("TIMEWARP", PlayerPrefs.GetInt("TIMEWARP") - 1);
                                                    }
                                            // The timewarp display refreshes whether or not a
                                            // charge was used.
                                            SLOTS.refresh_timewarp();
                                            break;

                                        case "forced bonus adv":
                                            // Rolled 0 to 99 before the watched-count checks. The
                                            // roll matters only once the fixed sequence is over.
                                            ALL.pom_int = UnityEngine.Random.Range(0, 100);
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

                                            // Pauses autospin and resets ACTION_klud_timer to its
                                            // default before any offer is shown.
                                            stop_autospin_if_active_PAUSE();

                                            SLOTS.ACTION_klud_timer = SLOTS.ACTION_klud_timer_DEFAULT;

                                            // The first five presses follow a fixed order set by
                                            // TOP RIGHT ADV WATCHED: 0 XP boost, 1 unlock
                                            // minigame, 2 free spins, 3 new world, 4 double wins.
                                            // From the sixth press on, the roll decides.
                                            ALL.pom_int5 = PlayerPrefs.GetInt("TOP RIGHT ADV WATCHED");
                                            if (ALL.pom_int5 == 0)
                                            {
                                                // Each offer is shown through scale state 1, with
                                                // hide_faster_and_faster off.
                                                GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int5 == 1)
                                            {
                                                GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int5 == 2)
                                            {
                                                GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int5 == 3)
                                            {
                                                GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int5 == 4)
                                            {
                                                GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 10)
                                            {
                                                // 10 %
                                                GameObject.Find("ACTION_ALL_BONUSES").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_ALL_BONUSES").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 20)
                                            {
                                                // 10 % anyspins
                                                GameObject.Find("ACTION_ANYSPINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_ANYSPINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 30)
                                            {
                                                // 10 % XP boost
                                                GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 40)
                                            {
                                                // 10 % free_spins
                                                GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 47)
                                            {
                                                // 7 % hyper spins
                                                GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 52)
                                            {
                                                // 5 % 2x win
                                                GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else
                                            if (ALL.pom_int <= 57)
                                            {
                                                // 5 % 2x luck
                                                GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 75 && PlayerPrefs.GetInt("SECRET MINIGAME COUNTER") < 10)
                                            {
                                                // 18 % minigame
                                                GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (ALL.pom_int <= 90 && PlayerPrefs.GetInt("SECRET WORLD COUNTER") < 5)
                                            {
                                                // 15 % unlock new world
                                                GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else if (UnityEngine.Random.Range(0, 100) < 35)
                                            {// 35 % levelup 
                                                GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }
                                            else
                                            { // rest 500 dollars
                                                GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                            }



                                            // The watched counter rises on every press, so the
                                            // fixed sequence moves one step per offer. The
                                            // button's text countdown is then ended.
                                            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
                                            PlayerPrefs.SetInt("TOP RIGHT ADV WATCHED", PlayerPrefs.GetInt("TOP RIGHT ADV WATCHED") + 1);
                                            GameObject.Find("button_forced_bonus_adv").GetComponent<forced_bonus_adv_textovy_odpocet>().Ukonci();
                                            break;

                                        case "posun cas 1 min":
                                            // Moves the clock forward 60 s here, 3600 s for an
                                            // hour and 86400 s for a day.
                                            ALL.DATETIME_PLUS_ADD_SECS(60);
                                            break;

                                        case "posun cas 1 hod":
                                            ALL.DATETIME_PLUS_ADD_SECS(60 * 60);
                                            break;

                                        case "posun cas 1 den":
                                            ALL.DATETIME_PLUS_ADD_SECS(60 * 60 * 24);
                                            break;
                                        // The sale tiles have no handler. A press on them only
                                        // does the common work.
                                        case "open_world_SALE_25":
                                        case "open_world_SALE_40":
                                        case "open_world_SALE_50":
                                            break;

                                        case "open_world_ACTION_LOBBY_500":
                                            {
                                                // Lobby rewards need a ready ad.
                                                if (SLOTS.je_inter_reklama_ready(true) == true)
                                                {
                                                    // The next ad time is set 120 to 179 s ahead, since
                                                    // the integer Range excludes 180. Voluntary ads wait
                                                    // TIME_BETWEEN_FREE_SPIN_ADS.
                                                    SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
                                                    SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                    // Credits 500 right after requesting the ad, without
                                                    // waiting for the ad to finish.
                                                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
                                                    // Spawns the +500 popup half a unit nearer on z than
                                                    // this button.
                                                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -0.5f), new Quaternion());
                                                    ALL.pom_obj.GetComponent<TextMesh>().text = "+" + 500;
                                                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                                    SLOTS.refresh_money();
                                                    // All three lobby reward timers move on, whichever
                                                    // tier was claimed, so claiming one puts the other
                                                    // two on their next countdown too.
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    // The lobby visuals refresh after the timers change.
                                                    FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
                                                    ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                                                    ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;                                                   
                                                }
                                            }
                                            break;
                                        case "open_world_ACTION_LOBBY_750":
                                            {
                                                if (SLOTS.je_inter_reklama_ready(true) == true)
                                                {
                                                    SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
                                                    SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                    // The 750 tier takes the same steps, except the
                                                    // timers move on before the money is credited.
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 750);
                                                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -0.5f), new Quaternion());
                                                    ALL.pom_obj.GetComponent<TextMesh>().text = "+" + 750;
                                                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                                    SLOTS.refresh_money();
                                                    FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
                                                    ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                                                    ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;                                                
                                                }
                                            }
                                            break;
                                        case "open_world_ACTION_LOBBY_1000":
                                            {
                                                if (SLOTS.je_inter_reklama_ready(true) == true)
                                                {
                                                    SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
                                                    SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    // The 1000 tier also shows an award banner, which
                                                    // the lower tiers do not.
                                                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000);
                                                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -0.5f), new Quaternion());
                                                    ALL.pom_obj.GetComponent<TextMesh>().text = "+" + 1000;
                                                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                                    SLOTS.refresh_money();
                                                    FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
                                                    ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                                                    ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1000 $ AWARD GAINED");
                                                }
                                            }
                                            break;

                                        case "start spin":
                                            // Marks the press as starting on the spin button. The
                                            // common code above cleared this flag for every other
                                            // press.
                                            autospin_swipe.click_originated_on_spin = true;

                                            // The B3 child's sprite gives the button's mode. The
                                            // start sprite hides spin_options, the stop sprite
                                            // ends autospin, and the resume sprite switches back
                                            // to stop. These checks run before total_start_spin.
                                            if (GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.start_spin_btn)
                                            {
                                                GameObject.Find("spin_options").GetComponent<goTo2>().state = 0;
                                            }

                                            if (GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.stop_spin_btn)
                                            {
                                                stop_autospin_if_active_TOTAL();
                                            }
                                            else if (GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.resume_spin_btn)
                                            {
                                                GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.stop_spin_btn;
                                            }

                                            // Blur is cleared before the spin starts.
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

                                            // Press animation: scale state 1 now, and
                                            // button_start_spin_state_zero is called after 0.5 s.
                                            // Invoke counts scaled time, so it waits while
                                            // timeScale is 0.
                                            if (GameObject.Find("button_start_spin").GetComponent<scale_by_state>().state == 0)
                                            {
                                                GameObject.Find("button_start_spin").GetComponent<scale_by_state>().state = 1;
                                                Invoke("button_start_spin_state_zero", 0.5f);
                                            }

                                            // Starts the spin, then hides BET_LOADER and disables
                                            // its bet_swipe. The bet cases turn both back on.
                                            total_start_spin();
                                            GameObject.Find("BET_LOADER").GetComponent<goTo2>().state = 0;
                                            GameObject.Find("BET_LOADER").GetComponent<bet_swipe>().enabled = false;
                                            break;

                                        case "auto spin 10":
                                            {
                                                // Queues 10 automatic spins and resets the selector
                                                // to list_of_pos[0]. It then turns off
                                                // auto_spin_bg1, turns on auto_spin_bg2, and shows
                                                // the stop sprite, which start spin then reads as
                                                // stop autospin.
                                                SLOTS.auto_spin_TODO = 10;

                                                GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().state = 0;
                                                GameObject.Find("auto_spin_swipe_selected").transform.localPosition = GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().list_of_pos[0];

                                                setAllButtonsInMainHangarActive("auto_spin_bg1", false);
                                                setAllButtonsInMainHangarActive("auto_spin_bg2", true);

                                                GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<SLOTS>().stop_spin_btn;

                                                // The minigame display is refreshed after autospin
                                                // is queued.
                                                ALL.SLOTS_LINK.refresh_show_minigames();

                                                break;
                                            }

                                        case "auto spin 100":
                                            {
                                                // Same steps as the 10-spin case with 100 queued
                                                // spins.
                                                SLOTS.auto_spin_TODO = 100;
                                                GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().state = 0;
                                                GameObject.Find("auto_spin_swipe_selected").transform.localPosition = GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().list_of_pos[0];
                                                setAllButtonsInMainHangarActive("auto_spin_bg1", false);
                                                setAllButtonsInMainHangarActive("auto_spin_bg2", true);

                                                GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<SLOTS>().stop_spin_btn;

                                                ALL.SLOTS_LINK.refresh_show_minigames();

                                                break;
                                            }

                                        case "auto spin 500":
                                            {
                                                // Same steps with 500 queued spins.
                                                SLOTS.auto_spin_TODO = 500;
                                                GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().state = 0;
                                                GameObject.Find("auto_spin_swipe_selected").transform.localPosition = GameObject.Find("auto_spin_swipe_selected").GetComponent<goTo2>().list_of_pos[0];
                                                setAllButtonsInMainHangarActive("auto_spin_bg1", false);
                                                setAllButtonsInMainHangarActive("auto_spin_bg2", true);

                                                GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<SLOTS>().stop_spin_btn;

                                                ALL.SLOTS_LINK.refresh_show_minigames();

                                                break;
                                            }

                                        case "bet":
                                            {
                                                // Autospin is paused first. In max-bet-only mode the
                                                // bet is forced to maximum, a banner explains why,
                                                // and Update returns.
                                                stop_autospin_if_active_PAUSE();

                                                if (MODE_maximum_bet)
                                                {
                                                    SLOTS.set_max_bet_from_any();
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("THIS GAME HAS MODE = MAX BET ONLY");
                                                    return;
                                                }

                                                // The bet changes only while reels are idle.
                                                if (SLOTS.spinning_in_progress == false)
                                                {
                                                    // Steps the bet up by 1 and wraps to the minimum at
                                                    // the maximum. With a maximum of 10, a bet of 9
                                                    // becomes 10 and 10 becomes the minimum.
                                                    if (PlayerPrefs.GetInt("bet") < SLOTS.calculate_current_bet_maximum())
                                                    {
                                                        SLOTS.set_bet(PlayerPrefs.GetInt("bet") + 1);
                                                    }
                                                    else
                                                    {
                                                        SLOTS.set_bet(SLOTS.calculate_current_bet_min());
                                                    }

                                                    // Manual stepping clears both the mid and max flags,
                                                    // so the next max bet press starts its cycle from
                                                    // middle.
                                                    PlayerPrefs.SetInt("max_bet", 0);
                                                    PlayerPrefs.SetInt("mid_bet", 0);
                                                    SLOTS.max_mid_bet_refresh(false);
                                                }
                                                else
                                                {
                                                    // The press was refused during a spin, so its
                                                    // vibration is cancelled. BET_LOADER is still shown
                                                    // below.
                                                    SLOTS.tick_vibration = false;
                                                }

                                                GameObject.Find("BET_LOADER").GetComponent<goTo2>().state = 1;
                                                GameObject.Find("BET_LOADER").GetComponent<bet_swipe>().enabled = true;

                                                // Marks the bet help as seen, whether or not the bet
                                                // changed.
                                                PlayerPrefs.SetInt("napoveda_change_bet", 1);
                                            }
                                            break;

                                        case "max bet":
                                            {
                                                // The help flag is set before the mode check, so a
                                                // max-bet-only game still marks it.
                                                PlayerPrefs.SetInt("napoveda_change_bet", 1);

                                                stop_autospin_if_active_PAUSE();

                                                if (MODE_maximum_bet)
                                                {
                                                    SLOTS.set_max_bet_from_any();
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("THIS GAME HAS MODE = MAX BET ONLY");
                                                    return;
                                                }

                                                if (SLOTS.spinning_in_progress == false)
                                                {
                                                    // A three-state cycle kept in two PlayerPrefs flags.
                                                    // Neither set goes to the middle bet with mid_bet 1.
                                                    // Mid goes to maximum with max_bet 1. Max goes back
                                                    // to minimum with both cleared.
                                                    if (PlayerPrefs.GetInt("mid_bet") == 0 && PlayerPrefs.GetInt("max_bet") == 0)
                                                    {
                                                        PlayerPrefs.SetInt("mid_bet", 1);
                                                        SLOTS.calculate_current_bet_middle();
                                                        SLOTS.set_bet(SLOTS.calculate_current_bet_middle());
                                                    }
                                                    else if (PlayerPrefs.GetInt("mid_bet") == 1)
                                                    {
                                                        PlayerPrefs.SetInt("mid_bet", 0);
                                                        PlayerPrefs.SetInt("max_bet", 1);
                                                        SLOTS.set_bet(SLOTS.calculate_current_bet_maximum());
                                                    }
                                                    else
                                                    {
                                                        PlayerPrefs.SetInt("max_bet", 0);
                                                        SOUND_MANAGER.play_sound("ingame_popup2", 0.3f);
                                                        SLOTS.set_bet(SLOTS.calculate_current_bet_min());
                                                    }

                                                    // BET_LOADER and its bet_swipe are re-enabled after
                                                    // a bet change, undoing what start spin turned off.
                                                    GameObject.Find("BET_LOADER").GetComponent<goTo2>().state = 1;
                                                    GameObject.Find("BET_LOADER").GetComponent<bet_swipe>().enabled = true;

                                                    SOUND_MANAGER.play_sound("item_sfx6", 0.5f);
                                                    ALL.FX_MANAGER_LINK.particle_efekt4 = true;

                                                    // During autospin the refresh is called with false
                                                    // (no sounds); otherwise it is called with true.
                                                    if (SLOTS.auto_spin_TODO > 0)
                                                    {
                                                        SLOTS.max_mid_bet_refresh(false); // always refresh without sounds
                                                    }
                                                    else
                                                    {
                                                        SLOTS.max_mid_bet_refresh(true);
                                                    }

                                                    PlayerPrefs.SetInt("napoveda_change_bet", 1);
                                                }
                                                else
                                                {
                                                    // During a spin the bet is left alone, but the
                                                    // loader still reappears.
                                                    GameObject.Find("BET_LOADER").GetComponent<goTo2>().state = 1;
                                                    GameObject.Find("BET_LOADER").GetComponent<bet_swipe>().enabled = true;
                                                }
                                            }
                                            break;

                                        case "lines":
                                            if (SLOTS.spinning_in_progress == false)
                                            {
                                                // Lines cycle through 1 to 20: at 20 the next press
                                                // sets 1. A missing key reads 0, so the first press
                                                // sets 1.
                                                if (PlayerPrefs.GetInt("lines") < 20)
                                                {
                                                    Camera.main.GetComponent<SLOTS>().set_lines(PlayerPrefs.GetInt("lines") + 1);
                                                }
                                                else
                                                {
                                                    Camera.main.GetComponent<SLOTS>().set_lines(1);
                                                }

                                                // The bet display is refreshed after lines change,
                                                // since both are shown together.
                                                SLOTS.refresh_bet();
                                            }
                                            else
                                            {
                                                SLOTS.tick_vibration = false;
                                            }
                                            break;

                                        case "max lines":
                                            if (SLOTS.spinning_in_progress == false)
                                            {
                                                // Jumps straight to 20 lines while idle.
                                                Camera.main.GetComponent<SLOTS>().set_lines(20);

                                                SLOTS.refresh_bet();
                                            }
                                            else
                                            {
                                                SLOTS.tick_vibration = false;
                                            }
                                            break;

                                        case "open options":
                                            {
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

                                                // Moves the options screen to (0, -0.15, -110)
                                                // before growing it, and turns off
                                                // move_away_when_too_small so it stays there. The
                                                // close case sets the flag back to true.
                                                GameObject.Find("options_screen").transform.position = new Vector3(0, -0.15f, -110f);
                                                GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = false;
                                                refresh_options_visual();
                                            }
                                            break;

                                        case "close options":
                                            // Closing options clears blur and shrinks the screen
                                            // with moving away allowed again.
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                            break;

                                        case "open boost":
                                            open_boost_TOTAL();
                                            break;

                                        case "close boost":
                                            // Closing boost with fewer than 10 coins opens the
                                            // coin shop.
                                            close_boost_window();

                                            if (PlayerPrefs.GetInt("money") < 10)
                                            {
                                                NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            }
                                            break;

                                        case "start shell game":
                                            // The start buttons of the shell-style games each call
                                            // start_shuffle on the first manager of their type
                                            // found in the scene. That manager must exist, or the
                                            // call throws.
                                            FindObjectOfType<SHELL_MANAGER>().start_shuffle();
                                            break;

                                        case "start egyptgods game":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().start_shuffle();
                                            break;

                                        case "start bargirl game":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().start_shuffle();
                                            break;

                                        case "start pony1 game":
                                            FindObjectOfType<ML_PONY1_MANAGER>().start_shuffle();
                                            break;

                                        case "god_shell_1":
                                            // Shell picks pass this object and the number after
                                            // the second underscore: god_shell_4 gives 4 and
                                            // pony1_shell_5 gives 5.
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "god_shell_2":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "god_shell_3":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "god_shell_4":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "god_shell_5":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "god_shell_6":
                                            FindObjectOfType<ML_EGYPTGODS_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "bargirl_shell_1":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "bargirl_shell_2":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "bargirl_shell_3":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "bargirl_shell_4":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "bargirl_shell_5":
                                            FindObjectOfType<ML_BARGIRL_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "pony1_shell_1":
                                            FindObjectOfType<ML_PONY1_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "pony1_shell_2":
                                            FindObjectOfType<ML_PONY1_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "pony1_shell_3":
                                            FindObjectOfType<ML_PONY1_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "pony1_shell_4":
                                            FindObjectOfType<ML_PONY1_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "pony1_shell_5":
                                            FindObjectOfType<ML_PONY1_MANAGER>().choose_win(this.gameObject, int.Parse(akciaPoKliknuti.Split('_')[2]));
                                            break;

                                        case "shell1":
                                            // The classic shell game counts from 0, so shell1 is
                                            // 0. Treasure chests and roll chests count from 1.
                                            FindObjectOfType<SHELL_MANAGER>().choose_win(0);
                                            break;
                                        case "shell2":
                                            FindObjectOfType<SHELL_MANAGER>().choose_win(1);
                                            break;
                                        case "shell3":
                                            FindObjectOfType<SHELL_MANAGER>().choose_win(2);
                                            break;

                                        case "chest1":
                                            FindObjectOfType<TREASURE_MANAGER_SCRIPT>().choose_win(1);
                                            break;
                                        case "chest2":
                                            FindObjectOfType<TREASURE_MANAGER_SCRIPT>().choose_win(2);
                                            break;
                                        case "chest3":
                                            FindObjectOfType<TREASURE_MANAGER_SCRIPT>().choose_win(3);
                                            break;

                                        case "open rollchest1":
                                            // Roll chests 1 to 5 pass their number to
                                            // ROLL_MANAGER.choose_win. The ponies and underwater
                                            // variants below do the same with their own managers.
                                            FindObjectOfType<ROLL_MANAGER>().choose_win(1);
                                            break;
                                        case "open rollchest2":
                                            FindObjectOfType<ROLL_MANAGER>().choose_win(2);
                                            break;
                                        case "open rollchest3":
                                            FindObjectOfType<ROLL_MANAGER>().choose_win(3);
                                            break;
                                        case "open rollchest4":
                                            FindObjectOfType<ROLL_MANAGER>().choose_win(4);
                                            break;
                                        case "open rollchest5":
                                            FindObjectOfType<ROLL_MANAGER>().choose_win(5);
                                            break;


                                        case "open ponies rollchest1":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().choose_win(1);
                                            break;
                                        case "open ponies rollchest2":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().choose_win(2);
                                            break;
                                        case "open ponies rollchest3":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().choose_win(3);
                                            break;
                                        case "open ponies rollchest4":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().choose_win(4);
                                            break;
                                        case "open ponies rollchest5":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().choose_win(5);
                                            break;


                                        case "open underwater rollchest1":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().choose_win(1);
                                            break;
                                        case "open underwater rollchest2":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().choose_win(2);
                                            break;
                                        case "open underwater rollchest3":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().choose_win(3);
                                            break;
                                        case "open underwater rollchest4":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().choose_win(4);
                                            break;
                                        case "open underwater rollchest5":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().choose_win(5);
                                            break;

                                        case "phoenix1":
                                        case "phoenix2":
                                        case "phoenix3":
                                            {
                                                // Phoenix chests: all three colliders are switched
                                                // off so only one pick counts, and the two unchosen
                                                // chests are tinted one quarter white and three
                                                // quarters COLOR_WHITE_EMPTY. The chest number is
                                                // the text after the x: phoenix2 splits into phoeni
                                                // and 2.
                                                for (int i = 1; i <= 3; i++)
                                                {
                                                    GameObject.Find("button_phoenix_chest_" + i).GetComponent<BoxCollider>().enabled = false;

                                                    if (int.Parse(akciaPoKliknuti.Split('x')[1]) != i)
                                                    {
                                                        transform.parent.Find("phoenix_chest" + i).GetComponent<SpriteRenderer>().color = (Color.white + ALL.COLOR_WHITE_EMPTY * 3) / 4;
                                                    }
                                                }

                                                // Swaps the chosen chest's closed sprite for its
                                                // opened sibling and shows that sibling's bonus
                                                // child.
                                                transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1]).GetComponent<SpriteRenderer>().enabled = false;
                                                transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1] + "_opened").GetComponent<SpriteRenderer>().enabled = true;

                                                transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1] + "_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().enabled = true;

                                                // Roll 0-99: 0 to 32 shows the first bonus sprite
                                                // and multiplies tap_money by 1.25, 33 to 65 the
                                                // second with 1.5, and 66 to 99 the third with 1.75.
                                                // The last test, < 100, always holds.
                                                ALL.pom_int = UnityEngine.Random.Range(0, 100);
                                                ALL.pom_float = 1;
                                                if (ALL.pom_int < 33)
                                                {
                                                    // The shown bonus sprite is copied from the matching
                                                    // chest's opened child, so it reflects the roll
                                                    // rather than the chest picked.
                                                    transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1] + "_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite = transform.parent.Find("phoenix_chest1_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite;
                                                    ALL.pom_float = 1.25f;
                                                }
                                                else
                                                if (ALL.pom_int < 66)
                                                {
                                                    transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1] + "_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite = transform.parent.Find("phoenix_chest2_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite;
                                                    ALL.pom_float = 1.5f;
                                                }
                                                else
                                                if (ALL.pom_int < 100)
                                                {
                                                    transform.parent.Find("phoenix_chest" + akciaPoKliknuti.Split('x')[1] + "_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite = transform.parent.Find("phoenix_chest3_opened").transform.Find("bonus").GetComponent<SpriteRenderer>().sprite;
                                                    ALL.pom_float = 1.75f;
                                                }

                                                // Multiplies and truncates: tap_money 33 at 1.25
                                                // gives 41.25, stored as 41, and win_txt then shows
                                                // 41 * 75 = 3075.
                                                PlayerPrefs.SetInt("tap_money", (int)(PlayerPrefs.GetInt("tap_money") * ALL.pom_float));
                                                GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("tap_money") * 75;

                                                Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, ALL.newVector3(0, 0, -30), new Quaternion());

                                                // The event closes in two delayed steps, after 1 s
                                                // and 2.5 s of scaled time.
                                                Invoke("close_inferno_event1", 1f);
                                                Invoke("close_inferno_event2", 2.5f);
                                            }
                                            break;

                                        case "chestky 1":
                                        case "chestky 2":
                                        case "chestky 3":
                                        case "chestky 4":
                                        case "chestky 5":
                                        case "chestky 6":
                                        case "chestky 7":
                                        case "chestky 8":
                                        case "chestky 9":
                                        case "chestky 10":
                                        case "chestky 11":
                                        case "chestky 12":
                                            // Chest grid picks disable their own collider first,
                                            // so the same chest cannot be hit again, then pass
                                            // this object to the manager.
                                            gameObject.GetComponent<BoxCollider>().enabled = false;

                                            FindObjectOfType<MANY_CHESTS_MANAGER>().choose_box(this.gameObject);
                                            break;
                                        case "p_chestky 1":
                                        case "p_chestky 2":
                                        case "p_chestky 3":
                                        case "p_chestky 4":
                                        case "p_chestky 5":
                                        case "p_chestky 6":
                                        case "p_chestky 7":
                                        case "p_chestky 8":
                                        case "p_chestky 9":
                                        case "p_chestky 10":
                                        case "p_chestky 11":
                                        case "p_chestky 12":
                                            // The p_chestky grid goes to ML_TREASUREHUNT_MANAGER,
                                            // in the same pattern as the other grids.
                                            gameObject.GetComponent<BoxCollider>().enabled = false;

                                            FindObjectOfType<ML_TREASUREHUNT_MANAGER>().choose_box(this.gameObject);
                                            break;

                                        case "tiky_chestky 1":
                                        case "tiky_chestky 2":
                                        case "tiky_chestky 3":
                                        case "tiky_chestky 4":
                                        case "tiky_chestky 5":
                                        case "tiky_chestky 6":
                                        case "tiky_chestky 7":
                                        case "tiky_chestky 8":
                                        case "tiky_chestky 9":
                                        case "tiky_chestky 10":
                                        case "tiky_chestky 11":
                                        case "tiky_chestky 12":
                                            gameObject.GetComponent<BoxCollider>().enabled = false;

                                            FindObjectOfType<ML_TIKY_MANAGER>().choose_box(this.gameObject);
                                            break;

                                        case "masky_chestky 1":
                                        case "masky_chestky 2":
                                        case "masky_chestky 3":
                                        case "masky_chestky 4":
                                        case "masky_chestky 5":
                                        case "masky_chestky 6":
                                        case "masky_chestky 7":
                                        case "masky_chestky 8":
                                        case "masky_chestky 9":
                                        case "masky_chestky 10":
                                        case "masky_chestky 11":
                                        case "masky_chestky 12":
                                            gameObject.GetComponent<BoxCollider>().enabled = false;

                                            FindObjectOfType<ML_MASKY_MANAGER>().choose_box(this.gameObject);
                                            break;

                                        case "worldtree_chestky 1":
                                        case "worldtree_chestky 2":
                                        case "worldtree_chestky 3":
                                        case "worldtree_chestky 4":
                                        case "worldtree_chestky 5":
                                        case "worldtree_chestky 6":
                                        case "worldtree_chestky 7":
                                        case "worldtree_chestky 8":
                                        case "worldtree_chestky 9":
                                        case "worldtree_chestky 10":
                                        case "worldtree_chestky 11":
                                        case "worldtree_chestky 12":
                                            gameObject.GetComponent<BoxCollider>().enabled = false;

                                            FindObjectOfType<ML_WORLDTREE_MANAGER>().choose_box(this.gameObject);
                                            break;


                                        case "djin_chestky 1":
                                        case "djin_chestky 2":
                                        case "djin_chestky 3":
                                        case "djin_chestky 4":
                                        case "djin_chestky 5":
                                        case "djin_chestky 6":
                                        case "djin_chestky 7":
                                            // The djin grid has seven chests and the oracle grid
                                            // four, instead of twelve.
                                            gameObject.GetComponent<BoxCollider>().enabled = false;
                                            FindObjectOfType<ML_DJIN1_MANAGER>().choose_box(this.gameObject);
                                            break;

                                        case "oracle_chestky 1":
                                        case "oracle_chestky 2":
                                        case "oracle_chestky 3":
                                        case "oracle_chestky 4":
                                            gameObject.GetComponent<BoxCollider>().enabled = false;
                                            FindObjectOfType<ML_ORACLE_MANAGER>().choose_box(this.gameObject);
                                            break;

                                        case "DAILY DOUBLE AWARD":
                                            // Needs a ready ad. The double-award button is hidden
                                            // and disabled before the ad, so it cannot be pressed
                                            // twice.
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                GameObject.Find("button_double_award").GetComponent<SpriteRenderer>().enabled = false;
                                                GameObject.Find("button_double_award").GetComponent<BoxCollider>().enabled = false;

                                                SLOTS.Zobraz_inter_reklamu(false);

                                                // Records the request time in pom_time and calls the
                                                // post-check after 0.45 s. It also raises
                                                // min_time_to_press_any_button_again_max to 150.
                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("post_check_skutocne_otvorenie_reklamy_double_award", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "boost 1":
                                        case "boost 2":
                                        case "boost 3":
                                        case "boost 4":
                                        case "boost 5":
                                        case "boost 6":
                                        case "boost 7":
                                            if (SLOTS.je_BIG_inter_reklama_ready(true) == true)
                                            {
                                                // boost 5 splits on the space into boost and 5. Only
                                                // a boost whose key boost N is still 0 starts, and
                                                // it uses the big ad check.
                                                pom_int = int.Parse(akciaPoKliknuti.Split(' ')[1]);

                                                if (PlayerPrefs.GetInt("boost " + pom_int) == 0)
                                                {
                                                    // The boost screen reset timer moves on before the
                                                    // big ad is requested with true.
                                                    GameObject.Find("boost_screen_reseter").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    SLOTS.Zobraz_inter_reklamu(true);
                                                    
                                                    pom_time = Time.realtimeSinceStartup;
                                                    // The boost post-check waits 0.75 s, longer than the
                                                    // 0.45 s used for the smaller ads.
                                                    Invoke("post_check_skutocne_otvorenie_reklamy", 0.75f);
                                                    min_time_to_press_any_button_again_max = 150;
                                                }
                                            }
                                            break;

                                        case "open quests":
                                        case "open bonus":
                                            // Quests and bonus share one handler that opens the
                                            // quest screen with a card sound.
                                            open_quest_screen();
                                            SOUND_MANAGER.play_sound("CARDS", 0.5f);
                                            break;

                                        case "close bonus":
                                            close_quest_screen();
                                            break;

                                        case "abadon quest0":
                                        case "abadon quest1":
                                        case "abadon quest2":
                                            // Substring(12, 1) takes the character after abadon
                                            // quest, so index 12 of abadon quest2 is 2. Only a
                                            // single-digit index can be read this way.
                                            ALL.QUESTS_MANAGER_LINK.abadon_quest_and_get_different(int.Parse(akciaPoKliknuti.Substring(12,1)));
                                            break;

                                        case "return to menu":
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            // Steps back with true, unlike the STEP BACK case,
                                            // which passes no argument.
                                            SLOTS.STEP_BACK(true);
                                            break;

                                        case "resort buy button":
                                            if (last_selected_resort_item != null)
                                            {
                                                // Opens the buy/sell window with the item's price,
                                                // BUY and its name. It rewires the shared YES button
                                                // to resort buy button CONFIRM; the sell case
                                                // rewires the same button to the sell confirm.
                                                GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("resort_buy_sell_window").transform.Find("txt").GetComponent<TextMesh>().text = SLOTS.ADD_DOTS_TO_MONEY_AFTER(RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item)) + "";
                                                GameObject.Find("resort_buy_sell_window").transform.Find("txt3").GetComponent<TextMesh>().text = "BUY";
                                                GameObject.Find("resort_buy_sell_window").transform.Find("txt_nadpis").GetComponent<TextMesh>().text = RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item) + "";
                                                GameObject.Find("resort_buy_sell_window").transform.Find("YES").GetComponent<Button>().akciaPoKliknuti = "resort buy button CONFIRM"; 
                                            }
                                            else
                                            {
                                                // With no selection the window opens with whatever
                                                // text and YES action it last held.
                                                GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 1;
                                            }
                                            break;

                                        case "resort buy button CONFIRM":
                                            GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 0;
                                            // The buy succeeds when price <= money. A short
                                            // balance reports the gap: a price of 5000 with 3200
                                            // money gives YOU NEED followed by 1800 passed through
                                            // ADD_DOTS_TO_MONEY_AFTER.
                                            ALL.pom_int = RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item);
                                            if (ALL.pom_int <= PlayerPrefs.GetInt("money"))
                                            {
                                                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item));
                                                SLOTS.refresh_money();

                                                // The first purchase of each item name also adds 20
                                                // to spin_counter. BUY_EXP_REWARD_<name> records
                                                // this, so later purchases of the same name do not.
                                                if (PlayerPrefs.GetInt("BUY_EXP_REWARD_" + RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item)) == 0)
                                                {
                                                    PlayerPrefs.SetInt("BUY_EXP_REWARD_" + RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item), 1);
                                                    PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + 20);
                                                    Camera.main.GetComponent<SLOTS>().refresh_experience();
                                                }

                                                // The success banner shows the item's sprite, and a
                                                // boom effect spawns at the item.
                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item) + " \nBOUGHT SUCCESSFULLY", last_selected_resort_item.GetComponent<SpriteRenderer>().sprite);
                                                Instantiate(FindObjectOfType<SLOTS>().boom_gui, last_selected_resort_item.transform.position, new Quaternion());
                                                // The status changes to bought and the resort
                                                // reloads after payment. Selection is cancelled
                                                // last.
                                                RESORT_MANAGER.change_resort_item_STATUS("bought");

                                                RESORT_MANAGER.RELOAD_WHOLE_RESORT();
                                                ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
                                                cancel_resort_item_selection();
                                            }
                                            else
                                            {
                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("YOU NEED " + SLOTS.ADD_DOTS_TO_MONEY_AFTER(ALL.pom_int - PlayerPrefs.GetInt("money")) + " MORE");
                                            }

                                            break;

                                        case "resort sell button":
                                            GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 1;
                                            // The sell price is half, truncated: 2501 * 1f / 2f =
                                            // 1250.5, shown and paid as 1250.
                                            GameObject.Find("resort_buy_sell_window").transform.Find("txt").GetComponent<TextMesh>().text = "+" + SLOTS.ADD_DOTS_TO_MONEY_AFTER((int)(RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item) * 1f / 2f)) + "";
                                            GameObject.Find("resort_buy_sell_window").transform.Find("txt3").GetComponent<TextMesh>().text = "SELL";
                                            GameObject.Find("resort_buy_sell_window").transform.Find("txt_nadpis").GetComponent<TextMesh>().text = RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item) + "";
                                            GameObject.Find("resort_buy_sell_window").transform.Find("YES").GetComponent<Button>().akciaPoKliknuti = "resort sell button CONFIRM";
                                            break;

                                        case "resort sell button CONFIRM":
                                            GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 0;

                                            // Selling pays the same truncated half shown in the
                                            // window, then sets the status to owned.
                                            ALL.FX_MANAGER_LINK.particle_efekt30 = true;
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item) * 1f / 2f));
                                            SLOTS.refresh_money();
                                            Instantiate(FindObjectOfType<SLOTS>().boom_gui, last_selected_resort_item.transform.position, new Quaternion());
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(RESORT_MANAGER.zisti_nazov_resort_itemu(last_selected_resort_item) + " SOLD FOR \n+ " + SLOTS.ADD_DOTS_TO_MONEY_AFTER((int)(RESORT_MANAGER.zisti_cenu_resort_itemu(last_selected_resort_item) * 1f / 2f)) + " ", last_selected_resort_item.GetComponent<SpriteRenderer>().sprite);
                                            RESORT_MANAGER.change_resort_item_STATUS("owned");

                                            // Reloads the resort after the status change, then
                                            // cancels the selection.
                                            RESORT_MANAGER.RELOAD_WHOLE_RESORT();
                                            cancel_resort_item_selection();
                                            break;

                                        case "resort buy sell window close":
                                            GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state = 0;
                                            break;

                                        case "options service code open":
                                            // Opens the text-entry panel with the ENTER CODE
                                            // caption. The report-bug case uses the same panel
                                            // with different text.
                                            GameObject.Find("enter_cheat_code").transform.Find("txt_bg").GetComponent<TextMesh>().text = "ENTER CODE:";
                                            GameObject.Find("enter_cheat_code").transform.Find("txt_bg2").GetComponent<TextMesh>().text = "";
                                            GameObject.Find("enter_cheat_code").GetComponent<ALL_scale_by_state>().state = 1;
                                            // Both panel openers enable the input field, its Text
                                            // and the Canvas, then shrink options with moving away
                                            // allowed.
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.InputField>().enabled = true;
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().enabled = true;
                                            GameObject.Find("Canvas").GetComponent<Canvas>().enabled = true;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                            break;

                                        case "options service report bug":
                                            GameObject.Find("enter_cheat_code").GetComponent<ALL_scale_by_state>().state = 1;
                                            GameObject.Find("enter_cheat_code").transform.Find("txt_bg").GetComponent<TextMesh>().text = "SUBMIT FOUND BUG";
                                            GameObject.Find("enter_cheat_code").transform.Find("txt_bg2").GetComponent<TextMesh>().text = "-Explain steps how can we replicate the bug" + "\n" + "-Idea how can the game be better?" + "\n" + "- Provide e-mail - we will send you reward" + "\n\nThank you for your help making this game better!";
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.InputField>().enabled = true;
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().enabled = true;
                                            GameObject.Find("Canvas").GetComponent<Canvas>().enabled = true;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                            break;

                                        case "options service code close":
                                            GameObject.Find("enter_cheat_code").GetComponent<ALL_scale_by_state>().state = 0;
                                            // Closing disables the input, its Text and the Canvas,
                                            // and clears blur.
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.InputField>().enabled = false;
                                            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().enabled = false;
                                            GameObject.Find("Canvas").GetComponent<Canvas>().enabled = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            break;

                                        case "SECOND DAY RETURN":
                                            // Hides the second-day panel, plays cheers and awards
                                            // a legendary chest, with a 100 cooldown.
                                            GameObject.Find("ACTION_SECOND_DAY_RETURN").GetComponent<scale_by_state>().state = 0;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            min_time_to_press_any_button_again = 100;
                                            ALL.FX_MANAGER_LINK.particle_efekt13 = true;
                                            SOUND_MANAGER.play_sound("CHEER_big1", 0.5f);
                                            SOUND_MANAGER.play_sound("yeah", 1f);
                                            SLOTS.AWARD_CHEST_LEGENDARY();
                                            break;

                                        case "options service code enter":
                                            // Reads the typed text from the input's Text. A code
                                            // counts only if its own PlayerPrefs key is still 0,
                                            // so each listed code works once. An unknown code also
                                            // reads 0 and still shows the jackpot effect and
                                            // SUCCESSFULL.
                                            ALL.pom_string4 = GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().text;
                                            ALL.pom_int = PlayerPrefs.GetInt(ALL.pom_string4);

                                            // Logs every entry with the whole press history
                                            // attached.
                                            SLOTS.ANALYTIKY_LOG_EVENT("ENTERED CODE " + Application.version, "ENTERED CODE = " + ALL.pom_string4, "ENTERED CODE = " + ALL.pom_string4 + " " + PlayerPrefs.GetString("BUTTONS_SEQUENCE"), 1);
                                            // pom_int10 becomes 1 only when a listed code was
                                            // applied, and it alone decides whether the panel
                                            // closes below.
                                            ALL.pom_int10 = 0;
                                            if (PlayerPrefs.GetInt(ALL.pom_string4) == 0)
                                            {
                                                Instantiate(ALL.SLOTS_LINK.reward_jackpot_velky_prefab, new Vector3(0, 0, -100), new Quaternion());

                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("SUCCESSFULL");

                                                if (ALL.pom_string4 == "reset")
                                                {
                                                    // reset wipes all PlayerPrefs and reloads the scene
                                                    // at build index 0.
                                                    PlayerPrefs.DeleteAll();
                                                    Application.LoadLevel(0);
                                                }

                                                if(ALL.pom_string4 == "test_time")
                                                {
                                                    // test_time moves the clock forward 60 * 10000 =
                                                    // 600000 s, about 6.9 days. Its key is not written,
                                                    // so it can be entered again.
                                                    ALL.DATETIME_PLUS_ADD_SECS(60 * 10000);
                                                }

                                                // Each of the four codes in this run marks its own
                                                // key used and awards three random chests.
                                                if (ALL.pom_string4 == "GU7C_877_PWS_77L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.pom_int10 = 1;
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                }

                                                if (ALL.pom_string4 == "1XDC_99G_799_W76TL")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.pom_int10 = 1;
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                }

                                                if (ALL.pom_string4 == "PU7C_8E77_RER_77L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.pom_int10 = 1;
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                }

                                                if (ALL.pom_string4 == "1RRE_99G_7WW_W76TL")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.pom_int10 = 1;
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                    SLOTS.AWARD_CHEST_RANDOM();
                                                }

                                                // The remaining codes come in pairs that grant the
                                                // same resources, purchace1 through purchace6. Each
                                                // code sets its own key, so both codes in a pair can
                                                // be used once each.
                                                if (ALL.pom_string4 == "UUC_HCG_PWS_8TL")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace1");
                                                    ALL.pom_int10 = 1;
                                                }
                                                else
                                                if (ALL.pom_string4 == "9XDC_HCG_77S_W6TL")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace1");
                                                    ALL.pom_int10 = 1;
                                                }

                                                if (ALL.pom_string4 == "Q1QXDC_HYG_7WS_Y98")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace2");
                                                    ALL.pom_int10 = 1;
                                                }
                                                else
                                                if (ALL.pom_string4 == "8X5C_11G_77S_69L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace2");
                                                    ALL.pom_int10 = 1;
                                                }

                                                if (ALL.pom_string4 == "XRRDC_556_7WS_898")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace3");
                                                    ALL.pom_int10 = 1;
                                                } else
                                                if (ALL.pom_string4 == "X5C_1RRYG_77S_69L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace3");
                                                    ALL.pom_int10 = 1;
                                                }

                                                if (ALL.pom_string4 == "7XSA_6668_7WW6S_898")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace4");
                                                    ALL.pom_int10 = 1;
                                                } else
                                                if (ALL.pom_string4 == "Y5C_161G_Y7S_696L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace4");
                                                    ALL.pom_int10 = 1;
                                                }

                                                if (ALL.pom_string4 == "XAC7_9SS_7WS9_898")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace5");
                                                    ALL.pom_int10 = 1;
                                                } else
                                                if (ALL.pom_string4 == "X9SC_1J7G_7JS_69L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace5");
                                                    ALL.pom_int10 = 1;
                                                }

                                                if (ALL.pom_string4 == "6XJC_8J4_799JS_8J8")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace6");
                                                    ALL.pom_int10 = 1;
                                                } else
                                                if (ALL.pom_string4 == "5X5J_1551G_77J_69L")
                                                {
                                                    PlayerPrefs.SetInt(ALL.pom_string4, 1);
                                                    ALL.SLOTS_LINK.purchace_get_resources("purchace6");
                                                    ALL.pom_int10 = 1;
                                                }
                                            }

                                            // The panel closes and the input text resets only when
                                            // a code took effect. Otherwise the panel stays open
                                            // for another try.
                                            if(ALL.pom_int10 == 1)
                                            {
                                                GameObject.Find("enter_cheat_code").GetComponent<ALL_scale_by_state>().state = 0;
                                                GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.InputField>().enabled = false;
                                                GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().enabled = false;
                                                GameObject.Find("Canvas").GetComponent<Canvas>().enabled = false;
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                                GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().text = "ENTER_CODE_HERE";
                                            }

                                            break;

                                        case "options credits open":
                                            // Credits open: the background fades to state 1, and
                                            // the text resets to its start position and starts
                                            // moving.
                                            GameObject.Find("credits_bg").GetComponent<fade_in_out_by_state>().enabled = true;
                                            GameObject.Find("credits_bg").GetComponent<fade_in_out_by_state>().state = 1;
                                            GameObject.Find("credits_text").GetComponent<credits_move_up>().enabled = true;
                                            GameObject.Find("credits_text").GetComponent<credits_move_up>().state = 1;
                                            GameObject.Find("credits_text").transform.localPosition = GameObject.Find("credits_text").GetComponent<credits_move_up>().start_pos;
                                            // Enables the buttons under credits_text and
                                            // credits_bg. The close case later disables them.
                                            setAllButtonsInMainHangarActive("credits_text", true);
                                            setAllButtonsInMainHangarActive("credits_bg", true);
                                            break;

                                        case "options credits close":
                                            GameObject.Find("credits_bg").GetComponent<fade_in_out_by_state>().state = 0;
                                            GameObject.Find("credits_text").GetComponent<credits_move_up>().state = 0;
                                            setAllButtonsInMainHangarActive("credits_text", false);
                                            // Closing disables the credits_text buttons but only
                                            // the colliders under credits_bg.
                                            setAllCollidersActive("credits_bg", false);
                                            break;

                                        case "buy this world":
                                            // A two-tap purchase. The first tap shows the parent's
                                            // buy2 sprite as a confirmation, and the second tap
                                            // buys.
                                            if (transform.parent.transform.Find("buy2").GetComponent<SpriteRenderer>().enabled == false)
                                            {
                                                transform.parent.transform.Find("buy2").GetComponent<SpriteRenderer>().enabled = true;
                                            }
                                            else
                                            {
                                                // The price comes from which buy_sprites entry this
                                                // button shows. Indices 0 to 8 map to 2000, 10000,
                                                // 25000, 50000, 100000, 250000, 750000, 2000000 and
                                                // 5000000.
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[0])
                                                {
                                                    ALL.pom_int5 = 2000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[1])
                                                {
                                                    ALL.pom_int5 = 10000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[2])
                                                {
                                                    ALL.pom_int5 = 25000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[3])
                                                {
                                                    ALL.pom_int5 = 50000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[4])
                                                {
                                                    ALL.pom_int5 = 100000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[5])
                                                {
                                                    ALL.pom_int5 = 250000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[6])
                                                {
                                                    ALL.pom_int5 = 750000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[7])
                                                {
                                                    ALL.pom_int5 = 2000000;
                                                }
                                                else
                                                if (gameObject.GetComponent<SpriteRenderer>().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites[8])
                                                {
                                                    ALL.pom_int5 = 5000000;
                                                }

                                                // Money must cover the whole price; an exact match
                                                // is enough.
                                                if (PlayerPrefs.GetInt("money") >= ALL.pom_int5)
                                                {
                                                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ALL.pom_int5);
                                                    ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                    Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, transform.position, new Quaternion());
                                                    // The unlock is stored per world sprite name and
                                                    // collection index, as <sprite
                                                    // name>[<index>]_unlocked_via_money set to 1.
                                                    PlayerPrefs.SetInt(gameObject.transform.parent.GetComponent<SpriteRenderer>().sprite.name + "["+SLOT_WORLDS_MANAGER.set_poprehadzuj_index +"]" + "_unlocked_via_money", 1);
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("SLOT WORLD BOUGHT\nSUCCESSFULLY", gameObject.transform.parent.GetComponent<SpriteRenderer>().sprite);
                                                    FX_MANAGER.vypis_text_na_screen_next();
                                                    // Places and scales the image in EFEKT_SUPER_TEXT
                                                    // after the two banner calls, then refreshes the
                                                    // world visuals.
                                                    GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localPosition = ALL.newVector3(-6.15f, 2.44f, -0.4f);
                                                    GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.86f;
                                                    ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
                                                    min_time_to_press_any_button_again = 10;
                                                }
                                                else
                                                {
                                                    // A short balance shows the missing amount: a price
                                                    // of 10000 with 7500 money gives 2500. The coin shop
                                                    // then opens.
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("BUY MISSING " + (ALL.pom_int5 - PlayerPrefs.GetInt("money")) + "+ \nCOINS HERE");
                                                    NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                                    ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
                                                    min_time_to_press_any_button_again = 10;
                                                }
                                            }

                                            // The money display refreshes on both taps.
                                            SLOTS.refresh_money();
                                            break;
                                        case "OPEN PLAYER CHEST 1":
                                            // Opening needs at least one owned chest of this tier
                                            // and no CHEST_REWARDING_ANIMATION in the scene, so a
                                            // second chest cannot start while one is playing.
                                            if (PlayerPrefs.GetInt("OWNED_CHEST_1") > 0 && GameObject.Find("CHEST_REWARDING_ANIMATION") == null)
                                            {
                                                // The counter is decremented before the chest
                                                // spawns, and all three tier counters are redrawn
                                                // afterwards.
                                                PlayerPrefs.SetInt("OWNED_CHEST_1", PlayerPrefs.GetInt("OWNED_CHEST_1") - 1);

                                                SLOTS.SPAWN_REWARDING_CHEST(1);

                                                ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position, new Quaternion());

                                                for (int i = 1; i <= 3; i++)
                                                {
                                                    GameObject.Find("SCREEN_CHESTS").transform.Find("counter_" + i).transform.Find("txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("OWNED_CHEST_" + i);
                                                }
                                            }
                                            break;
                                        case "OPEN PLAYER CHEST 2":
                                            // Tier 2 follows the same steps with OWNED_CHEST_2.
                                            if (PlayerPrefs.GetInt("OWNED_CHEST_2") > 0 && GameObject.Find("CHEST_REWARDING_ANIMATION") == null)
                                            {
                                                PlayerPrefs.SetInt("OWNED_CHEST_2", PlayerPrefs.GetInt("OWNED_CHEST_2") - 1);

                                                SLOTS.SPAWN_REWARDING_CHEST(2);

                                                ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position, new Quaternion());

                                                for (int i = 1; i <= 3; i++)
                                                {
                                                    GameObject.Find("SCREEN_CHESTS").transform.Find("counter_" + i).transform.Find("txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("OWNED_CHEST_" + i);
                                                }
                                            }
                                            break;
                                        case "OPEN PLAYER CHEST 3":
                                            // Tier 3 follows the same steps with OWNED_CHEST_3.
                                            if (PlayerPrefs.GetInt("OWNED_CHEST_3") > 0 && GameObject.Find("CHEST_REWARDING_ANIMATION") == null)
                                            {
                                                PlayerPrefs.SetInt("OWNED_CHEST_3", PlayerPrefs.GetInt("OWNED_CHEST_3") - 1);


                                                SLOTS.SPAWN_REWARDING_CHEST(3);


                                                ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position, new Quaternion());



                                                for (int i = 1; i <= 3; i++)
                                                {
                                                    GameObject.Find("SCREEN_CHESTS").transform.Find("counter_" + i).transform.Find("txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("OWNED_CHEST_" + i);
                                                }
                                            }
                                            break;
                                        case "purchace sale":
                                            // Opens the current sale, if any, with true.
                                            OPEN_CURRENT_SALE_IF_ANY(true);
                                            break;

                                        case "open purchace":
                                        case "options shop":
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            break;

                                        case "open purchace2":
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP2();
                                            break;

                                        case "close purchace":
                                            // Closes the shop with a 20 cooldown.
                                            min_time_to_press_any_button_again = 20;
                                            BRUTAL_CLOSE_PURCHASE(false);
                                            break;

                                        case "exit confirm no":
                                            // Sets SLOTS.exit_countdown to 1.
                                            SLOTS.exit_countdown = 1;
                                            break;

                                        case "exit confirm yes":
                                            // The first exit on this install is logged once, with
                                            // the time bucketed in tens of seconds: Time.time 437
                                            // gives 43.
                                            if (PlayerPrefs.GetInt("first exit") == 0)
                                            {
                                                PlayerPrefs.SetInt("first exit", 1);
                                                SLOTS.ANALYTIKY_LOG_EVENT("first  exit in secs/10" + (int)(UnityEngine.Time.time / 10f), "first  exit in secs/10" + (int)(UnityEngine.Time.time / 10f), "first  exit in secs/10" + (int)(UnityEngine.Time.time / 10f), 1);
                                            }

                                            // Appends the level, the game_enter_spins count and
                                            // the real-time seconds since session_start_time to
                                            // PLAY_SEQUENCE.
                                            PlayerPrefs.SetString("PLAY_SEQUENCE", PlayerPrefs.GetString("PLAY_SEQUENCE") + " EXIT PRESSED [LVL=" + PlayerPrefs.GetInt("level") + ",SPINS PLAYED THIS SESSION" + PlayerPrefs.GetInt("game_enter_spins") + " SESSION TIME INGAME=" + (UnityEngine.Time.realtimeSinceStartup - SLOTS.session_start_time) + "]");

                                            // Exit analytics: the big, small and combined ad view
                                            // counts, the in-boost count, then both sequences.
                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT GA_POZRETA_REKLAMA_VELKA" + Application.version, "GAME EXIT GA_POZRETA_REKLAMA_VELKA", "GAME EXIT GA_POZRETA_REKLAMA_VELKA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA"));
                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT GA_POZRETA_REKLAMA_MALA" + Application.version, "GAME EXIT GA_POZRETA_REKLAMA_MALA", "GAME EXIT GA_POZRETA_REKLAMA_MALA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA"));
                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT GA_POZRETA_REKLAMA_SPOLU" + Application.version, "GAME EXIT GA_POZRETA_REKLAMA_SPOLU", "GAME EXIT GA_POZRETA_REKLAMA_SPOLU", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA") + PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA"));

                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT GA_POZRETA_REKLAMA_IN_BOOST" + Application.version, "GAME EXIT GA_POZRETA_REKLAMA_IN_BOOST", "GAME EXIT GA_POZRETA_REKLAMA_IN_BOOST", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_IN_BOOST"));

                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT with PLAY SEQUENCE " + Application.version, "GAME EXIT with PLAY SEQUENCE = " + PlayerPrefs.GetString("PLAY_SEQUENCE"), "GAME EXIT with PLAY SEQUENCE B = " + PlayerPrefs.GetString("PLAY_SEQUENCE"), 1);

                                            SLOTS.ANALYTIKY_LOG_EVENT("GAME EXIT with BUTTONS SEQUENCE " + Application.version, "GAME EXIT with BUTTONS SEQUENCE = " + PlayerPrefs.GetString("BUTTONS_SEQUENCE"), "GAME EXIT with BUTTONS SEQUENCE B = " + PlayerPrefs.GetString("BUTTONS_SEQUENCE"), 1);
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                                            // Shows ACTION_END_RETURN and enables its
                                            // GAME_ENDING_LAST_SECS. The install-offer cases below
                                            // check that component to tag their analytics as
                                            // exit-time.
                                            GameObject.Find("ACTION_END_RETURN").GetComponent<scale_by_state>().state = 1;
                                            GameObject.Find("ACTION_END_RETURN").GetComponent<GAME_ENDING_LAST_SECS>().enabled = true;
                                            break;

                                        case "music":
                                            // Settings toggles treat 0 as one state and any other
                                            // value as the other: 0 becomes 1 and anything else
                                            // becomes 0. Each toggle ends with a cooldown of 2 and
                                            // refresh_options.
                                            if (PlayerPrefs.GetInt("music") == 0)
                                            {
                                                PlayerPrefs.SetInt("music", 1);
                                            }
                                            else
                                            {
                                                PlayerPrefs.SetInt("music", 0);
                                            }
                                            min_time_to_press_any_button_again = 2;
                                            refresh_options();
                                            break;

                                        case "sounds":

                                            if (PlayerPrefs.GetInt("sounds") == 0)
                                            {
                                                PlayerPrefs.SetInt("sounds", 1);
                                            }
                                            else
                                            {
                                                PlayerPrefs.SetInt("sounds", 0);
                                            }

                                            min_time_to_press_any_button_again = 2;
                                            refresh_options();
                                            break;


                                        case "vibration":

                                            if (PlayerPrefs.GetInt("vibration") == 0)
                                            {
                                                PlayerPrefs.SetInt("vibration", 1);
                                            }
                                            else
                                            {
                                                PlayerPrefs.SetInt("vibration", 0);
                                            }
                                            min_time_to_press_any_button_again = 2;
                                            refresh_options();
                                            break;

                                        case "notifications":

                                            if (PlayerPrefs.GetInt("notifications") == 0)
                                            {
                                                PlayerPrefs.SetInt("notifications", 1);
                                            }
                                            else
                                            {
                                                PlayerPrefs.SetInt("notifications", 0);
                                            }
                                            min_time_to_press_any_button_again = 2;
                                            refresh_options();
                                            break;

                                        case "wheel of fortune spin":
                                            // Spins only while the first KOLESO_ROTATION_SCRIPT is
                                            // not rotating, so taps during a spin are ignored.
                                            if (FindObjectOfType<KOLESO_ROTATION_SCRIPT>().rotating_going == false)
                                            {
                                                SOUND_MANAGER.play_sound("win5", 0.75f);
                                                ALL.SLOTS_LINK.roztoc_koleso();
                                            }
                                            break;
                                        case "wheel of fortune 5 COLLECT":
                                            // Collects the five-wheel result through SLOTS_LINK.
                                            ALL.SLOTS_LINK.collectni_5_koleso();
                                            break;

                                        case "close napoveda resort purchace2":
                                            {
                                                // Opens the spins shop from the resort overlay and
                                                // fades the overlay out.
                                                NEW_TOTAL_OPEN_PURCHACE_SHOP2();
                                                min_time_to_press_any_button_again = 20;
                                                this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_everything_inside_start = true;
                                            }
                                            break;

                                        case "RESORT_HELP":
                                            min_time_to_press_any_button_again = 50;
                                            // Counts help openings, hides resort_minihelp, and
                                            // spawns the resort chest help overlay.
                                            PlayerPrefs.SetInt("resort_help_opened", PlayerPrefs.GetInt("resort_help_opened") + 1);
                                            GameObject.Find("resort_minihelp").GetComponent<goTo2>().state = 0;
                                            Instantiate(ALL.SLOTS_LINK.napoveda_resort_kupovanie_chestiek);
                                            break;

                                        case "purchace 0":
                                            {
                                                // Mutes the sound manager, then counts presses in
                                                // reset_secret. The count is kept in PlayerPrefs
                                                // across sessions, so the ninth press in total wipes
                                                // all PlayerPrefs, the counter included, and reloads
                                                // scene 0.
                                                Camera.main.GetComponent<SOUND_MANAGER>().soundless = true;
                                                PlayerPrefs.SetInt("reset_secret", PlayerPrefs.GetInt("reset_secret") + 1);

                                                if (PlayerPrefs.GetInt("reset_secret") > 8)
                                                {
                                                    PlayerPrefs.DeleteAll();
                                                    Application.LoadLevel(0);
                                                }                                                
                                            }
                                            break;
                                        case "purchace 2":
                                            // Shop buttons map by offset: purchace 2 buys
                                            // purchace1, up to purchace 7 buying purchace6. Each
                                            // press is logged as a YES event.
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace1");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 1 YES", "GA PURCHACE 1 YES", 1);                                           
                                            break;
                                        case "purchace 3":
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace2");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 2 YES", "GA PURCHACE 2 YES", 1);
                                            break;
                                        case "purchace 4":
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace3");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 3 YES", "GA PURCHACE 3 YES", 1);
                                            break;
                                        case "purchace 5":
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace4");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 4 YES", "GA PURCHACE 4 YES", 1);
                                            break;
                                        case "purchace 6":
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace5");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 5 YES", "GA PURCHACE 5 YES", 1);
                                            break;
                                        case "purchace 7":
                                            FindObjectOfType<Purchaser>().BuyConsumable("purchace6");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 6 YES", "GA PURCHACE 6 YES", 1);
                                            break;

                                        case "purchace2 1":
                                            // The second shop maps its buttons to spins1, spins2,
                                            // chests1, chests2 and bundle1.
                                            FindObjectOfType<Purchaser>().BuyConsumable("spins1");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 1 YES", "GA PURCHACE2 1 YES", 1);
                                            break;
                                        case "purchace2 2":
                                            FindObjectOfType<Purchaser>().BuyConsumable("spins2");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 2 YES", "GA PURCHACE2 2 YES", 1);
                                            break;
                                        case "purchace2 3":
                                            FindObjectOfType<Purchaser>().BuyConsumable("chests1");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 3 YES", "GA PURCHACE2 3 YES", 1);
                                            break;
                                        case "purchace2 4":
                                            FindObjectOfType<Purchaser>().BuyConsumable("chests2");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 4 YES", "GA PURCHACE2 4 YES", 1);
                                            break;
                                        case "purchace2 5":
                                            FindObjectOfType<Purchaser>().BuyConsumable("bundle1");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 5 YES", "GA PURCHACE2 5 YES", 1);
                                            break;


                                        case "purchace2 6":
                                            // After two install clicks only a message shows.
                                            // Otherwise the shop closes and the install popup
                                            // opens.
                                            if (PlayerPrefs.GetInt("player_clicked_on_install_other_slots") >= 2)
                                            {
                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("BOTH INSTALLATIONS COMPLETED");
                                            }
                                            else
                                            {
                                                min_time_to_press_any_button_again = 20;
                                                BRUTAL_CLOSE_PURCHASE(false);

                                                NEW_TOTAL_OPEN_INSTALL_GAME1_POPUP(true);

                                                // vypni_blur is set false before zapni_blur is set
                                                // true, so the blur flags end in the on state.
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE2 6 YES", "GA PURCHACE2 6 YES", 1);
                                            }

                                            break;
                                        case "fast mode":
                                            // Marks the fast-spin help as seen, toggles fast_mode
                                            // between 0 and 1 with a sound for each, then
                                            // refreshes.
                                            PlayerPrefs.SetInt("napoveda_fast_spin", 1);
                                            if (PlayerPrefs.GetInt("fast_mode") == 0)
                                            {
                                                PlayerPrefs.SetInt("fast_mode", 1);
                                                SOUND_MANAGER.play_sound("item_sfx6", 0.5f);
                                            }
                                            else
                                            {
                                                PlayerPrefs.SetInt("fast_mode", 0);
                                                SOUND_MANAGER.play_sound("ingame_popup2", 0.3f);
                                            }
                                            SLOTS.fast_mode_refresh();
                                            break;


                                        case "levelup":
                                            {
                                                // Levelup completes only while level_up is below y =
                                                // 7. SLOTS.CHEAT_SPINS gets 10 added before
                                                // dokonci_levelup runs.
                                                if (GameObject.Find("level_up").transform.position.y < 7)
                                                {
                                                    SLOTS.CHEAT_SPINS = SLOTS.CHEAT_SPINS + 10;
                                                    dokonci_levelup();
                                                }
                                            }
                                            break;

                                        case "giga win speedup":
                                            // Speeds up the win animation: the root to 9 ticks per
                                            // fixed update, the button and counting text to 7. The
                                            // object tagged giga win must exist.
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.FindGameObjectWithTag("giga win").transform.Find("button").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 7;
                                            GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().tick_per_fixedupdate = 7;
                                            break;

                                        case "giga win collect":

                                            // Destroy takes effect at the end of the frame, so the
                                            // later lookup by the same tag still finds the object
                                            // for the quest tick.
                                            Destroy(GameObject.FindGameObjectWithTag("giga win"));

                                            ALL.FX_MANAGER_LINK.coin_fountain_fx = true;
                                            ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;

                                            // Adds fx_giga_win_collect_money to the balance before
                                            // the display refresh.
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + ALL.FX_MANAGER_LINK.fx_giga_win_collect_money
                                                );

                                            SLOTS.refresh_money();

                                            // Ticks quest 37 with WIN_MULTIPLIER times the
                                            // counter's money_goto, truncated to int.
                                            QUESTS_MANAGER.tick_quest_index(37, (int)(SLOTS.WIN_MULTIPLIER * GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto));

                                            ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                                            ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                                            ALL.FX_MANAGER_LINK.kruhovo_particlovy = true;
                                            ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
                                            break;

                                        case "jackpot win collect":

                                            // Jackpot collect matches giga win collect but does
                                            // not tick the quest.
                                            Destroy(GameObject.FindGameObjectWithTag("giga win"));

                                            ALL.FX_MANAGER_LINK.coin_fountain_fx = true;
                                            ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;

                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + ALL.FX_MANAGER_LINK.fx_giga_win_collect_money
                                                );

                                            SLOTS.refresh_money();

                                            ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                                            ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                                            ALL.FX_MANAGER_LINK.kruhovo_particlovy = true;
                                            ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
                                            break;

                                        case "tap exp speedup":
                                            // One tap in the event: a burst of 50 particles that
                                            // follow the target's bg, and 5 stars.
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").transform;
                                            GameObject.Find("particle_efekt_special_tap_stars").GetComponent<ParticleSystem>().Emit(5);

                                            // Restarts the bg's FX_CONTINUITY at state 0 with its
                                            // timer at 0, so each tap replays its animation from
                                            // the start.
                                            GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;


                                            // tap_exp rises by 1 and is stored back capped at 99.
                                            // pom_int is the displayed count, min(old + 1, 99).
                                            ALL.pom_int = PlayerPrefs.GetInt("tap_exp");
                                            PlayerPrefs.SetInt("tap_exp", ALL.pom_int + 1);
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 99);
                                            if (PlayerPrefs.GetInt("tap_exp") > 99)
                                            {
                                                PlayerPrefs.SetInt("tap_exp", 99);
                                            }
                                            // The target scale shrinks as taps grow, by a factor
                                            // of 1.2 - 0.6 * n / 30. n = 10 gives 1.0 and a (1.2,
                                            // 1.2, 1.2) scale, and n = 30 gives 0.6, which is 0.72
                                            // on each axis.
                                            GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().list_of_scales[1] = ALL.newVector3(1.2f, 1.2f, 1.2f) * (1.2f - 0.6f * ALL.pom_int / 30f);
                                            // Each tap gives the bg a new random spin speed
                                            // between -0.125 and 0.125 on z.
                                            GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, UnityEngine.Random.Range(-0.125f, 0.125f));
                                            GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int + "x";
                                            min_time_to_press_any_button_again = 10;
                                            // The shard effect is placed at the point where a ray
                                            // from Camera.main through Input.mousePosition hits,
                                            // not at the button.
                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_exper, ALL.pom_hit.point, new Quaternion());

                                            break;

                                        case "comet end collect":
                                            FindObjectOfType<ML_COMETRUN_MANAGER>().delayed_end3();
                                            break;

                                        case "tap disco speedup":
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("inside").transform.Find("bg").transform;
                                            GameObject.Find("particle_efekt_special_tap_stars").GetComponent<ParticleSystem>().Emit(5);

                                            GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;


                                            // The disco tap uses the same tap_exp step as the exp
                                            // tap, without the scale change.
                                            ALL.pom_int = PlayerPrefs.GetInt("tap_exp");
                                            PlayerPrefs.SetInt("tap_exp", ALL.pom_int + 1);
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 99);
                                            if (PlayerPrefs.GetInt("tap_exp") > 99)
                                            {
                                                PlayerPrefs.SetInt("tap_exp", 99);
                                            }

                                            GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, UnityEngine.Random.Range(-0.125f, 0.125f));
                                            GameObject.Find("MEGALINIA_EVENT_DISCO_TAP_GAME").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int + "x";
                                            // Both dancers get a new random spin speed between
                                            // -0.25 and 0.25.
                                            GameObject.Find("bg_tanecnik_pravy").GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, UnityEngine.Random.Range(-0.25f, 0.25f));
                                            GameObject.Find("bg_tanecnik_lavy").GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, UnityEngine.Random.Range(-0.25f, 0.25f));

                                            min_time_to_press_any_button_again = 10;
                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);

                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_exper, ALL.pom_hit.point, new Quaternion());
                                            break;

                                        case "tap money speedup":
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").transform;
                                            GameObject.Find("particle_efekt_special_tap_coins").GetComponent<ParticleSystem>().Emit(5);

                                            GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;


                                            // tap_money steps by 1, capped at 99 here. The display
                                            // reads n * 100, so 12 taps show 12 TAP = 1200x.
                                            ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                            PlayerPrefs.SetInt("tap_money", ALL.pom_int + 1);
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 99);
                                            if (PlayerPrefs.GetInt("tap_money") > 99)
                                            {
                                                PlayerPrefs.SetInt("tap_money", 99);
                                            }
                                            // The scale factor is 1.2 - 0.25 * n / 30, a gentler
                                            // shrink than the exp tap: n = 30 gives 0.95.
                                            GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().list_of_scales[1] = ALL.newVector3(1.2f, 1.2f, 1.2f) * (1.2f - 0.25f * ALL.pom_int / 30f);
                                            GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<rotateThis>().rot = ALL.newVector3(0, 0, UnityEngine.Random.Range(-0.125f, 0.125f));
                                            GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int * 100 + "x";
                                            min_time_to_press_any_button_again = 15;
                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_money, ALL.pom_hit.point, new Quaternion());
                                            break;

                                        case "tap pony speedup":


                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME").transform.Find("inside").transform.Find("bg").transform;
                                            GameObject.Find("particle_efekt_special_tap_coins").GetComponent<ParticleSystem>().Emit(5);

                                            GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;

                                            ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                            PlayerPrefs.SetInt("tap_money", ALL.pom_int + 1);
                                            // The pony and queen events allow up to 149 displayed
                                            // taps, and a stored value above 149 is set to 140.
                                            // The display reads n * 75, so 20 taps show 20 TAP =
                                            // 1500x.
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 149);
                                            if (PlayerPrefs.GetInt("tap_money") > 149)
                                            {
                                                PlayerPrefs.SetInt("tap_money", 140);
                                            }

                                            GameObject.Find("MEGALINIA_EVENT_PONY2_TAP_GAME").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int * 75 + "x";
                                            min_time_to_press_any_button_again = 5;

                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_money, ALL.pom_hit.point, new Quaternion());
                                            break;

                                        case "tap queen speedup":
                                            
                                            

                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("MEGALINIA_EVENT_QUEEN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            // The queen's particles follow the inside object
                                            // rather than its bg child, and no bg animation is
                                            // restarted here.
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("MEGALINIA_EVENT_QUEEN_TAP_GAME").transform.Find("inside");
                                            GameObject.Find("particle_efekt_special_tap_coins").GetComponent<ParticleSystem>().Emit(5);
                                            
                                            ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                            PlayerPrefs.SetInt("tap_money", ALL.pom_int + 1);
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 149);
                                            if (PlayerPrefs.GetInt("tap_money") > 149)
                                            {
                                                PlayerPrefs.SetInt("tap_money", 140);
                                            }

                                            GameObject.Find("MEGALINIA_EVENT_QUEEN_TAP_GAME").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int * 75 + "x";
                                            min_time_to_press_any_button_again = 5;

                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_money, ALL.pom_hit.point, new Quaternion());
                                            break;


                                        case "tap spartan speedup":
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside");
                                            GameObject.Find("particle_efekt_special_tap_coins").GetComponent<ParticleSystem>().Emit(5);

                                            // The spartan tap uses a 20 cooldown whether or not
                                            // the shield is up.
                                            min_time_to_press_any_button_again = 20;

                                            // A tap on a raised shield costs 10 tap_money, with a
                                            // floor of 0. It also replays the shield animation and
                                            // flashes damage, with spartan_damage called after
                                            // 0.15 s.
                                            if (GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<SpriteRenderer>().enabled)
                                            {
                                                ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                                PlayerPrefs.SetInt("tap_money", ALL.pom_int - 10);
                                                if (PlayerPrefs.GetInt("tap_money") < 0)
                                                {
                                                    PlayerPrefs.SetInt("tap_money", 0);
                                                }

                                                GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<FX_CONTINUITY>().state = 0;
                                                GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<FX_CONTINUITY>().timer = 0;
                                                GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<FX_CONTINUITY>().enabled = true;
                                                GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("damage").GetComponent<SpriteRenderer>().enabled = true;
                                                Invoke("spartan_damage", 0.15f);

                                                // The red explosion spawns at the shield's position.
                                                Instantiate(ALL.SLOTS_LINK.red_boom_explosion, GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").transform.position, new Quaternion());
                                            }
                                            else
                                            {
                                                // An unshielded tap adds 2, with the same reset to
                                                // 140 above 149.
                                                ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                                PlayerPrefs.SetInt("tap_money", ALL.pom_int + 2);
                                                ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 149);
                                                if (PlayerPrefs.GetInt("tap_money") > 149)
                                                {
                                                    PlayerPrefs.SetInt("tap_money", 140);
                                                }

                                                // A 20% chance (0 to 19 of 0 to 99) raises the
                                                // shield, which is hidden again after a random 1 to
                                                // 2.5 s. Float Range includes both ends.
                                                if (UnityEngine.Random.Range(0, 100) < 20)
                                                {
                                                    GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<SpriteRenderer>().enabled = true;
                                                    Invoke("spartan_shield_hide", UnityEngine.Random.Range(1f, 2.5f));
                                                    min_time_to_press_any_button_again = 20;
                                                }

                                                ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                                Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                                Instantiate(ALL.SLOTS_LINK.tap_fx_shards_money, ALL.pom_hit.point, new Quaternion());
                                            }

                                            // The text reads the stored value, so 37 shows 18 TAP
                                            // = 3700x because integer division halves the count.
                                            ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                            GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int / 2 + " TAP = " + ALL.pom_int * 100 + "x";
                                            // Re-enables and restarts the bg animation after every
                                            // spartan tap.
                                            GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().enabled = true;
                                            GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;
                                            break;
                                        
                                        case "tap inferno speedup":
                                            GameObject.FindGameObjectWithTag("giga win").GetComponent<FX_CONTINUITY>().tick_per_fixedupdate = 9;
                                            GameObject.Find("particle_efekt_special_tap").transform.position = GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.position;
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<ParticleSystem>().Emit(50);
                                            GameObject.Find("particle_efekt_special_tap").GetComponent<copy_position_via_update>().target = GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside");
                                            GameObject.Find("particle_efekt_special_tap_coins").GetComponent<ParticleSystem>().Emit(5);
                                            

                                            ALL.pom_int = PlayerPrefs.GetInt("tap_money");
                                            PlayerPrefs.SetInt("tap_money", ALL.pom_int + 1);
                                            ALL.pom_int = Mathf.Min(ALL.pom_int + 1, 149);
                                            if (PlayerPrefs.GetInt("tap_money") > 149)
                                            {
                                                PlayerPrefs.SetInt("tap_money", 140);
                                            }

                                            // The inferno text sits under inside2, not inside.
                                            GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside2").transform.Find("txt_info").GetComponent<TextMesh>().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int * 75 + "x";
                                            min_time_to_press_any_button_again = 10;

                                            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                                            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                                            Instantiate(ALL.SLOTS_LINK.tap_fx_shards_money, ALL.pom_hit.point, new Quaternion());


                                            // The inferno bg animation is re-enabled and restarted
                                            // after the count changes.
                                            GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().enabled = true;
                                            GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().state = 0;
                                            GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME").transform.Find("inside").transform.Find("bg").GetComponent<FX_CONTINUITY>().timer = 0;
                                            break;

                                        case "survey dotaznik ALPHA option1":
                                        case "survey dotaznik ALPHA option2":
                                        case "survey dotaznik ALPHA option3":
                                        case "survey dotaznik ALPHA option4":
                                        case "survey dotaznik ALPHA option5":
                                            // Any answer closes the survey, thanks the player,
                                            // spawns a tier 1 chest and logs the chosen option.
                                            GameObject.Find("survey_dotaznik").GetComponent<goTo2>().state = 0;
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("THANK YOU VERY MUCH!");
                                            SLOTS.SPAWN_REWARDING_CHEST(1);
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "SURVEY ALPHA " + akciaPoKliknuti, akciaPoKliknuti, 1);
                                            break;

                                        case "survey star 1":
                                        case "survey star 2":
                                        case "survey star 3":
                                        case "survey star 4":
                                        case "survey star 5":
                                            {
                                                GameObject.Find("button_survey2_confirm_txt").GetComponent<TextMesh>().text = "CONFIRM";

                                                // Star rating: all five filled stars are hidden,
                                                // then the first N are shown, so survey star 3 fills
                                                // 1 to 3.
                                                for (int i = 1; i <= 5; i++)
                                                {
                                                    transform.parent.Find("star" + i + "b").GetComponent<SpriteRenderer>().enabled = false;
                                                }

                                                for (int i = 1; i <= int.Parse((akciaPoKliknuti.Split(' '))[2]); i++)
                                                {
                                                    transform.parent.Find("star" + i + "b").GetComponent<SpriteRenderer>().enabled = true;
                                                }

                                                // The rating is stored under a key ending in the
                                                // grandparent's name. The close case reads those
                                                // keys for Button1 to Button4.
                                                PlayerPrefs.SetInt("v3.0_survey2_rated_stars___" + transform.parent.parent.name, int.Parse((akciaPoKliknuti.Split(' '))[2]));
                                            }
                                            break;

                                        case "survey2 close":
                                            GameObject.Find("survey_dotaznik2").GetComponent<goTo2>().state = 0;
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("THANK YOU VERY MUCH!");
                                            // Closing the second survey thanks the player and
                                            // spawns a tier 1 chest before the ratings are logged.
                                            SLOTS.SPAWN_REWARDING_CHEST(1);

                                            // Only rated questions, with at least 1 star, are
                                            // logged, with the star count as the event value. An
                                            // unrated key reads 0 and is skipped.
                                            if (PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button1") >= 1)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "SURVEY 3.0 BETA Button1 " + akciaPoKliknuti, akciaPoKliknuti, PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button1"));
                                            }
                                            if (PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button2") >= 1)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "SURVEY 3.0 BETA Button2 " + akciaPoKliknuti, akciaPoKliknuti, PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button2"));
                                            }
                                            if (PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button3") >= 1)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "SURVEY 3.0 BETA Button3 " + akciaPoKliknuti, akciaPoKliknuti, PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button3"));
                                            }
                                            if (PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button4") >= 1)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "SURVEY 3.0 BETA Button4 " + akciaPoKliknuti, akciaPoKliknuti, PlayerPrefs.GetInt("v3.0_survey2_rated_stars___Button4"));
                                            }
                                            break;

                                        case "card game red":
                                            // Two-choice minigames pass 0 or 1 to farba_vybrana,
                                            // and the end buttons call end_game(true).
                                            FindObjectOfType<CARD_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "card game black":
                                            FindObjectOfType<CARD_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "card game end":
                                            FindObjectOfType<CARD_MANAGER>().end_game(true);
                                            break;


                                        case "pharaohs game day":
                                            FindObjectOfType<ML_EGYPTPHARAONS_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "pharaohs game night":
                                            FindObjectOfType<ML_EGYPTPHARAONS_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "pharaohs game end":
                                            FindObjectOfType<ML_EGYPTPHARAONS_MANAGER>().end_game(true);
                                            break;

                                        case "cosmos game day":
                                            FindObjectOfType<ML_COSMOS_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "cosmos game night":
                                            FindObjectOfType<ML_COSMOS_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "cosmos game end":
                                            FindObjectOfType<ML_COSMOS_MANAGER>().end_game(true);
                                            break;

                                        case "firewoman fire":
                                            FindObjectOfType<ML_FIREWOMEN_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "firewoman ice":
                                            FindObjectOfType<ML_FIREWOMEN_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "firewoman game end":
                                            FindObjectOfType<ML_FIREWOMEN_MANAGER>().end_game(true);
                                            break;

                                        case "dice game end":
                                            FindObjectOfType<DICE_MANAGER>().end_game(true);
                                            break;

                                        case "coin game end":
                                            FindObjectOfType<COIN_MANAGER>().end_game(true);
                                            break;

                                        case "paradise coin game end":
                                            FindObjectOfType<ML_PARADISECOIN_MANAGER>().end_game(true);
                                            break;

                                        case "dragon coin game end":
                                            FindObjectOfType<ML_DRAGONS_MANAGER>().end_game(true);
                                            break;

                                        case "start roll game":
                                            FindObjectOfType<ROLL_MANAGER>().start_roll();
                                            break;

                                        case "start ponies roll game":
                                            FindObjectOfType<ML_PONIESROLL_MANAGER>().start_roll();
                                            break;

                                        case "start underwater roll game":
                                            FindObjectOfType<ML_UNDERWATER1_MANAGER>().start_roll();
                                            break;

                                        case "circusgun shot":
                                            FindObjectOfType<ML_CIRCUSGUN_MANAGER>().shoot();
                                            break;
                                        case "circusgun collect end":
                                            FindObjectOfType<ML_CIRCUSGUN_MANAGER>().end_game(true);
                                            break;

                                        case "gunshot collect end":
                                            FindObjectOfType<ML_PIRATECANNON_MANAGER>().end_game(true);
                                            break;

                                        case "piratecannon shot":
                                            FindObjectOfType<ML_PIRATECANNON_MANAGER>().shoot();
                                            break;

                                        case "underwater pearl 1":
                                            // Pearl and masquarade choices pass 0 to 2.
                                            FindObjectOfType<ML_UNDERWATER2_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "underwater pearl 2":
                                            FindObjectOfType<ML_UNDERWATER2_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "underwater pearl 3":
                                            FindObjectOfType<ML_UNDERWATER2_MANAGER>().farba_vybrana(2);
                                            break;
                                        case "underwater pearl collect":
                                            FindObjectOfType<ML_UNDERWATER2_MANAGER>().end_game(true);
                                            break;

                                        case "masquarade 1":
                                            FindObjectOfType<ML_MASQUARADE_MANAGER>().farba_vybrana(0);
                                            break;
                                        case "masquarade 2":
                                            FindObjectOfType<ML_MASQUARADE_MANAGER>().farba_vybrana(1);
                                            break;
                                        case "masquarade 3":
                                            FindObjectOfType<ML_MASQUARADE_MANAGER>().farba_vybrana(2);
                                            break;
                                        case "masquarade collect":
                                            FindObjectOfType<ML_MASQUARADE_MANAGER>().end_game(true);
                                            break;

                                        case "poseidon koleso 1":
                                            // Each poseidon wheel button hides its own ML_KOLESO
                                            // group and starts a wheel: 1 starts wheel 3, 2 starts
                                            // wheel 4 and 3 starts wheel 2.
                                            setAllButtonsInMainHangarActive("ML_KOLESO1", false);
                                            START_MINIGAME_WHEEL3();
                                            break;
                                        case "poseidon koleso 2":
                                            setAllButtonsInMainHangarActive("ML_KOLESO2", false);
                                            START_MINIGAME_WHEEL4();
                                            break;
                                        case "poseidon koleso 3":
                                            setAllButtonsInMainHangarActive("ML_KOLESO3", false);
                                            START_MINIGAME_WHEEL2();
                                            break;

                                        case "treasurehunt game end":
                                            FindObjectOfType<ML_TREASUREHUNT_MANAGER>().end_game(true);
                                            break;
                                        case "tiky game end":
                                            FindObjectOfType<ML_TIKY_MANAGER>().end_game(true);
                                            break;
                                        case "djin game end":
                                            // The djin and oracle end_game calls take no argument.
                                            FindObjectOfType<ML_DJIN1_MANAGER>().end_game();
                                            break;
                                        case "oracle game end":
                                            FindObjectOfType<ML_ORACLE_MANAGER>().end_game();
                                            break;
                                        case "worldtree game end":
                                            FindObjectOfType<ML_WORLDTREE_MANAGER>().end_game(true);
                                            break;
                                        case "masky game end":
                                            FindObjectOfType<ML_MASKY_MANAGER>().end_game(true);
                                            break;


                                        case "free spins##":
                                            // The ad reward depends on the button's sprite: 100,
                                            // 200, 400, 600 or 800 coins.
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
                                                SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                PlayerPrefs.SetInt("INGAME_ADV_CLICKED_AT_SPIN", PlayerPrefs.GetInt("spin_counter"));
                                                int pomniecojeintad = 0;
                                                // The ad is requested only when a sprite matched.
                                                // With no match, pomniecojeintad stays 0 and nothing
                                                // is credited.
                                                if (GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite100)
                                                { pomniecojeintad = 100;
                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                }
                                                else
                                                    if (GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite200)
                                                { pomniecojeintad = 200;
                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                }
                                                else
                                                    if (GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite400)
                                                {
                                                    pomniecojeintad = 400;
                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                }
                                                else
                                                    if (GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite600)
                                                {
                                                    pomniecojeintad = 600;
                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                }
                                                else
                                                    if (GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite800)
                                                {
                                                    pomniecojeintad = 800;
                                                    SLOTS.Zobraz_inter_reklamu(false);
                                                }

                                                if (pomniecojeintad > 0)
                                                {
                                                    ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
                                                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + pomniecojeintad);
                                                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0, 0, -0.5f), new Quaternion());
                                                    ALL.pom_obj.GetComponent<TextMesh>().text = "+" + pomniecojeintad;
                                                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
                                                    SLOTS.refresh_money();
                                                }
                                            }
                                            // The free spins button is disabled whether or not an
                                            // ad was ready.
                                            setAllButtonsInMainHangarActive("button_free_spins", false);
                                            break;

                                        case "rate game star 1":
                                            // Star taps count only while the window is below y =
                                            // 5.6. One to three stars show bg_under4 and close
                                            // after 1 s.
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.6f)
                                            {
                                                // GAME_RATED stores the star count, 1 to 5. The
                                                // options rate game case resets it to 0.
                                                PlayerPrefs.SetInt("GAME_RATED", 1);
                                                GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = true;
                                                min_time_to_press_any_button_again = 100;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                disable_star_rate_buttons();
                                                Invoke("delayed_rate_game_up", 1f);
                                            }
                                            break;

                                        case "rate game star 2":
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.6f)
                                            {
                                                PlayerPrefs.SetInt("GAME_RATED", 2);
                                                GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = true;
                                                
                                                min_time_to_press_any_button_again = 100;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                disable_star_rate_buttons();                                                
                                                Invoke("delayed_rate_game_up", 1f);
                                            }
                                            break;

                                        case "rate game star 3":
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.6f)
                                            {
                                                PlayerPrefs.SetInt("GAME_RATED", 3);
                                                GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = true;

                                                min_time_to_press_any_button_again = 100;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                disable_star_rate_buttons();
                                                Invoke("delayed_rate_game_up", 1f);
                                            }
                                            break;

                                        case "rate game star 4":
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.6f)
                                            {
                                                // Four or five stars show bg_over4 with its collider
                                                // on. The window is not closed here.
                                                PlayerPrefs.SetInt("GAME_RATED", 4);

                                                {
                                                    GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = true;
                                                    GameObject.Find("bg_over4").GetComponent<BoxCollider>().enabled = true;
                                                }

                                                GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star4").GetComponent<SpriteRenderer>().enabled = true;

                                                min_time_to_press_any_button_again = 50;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                disable_star_rate_buttons();
                                            }
                                            break;
                                        case "rate game star 5":
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.6f)
                                            {
                                                PlayerPrefs.SetInt("GAME_RATED", 5);
                                                GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star4").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("star5").GetComponent<SpriteRenderer>().enabled = true;

                                                GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = true;
                                                GameObject.Find("bg_over4").GetComponent<BoxCollider>().enabled = true;

                                                min_time_to_press_any_button_again = 50;
                                                ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
                                                disable_star_rate_buttons();
                                            }
                                            break;

                                        case "collect map reward":
                                            GetComponent<BoxCollider>().enabled = false;
                                            transform.parent.Find("map").GetComponent<destroyed_fx_animator>().enabled = true;
                                            transform.parent.Find("fx").GetComponent<ParticleSystem>().enableEmission = false;
                                            transform.GetComponent<scale_by_state>().enabled = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                                            SOUND_MANAGER.play_sound("win2", 0.7f);
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("SEARCHING FOR TREASURE..");
                                            break;

                                        case "options facebook":
                                            Application.OpenURL(ALL.SLOTS_LINK.FACEBOOK_URL);
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA FB OPENED YES", "GA FB OPENED", 1);
                                            break;

                                        case "open google play for rate game":
                                            Application.OpenURL(SLOTS.RATE_GAME_URL);
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA RATE GAME YES", "GA RATE GAME YES", 1);
                                            // Disables bg_over4's collider so the link opens once,
                                            // then closes the window after 0.75 s.
                                            GameObject.Find("bg_over4").GetComponent<BoxCollider>().enabled = false;
                                            Invoke("delayed_rate_game_up", 0.75f);
                                            break;

                                        case "not rate game now":
                                            // Not now works below y = 5.95. An unrated game puts
                                            // the window's timer on its next countdown before the
                                            // window closes.
                                            if (GameObject.Find("rate_game_window").transform.position.y < 5.95f)
                                            {
                                                if (PlayerPrefs.GetInt("GAME_RATED") == 0)
                                                {
                                                    GameObject.Find("rate_game_window").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                }

                                                delayed_rate_game_up();
                                            }
                                            // Logging and the blur-off flag happen even when the
                                            // window is above that height.
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA RATE GAME NO", "GA RATE GAME NO", 1);
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            break;

                                        case "INSTALL MY OTHER SLOTS NOT NOW":
                                            // With fake_loading at goTo2 state 1, both install
                                            // offers are hidden; otherwise the game steps back.
                                            if(GameObject.Find("fake_loading").GetComponent<goTo2>().state == 1)
                                            {
                                                GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state = 0;
                                                GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                                GameObject.Find("FX_inst").GetComponent<ParticleSystem>().enableEmission = false;

                                                GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state = 0;
                                                GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                                GameObject.Find("FX_inst2").GetComponent<ParticleSystem>().enableEmission = false;
                                            }
                                            else
                                            {
                                                SLOTS.STEP_BACK();
                                            }

                                            // The log tag depends on whether the exit sequence's
                                            // GAME_ENDING_LAST_SECS is enabled.
                                            if (GameObject.Find("ACTION_END_RETURN").GetComponent<GAME_ENDING_LAST_SECS>().enabled)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1-2 EXIT NO", "GA INSTAL OTHER SLOTS 1-2 EXIT NO", 1);
                                            }
                                            else
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1-2 NO", "GA INSTAL OTHER SLOTS 1-2 NO", 1);
                                            }

                                            break;

                                        case "INSTALL MY OTHER SLOTS YES":
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_inst").GetComponent<ParticleSystem>().enableEmission = false;

                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_inst2").GetComponent<ParticleSystem>().enableEmission = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            // Clears ignore_open_next_sale, opens the link,
                                            // records the time, and calls
                                            // ACTION_INSTALL_MY_OTHER_SLOTS_YES after 3 s.
                                            ignore_open_next_sale = false;
                                            // The link index (HASH * 11) % 16 lies in 0 to 15 when
                                            // HASH is not negative; HASH 3 gives 33 % 16 = 1. The
                                            // second offer uses (HASH + 5) * 11 and the banner
                                            // (HASH + 9) * 11, so with HASH 3 they give 8 and 4.
                                            Application.OpenURL(ALL.SLOTS_LINK.CROSS_16_PROMO_LINKY[(ALL.SLOTS_LINK.HASH * 11) % 16]);
                                            pom_time = Time.realtimeSinceStartup;
                                            Invoke("ACTION_INSTALL_MY_OTHER_SLOTS_YES", 3f);
                                            min_time_to_press_any_button_again_max = 50;
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "install_other_game1_YES" , "install_other_game1_YES", 1);
                                            if (GameObject.Find("ACTION_END_RETURN").GetComponent<GAME_ENDING_LAST_SECS>().enabled)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1 EXIT YES", "GA INSTAL OTHER SLOTS 1 EXIT YES", 1);
                                            }
                                            else
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1 YES", "GA INSTAL OTHER SLOTS 1 YES", 1);
                                            }
                                            break;

                                        case "INSTALL MY OTHER SLOTS2 YES":
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_inst").GetComponent<ParticleSystem>().enableEmission = false;

                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_inst2").GetComponent<ParticleSystem>().enableEmission = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            ignore_open_next_sale = false;
                                            Application.OpenURL(ALL.SLOTS_LINK.CROSS_16_PROMO_LINKY[((ALL.SLOTS_LINK.HASH + 5) * 11) % 16]);
                                            pom_time = Time.realtimeSinceStartup;
                                            Invoke("ACTION_INSTALL_MY_OTHER_SLOTS_YES", 3f);
                                            min_time_to_press_any_button_again_max = 50;
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "install_other_game2_YES", "install_other_game2_YES", 1);
                                            if (GameObject.Find("ACTION_END_RETURN").GetComponent<GAME_ENDING_LAST_SECS>().enabled)
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 2 EXIT YES", "GA INSTAL OTHER SLOTS 2 EXIT YES", 1);
                                            }
                                            else
                                            {
                                                SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 2 YES", "GA INSTAL OTHER SLOTS 2 YES", 1);
                                            }
                                            break;

                                        case "BANNER REMOVE ADS":
                                            // The remove-ads banner opens the coin shop.
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            break;
                                        case "BANNER INSTALL OTHER SLOTS":
                                            print("link tu bude treba zmenit, bude nahodny zo 16 pravdepodobne...");
                                            Application.OpenURL(ALL.SLOTS_LINK.CROSS_16_PROMO_LINKY[((ALL.SLOTS_LINK.HASH + 9) * 11) % 16]);
                                            pom_time = Time.realtimeSinceStartup;
                                            // Records the time and calls
                                            // BANNER_INSTALL_MY_OTHER_SLOTS_YES after 3 s.
                                            Invoke("BANNER_INSTALL_MY_OTHER_SLOTS_YES", 3f);
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS BANNER YES", "GA INSTAL OTHER SLOTS BANNER YES", 1);
                                            break;

                                        case "SALE 200 YES":
                                            // Sale YES hides the offer with faster shrinking,
                                            // stops its particles and buys sale1 to sale4 for the
                                            // 200 to 1000 tiers.
                                            GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            GameObject.Find("FX_sale_200").GetComponent<ParticleSystem>().enableEmission = false;
                                            FindObjectOfType<Purchaser>().BuyConsumable("sale1");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 200 YES", "GA SALE 200 YES", 1);

                                            break;
                                        case "SALE 300 YES":
                                            GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            GameObject.Find("FX_sale_300").GetComponent<ParticleSystem>().enableEmission = false;
                                            FindObjectOfType<Purchaser>().BuyConsumable("sale2");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 300 YES", "GA SALE 300 YES", 1);
                                            break;
                                        case "SALE 400 YES":
                                            GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            GameObject.Find("FX_sale_400").GetComponent<ParticleSystem>().enableEmission = false;
                                            FindObjectOfType<Purchaser>().BuyConsumable("sale3");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 400 YES", "GA SALE 400 YES", 1);
                                            break;
                                        case "SALE 1000 YES":
                                            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_sale_1000").GetComponent<ParticleSystem>().enableEmission = false;
                                            FindObjectOfType<Purchaser>().BuyConsumable("sale4");
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 1000 YES", "GA SALE 1000 YES", 1);
                                            break;

                                        case "SALE 200 NOT NOW":
                                            // Not now moves the sale's timer on, hides other
                                            // actions, closes the offer and opens the coin shop.
                                            GameObject.Find("SALE_200").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            HIDE_OTHER_ACTIONS();
                                            GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_sale_200").GetComponent<ParticleSystem>().enableEmission = false;
                                            // vypni_blur is set false here, so the blur stays on
                                            // for the shop.
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 200 NO", "GA SALE 200 NO", 1);
                                            break;
                                        case "SALE 300 NOT NOW":
                                            GameObject.Find("SALE_300").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            HIDE_OTHER_ACTIONS();
                                            GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_sale_300").GetComponent<ParticleSystem>().enableEmission = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 300 NO", "GA SALE 300 NO", 1);
                                            break;
                                        case "SALE 400 NOT NOW":
                                            GameObject.Find("SALE_400").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            HIDE_OTHER_ACTIONS();
                                            GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_sale_400").GetComponent<ParticleSystem>().enableEmission = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 400 NO", "GA SALE 400 NO", 1);
                                            break;
                                        case "SALE 1000 NOT NOW":
                                            GameObject.Find("SALE_1000").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            HIDE_OTHER_ACTIONS();
                                            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            GameObject.Find("FX_sale_1000").GetComponent<ParticleSystem>().enableEmission = false;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
                                            NEW_TOTAL_OPEN_PURCHACE_SHOP();
                                            SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 1000 NO", "GA SALE 1000 NO", 1);
                                            break;

                                        case "ACTION 500 YES":
                                            // Ad-gated offers need a ready ad. Each shows the ad,
                                            // records pom_time and calls the matching YES method
                                            // after 0.45 s.
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);


                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_500_YES", 0.45f);
                                                // Raises min_time_to_press_any_button_again_max to
                                                // 150 while the delayed call is pending.
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION 500 NOT NOW":
                                            // ACTION 500 not now moves its timer on by 1, while
                                            // the other offers below use 2.
                                            GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION XP BOOST YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_XP_BOOST_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION XP BOOST NOT NOW":
                                            // Moves the offer's timer on by 2, then
                                            // HIDE_OTHER_ACTIONS.
                                            GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION HYPER SPINS YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_HYPER_SPINS_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION HYPER SPINS NOT NOW":
                                            GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION 2X LUCK YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_2X_LUCK_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION 2X LUCK NOT NOW":
                                            GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION 2X WINS YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_2X_WINS_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION 2X WINS NOT NOW":
                                            GameObject.Find("ACTION_2X_WINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION FREE SPINS YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_FREE_SPINS_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION FREE SPINS NOT NOW":
                                            GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION UNLOCK NEW WORLD YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_UNLOCK_NEW_WORLD_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION ANYSPINS NOT NOW":
                                            GameObject.Find("ACTION_ANYSPINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION ANYSPINS YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_ANYSPINS_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION ALL BONUSES NOT NOW":
                                            GameObject.Find("ACTION_ALL_BONUSES").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION ALL BONUSES YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_ALL_BONUSES_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION UNLOCK NEW WORLD NOT NOW":
                                            GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION UNLOCK MINIGAME YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_UNLOCK_MINIGAME_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION UNLOCK MINIGAME NOT NOW":
                                            GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION LEVELUP YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_LEVELUP_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;

                                        case "ACTION LEVELUP NOT NOW":
                                            GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(2);
                                            HIDE_OTHER_ACTIONS();
                                            break;

                                        case "ACTION EXTRA SPIN YES":
                                            // Prints the action name before the ad check.
                                            print("ACTION EXTRA SPIN YES");
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_EXTRA_SPIN_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;

                                                // Disables both Button components on
                                                // ACTION_EXTRA_WOF_SPIN, so neither part of the
                                                // offer can be accepted again.
                                                GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("button").GetComponent<Button>().enabled = false;
                                                GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("bg").GetComponent<Button>().enabled = false;
                                            }
                                            break;

                                        case "ACTION EXTRA SPIN NOT NOW":
                                            print("ACTION EXTRA SPIN NOT NOW");
                                            GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            // Declining the extra spin closes the offer with
                                            // faster shrinking and ends it through end_wos.
                                            ALL.SLOTS_LINK.end_wos();
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            break;

                                        case "ACTION EXTRA CHEST YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_EXTRA_CHEST_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;
                                        case "ACTION EXTRA CHEST NOT NOW":
                                            // Ends the first minigame found, in the order
                                            // treasure, many chests, roll, ponies roll,
                                            // underwater. Treasure and the roll games get false,
                                            // and many chests takes no argument.
                                            if (FindObjectOfType<TREASURE_MANAGER_SCRIPT>() != null)
                                            {
                                                FindObjectOfType<TREASURE_MANAGER_SCRIPT>().end_game(false);
                                            }
                                            else
                                            if (FindObjectOfType<MANY_CHESTS_MANAGER>() != null)
                                            {
                                                FindObjectOfType<MANY_CHESTS_MANAGER>().end_game();
                                            }
                                            else
                                            if (FindObjectOfType<ROLL_MANAGER>() != null)
                                            {
                                                FindObjectOfType<ROLL_MANAGER>().end_game(false);
                                            } else
                                            if (FindObjectOfType<ML_PONIESROLL_MANAGER>() != null)
                                            {
                                                FindObjectOfType<ML_PONIESROLL_MANAGER>().end_game(false);
                                            }
                                            else
                                            if (FindObjectOfType<ML_UNDERWATER1_MANAGER>() != null)
                                            {
                                                FindObjectOfType<ML_UNDERWATER1_MANAGER>().end_game(false);
                                            }

                                            // The chest offer closes whichever manager was found,
                                            // even if none was.
                                            GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            break;

                                        case "ACTION EXTRA DICE YES":
                                            if (SLOTS.je_inter_reklama_ready(true) == true)
                                            {
                                                SLOTS.Zobraz_inter_reklamu(false);

                                                pom_time = Time.realtimeSinceStartup;
                                                Invoke("ACTION_EXTRA_DICE_YES", 0.45f);
                                                min_time_to_press_any_button_again_max = 150;
                                            }
                                            break;
                                        case "ACTION EXTRA DICE NOT NOW":
                                            GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 0;
                                            GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

                                            // Ends the first found of dice, coin, paradise coin
                                            // and dragons, each with false.
                                            if (FindObjectOfType<DICE_MANAGER>() != null)
                                            {
                                                FindObjectOfType<DICE_MANAGER>().end_game(false);
                                            }
                                            else
                                            if (FindObjectOfType<COIN_MANAGER>() != null)
                                            {
                                                FindObjectOfType<COIN_MANAGER>().end_game(false);
                                            }
                                            else
                                            if (FindObjectOfType<ML_PARADISECOIN_MANAGER>() != null)
                                            {
                                                FindObjectOfType<ML_PARADISECOIN_MANAGER>().end_game(false);
                                            }
                                            else
                                            if (FindObjectOfType<ML_DRAGONS_MANAGER>() != null)
                                            {
                                                FindObjectOfType<ML_DRAGONS_MANAGER>().end_game(false);
                                            }
                                            break;

                                        case "shouw count hyper spins":
                                            // These buttons only show a count popup for their
                                            // bonus type.
                                            hyper_spins_popup_text();
                                            break;
                                        case "shouw count 2x luck":
                                            luck2x_popup_text();
                                            break;
                                        case "shouw count xp boost":
                                            xp_boost_popup_text();
                                            break;
                                        case "shouw count 2x wins":
                                            wins2x_popup_text();
                                            break;
                                        case "shouw count free spins":
                                            free_spins_popup_text();
                                            break;

                                        case "dice game odd":
                                            // Parity guesses pass 0 for odd and 1 for even.
                                            FindObjectOfType<DICE_MANAGER>().hod_kocky(0);
                                            break;
                                        case "dice game even":
                                            FindObjectOfType<DICE_MANAGER>().hod_kocky(1);
                                            break;

                                        case "coin game odd":
                                            FindObjectOfType<COIN_MANAGER>().hod_coinu(0);
                                            break;
                                        case "coin game even":
                                            FindObjectOfType<COIN_MANAGER>().hod_coinu(1);
                                            break;

                                        case "paradise coin game odd":
                                            FindObjectOfType<ML_PARADISECOIN_MANAGER>().hod_coinu(0);
                                            break;
                                        case "paradise coin game even":
                                            FindObjectOfType<ML_PARADISECOIN_MANAGER>().hod_coinu(1);
                                            break;

                                        case "dragon coin game odd":
                                            FindObjectOfType<ML_DRAGONS_MANAGER>().hod_coinu(0);
                                            break;
                                        case "dragon coin game even":
                                            FindObjectOfType<ML_DRAGONS_MANAGER>().hod_coinu(1);
                                            break;


                                        case "superwoman game attack":
                                            // Attack passes 0 and defend passes 1.
                                            FindObjectOfType<ML_SUPERWOMAN_MANAGER>().verzus_vybrany(0);
                                            break;
                                        case "superwoman game defend":
                                            FindObjectOfType<ML_SUPERWOMAN_MANAGER>().verzus_vybrany(1);
                                            break;
                                        case "superwoman game collect":
                                            FindObjectOfType<ML_SUPERWOMAN_MANAGER>().end_game(true);
                                            break;

                                        case "dragon game attack":
                                            FindObjectOfType<ML_DRAGON_MANAGER>().verzus_vybrany(0);
                                            break;
                                        case "dragon game defend":
                                            FindObjectOfType<ML_DRAGON_MANAGER>().verzus_vybrany(1);
                                            break;
                                        case "dragon game collect":
                                            FindObjectOfType<ML_DRAGON_MANAGER>().end_game(true);
                                            break;


                                        case "STEP BACK":
                                            // Steps back with no argument, the same call as
                                            // returning from a bonus game.
                                            SLOTS.STEP_BACK();
                                            break;

                                        case "options rate game":
                                            // Reopens rating by clearing GAME_RATED to 0, showing
                                            // the window and closing options, with a cooldown of
                                            // 60.
                                            PlayerPrefs.SetInt("GAME_RATED", 0);
                                            GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 1;
                                            GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
                                            min_time_to_press_any_button_again = 60;
                                            break;

                                        case "daily bonus 1":
                                        case "daily bonus 2":
                                        case "daily bonus 3":
                                        case "daily bonus 4":
                                        case "daily bonus 5":
                                        case "daily bonus 6":
                                        case "daily bonus 7":
                                            // Daily bonuses 1 to 7 pass the whole action string to
                                            // collect_daily_bonus.
                                            collect_daily_bonus(akciaPoKliknuti);
                                            break;

                                        case "action no internet not now":
                                            // Declining the no-internet offer calls
                                            // not_now_internet.
                                            not_now_internet();
                                            break;

                                        case "action no internet refresh":
                                            // Counts as online via carrier data or a local
                                            // network.
                                            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                                            {
                                                // Raises
                                                // cas_uplynuty_od_kliknutia_na_nejake_tlacitko to
                                                // 100, hides the popup, and clears blur only when
                                                // boost_screen's goTo2 state is 0.
                                                cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 100;
                                                GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state = 0;
                                                GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().hide_faster_and_faster = true;
                                                ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                                                if(GameObject.Find("boost_screen").GetComponent<goTo2>().state == 0)
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

                                                // One reward per ready period. When the timer is
                                                // ready, it moves on with 20 * 60 = 1200 and a
                                                // random wheel spin is awarded; otherwise only the
                                                // connected message shows.
                                                if (GameObject.Find("ACTION_NO_INTERNET").GetComponent<DateTime_CHECKER>().ready_to_action)
                                                {
                                                    GameObject.Find("ACTION_NO_INTERNET").GetComponent<DateTime_CHECKER>().countdown_next(20 * 60);
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("Successfuly Connected" + " " +
                                                "\n+1 Random Spin Awarded");
                                                    SLOTS.AWARD_WHEEL_RANDOM();
                                                }
                                                else
                                                {
                                                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("Successfuly Connected" +
                                                "\n{ You previously received reward today }");
                                                }
                                            }
                                            else
                                            {
                                                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("Trying to reconnect...");
                                            }
                                            break;

                                        case "daily bonus":
                                            // Opens only when the daily timer is ready and current
                                            // daily bonus is at most 7. A missing key reads 0 and
                                            // passes.
                                            if (GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action && PlayerPrefs.GetInt("current daily bonus") <= 7)
                                            {
                                                DAILY_BONUS_SCRIPT.open_daily_window();
                                            }
                                            break;


                                        case "minigame win collect":
                                            // The same deferred Destroy as giga win collect. After
                                            // the quest tick and the effects, another random
                                            // minigame starts.
                                            Destroy(GameObject.FindGameObjectWithTag("giga win"));

                                            QUESTS_MANAGER.tick_quest_index(37, (int)(SLOTS.WIN_MULTIPLIER * GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto));

                                            ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                                            ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                                            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt40 = true;
                                            ALL.FX_MANAGER_LINK.particle_efekt42 = true;

                                            START_RANDOM_MINIGAME();
                                            break;

                                        case "12h levelup":
                                            {
                                                // When ready, it plays the jackpot effect and moves
                                                // the timer on. spin_counter is then set to the
                                                // requirement for the current level from
                                                // levelup_req_spins_<level>, so level 6 reads
                                                // levelup_req_spins_6.
                                                if (GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().ready_to_action)
                                                {
                                                    Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, transform.position, new Quaternion());
                                                    ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
                                                    GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")));
                                                    // Closes bonus_screen after the level-up jump.
                                                    GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
                                                    GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                                }
                                            }
                                            break;

                                        case "open last sale":
                                            // Reopens the last sale only when LAST_OPENED_SALE2 is
                                            // 200 or 300, setting SALE_klud_timer to 3900. Any
                                            // other value does nothing.
                                            if (PlayerPrefs.GetInt("LAST_OPENED_SALE2") == 200)
                                            {
                                                BRUTAL_CLOSE_PURCHASE(false);
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                                                SLOTS.SALE_klud_timer = 3900;
                                                GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                                min_time_to_press_any_button_again = 100;
                                            }
                                            else
                                            if (PlayerPrefs.GetInt("LAST_OPENED_SALE2") == 300)
                                            {
                                                BRUTAL_CLOSE_PURCHASE(false);
                                                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                                                SLOTS.SALE_klud_timer = 3900;
                                                GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 1;
                                                GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                                                min_time_to_press_any_button_again = 100;
                                            }
                                            break;

                                        case "hourly bonus":
                                            {
                                                // When ready, it spawns HOURLY_REWARD_GAME renamed
                                                // TREASURE_GAME and closes bonus_screen.
                                                if (GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().ready_to_action)
                                                {
                                                    GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().countdown_next(1);
                                                    ALL.pom_obj = (GameObject)Instantiate(ALL.SLOTS_LINK.HOURLY_REWARD_GAME);
                                                    ALL.pom_obj.name = "TREASURE_GAME";
                                                    min_time_to_press_any_button_again = 60;
                                                    ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                                    GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
                                                    GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
                                                }
                                            }
                                            break;

                                        case "minigame risk choose popup":
                                            // Pauses autospin. While idle, it ends the minigame
                                            // countdown. The wheel icon enters directly; any other
                                            // icon opens the stake popup.
                                            stop_autospin_if_active_PAUSE();
                                            if (SLOTS.spinning_in_progress == false)
                                            {
                                                FindObjectOfType<minigame_countdown>().Ukonci();
                                                if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
                                                {
                                                    enter_current_minigame();
                                                }
                                                else
                                                {
                                                    ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                                                    GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 1;
                                                    GameObject.Find("minigame_type_icon").GetComponent<SpriteRenderer>().sprite = GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite;

                                                    // Stakes are a share of money, clamped and then
                                                    // floored to hundreds: 10% within [100, 10000], 25%
                                                    // within [200, 25000] and 75% within [500, 50000].
                                                    // With 23456 money they read 2300, 5800 and 17500;
                                                    // with 300 money they read 100, 200 and 500.
                                                    GameObject.Find("minigame_risk").transform.Find("option1").transform.Find("txt").GetComponent<TextMesh>().text = "" + Mathf.Floor((Mathf.Max(100, Mathf.Min(PlayerPrefs.GetInt("money") * 0.1f, 10000))) / 100) * 100;
                                                    GameObject.Find("minigame_risk").transform.Find("option2").transform.Find("txt").GetComponent<TextMesh>().text = "" + Mathf.Floor((Mathf.Max(200, Mathf.Min(PlayerPrefs.GetInt("money") * 0.25f, 25000))) / 100) * 100;
                                                    GameObject.Find("minigame_risk").transform.Find("option3").transform.Find("txt").GetComponent<TextMesh>().text = "" + Mathf.Floor((Mathf.Max(500, Mathf.Min(PlayerPrefs.GetInt("money") * 0.75f, 50000))) / 100) * 100;

                                                    // Cleared first, so an icon that matches none of the
                                                    // seven leaves the heading as CHOOSE BET & WIN with
                                                    // nothing after it.
                                                    ALL.pom_string2 = string.Empty;
                                                    if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_CARDS_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_SHELLS_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_TREASURE_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_DICES_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_COIN)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_COINS_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_ROLL)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_ROLL_AVG_MULTIPLIER;
                                                    }
                                                    else if (GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS)
                                                    {
                                                        ALL.pom_string2 = SLOTS.MINIGAME_MANY_CHESTS_AVG_MULTIPLIER;
                                                    }
                                                    GameObject.Find("minigame_risk").transform.Find("txt_nadpis").GetComponent<TextMesh>().text = "CHOOSE BET & WIN " + ALL.pom_string2;

                                                    // Shows the current balance next to the stakes.
                                                    GameObject.Find("txt_score_help").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("money");
                                                }

                                                // The 50 cooldown applies only when idle.
                                                min_time_to_press_any_button_again = 50;
                                            }
                                            break;

                                        case "minigame risk choose popup close":
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 0;
                                            min_time_to_press_any_button_again = 50;
                                            break;

                                        case "minigame risk choose 1":
                                            // The stake is parsed from this option's txt, stored
                                            // as MINIGAME_CURRENT_RISK_LEVEL and taken from money,
                                            // clamped at 0. With 150 money, a 200 stake leaves 0.
                                            PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));

                                            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 0;
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));
                                            if (PlayerPrefs.GetInt("money") < 0)
                                            {
                                                PlayerPrefs.SetInt("money", 0);
                                            }
                                            SLOTS.refresh_money();
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            // The minigame starts after the stake is paid and blur
                                            // is cleared.
                                            enter_current_minigame();
                                            min_time_to_press_any_button_again = 50;
                                            break;
                                        case "minigame risk choose 2":
                                            PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));

                                            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 0;
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));
                                            if (PlayerPrefs.GetInt("money") < 0)
                                            {
                                                PlayerPrefs.SetInt("money", 0);
                                            }
                                            SLOTS.refresh_money();
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            enter_current_minigame();
                                            min_time_to_press_any_button_again = 50;
                                            break;
                                        case "minigame risk choose 3":
                                            PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));

                                            GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state = 0;
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - int.Parse(transform.Find("txt").GetComponent<TextMesh>().text));
                                            if (PlayerPrefs.GetInt("money") < 0)
                                            {
                                                PlayerPrefs.SetInt("money", 0);
                                            }
                                            SLOTS.refresh_money();
                                            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                                            enter_current_minigame();
                                            min_time_to_press_any_button_again = 50;
                                            break;

                                        case "minigame enter":
                                            enter_current_minigame();
                                            break;

                                        case "megalinia zeus collect":
                                            ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;

                                            GameObject.Find("elektricky_efekt_green").GetComponent<ParticleSystem>().Emit(20);
                                            // Adds ZEUS_MONEY to the balance, then disables this
                                            // collider so collect fires once, and closes after 2.5
                                            // s.
                                            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("ZEUS_MONEY"));
                                            SLOTS.refresh_money();
                                            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("YOU WON!\nZEUS REWARD FOR YOU!");
                                            ALL.SOUND_MANAGER_LINK.zvuk_fx_4 = true;
                                            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4));
                                            GetComponent<BoxCollider>().enabled = false;
                                            Invoke("delayed_zeus_closure", 2.5f);
                                            break;

                                        case "megalinia zeus risk it":

                                            // Sets ZEUS to 3 and scans bolts from blesk10 down to
                                            // blesk0. A levitating blesk10 zeroes ZEUS_MONEY
                                            // first.
                                            PlayerPrefs.SetInt("ZEUS", 3);

                                            for (int qz = 10; qz >= 0; qz--)
                                            {
                                                if (qz == 10)
                                                {
                                                    if (GameObject.Find("blesk" + qz).GetComponent<levitovanie>().enabled == true)
                                                    {
                                                        PlayerPrefs.SetInt("ZEUS_MONEY", 0);
                                                    }
                                                }

                                                // Acts on the first bolt found: the highest-numbered
                                                // one with levitovanie enabled, or blesk0 if none
                                                // is. With blesk7 the highest, the yellow effect
                                                // moves there and emits 3 particles.
                                                if (qz == 0 || GameObject.Find("blesk" + qz).GetComponent<levitovanie>().enabled == true)
                                                {
                                                    GameObject.Find("elektricky_efekt_yellow").transform.position = GameObject.Find("blesk" + qz).transform.position;
                                                    GameObject.Find("elektricky_efekt_yellow").GetComponent<ParticleSystem>().Emit(3);

                                                    // With a 30% chance (0 to 29), the collider is
                                                    // disabled, and zeus_result is rescheduled for 2 s
                                                    // after CancelInvoke clears any pending call, so
                                                    // only one runs. Zemetras3 is enabled on the bolt.
                                                    if (UnityEngine.Random.Range(0, 100) < 30)
                                                    {
                                                        GetComponent<BoxCollider>().enabled = false;
                                                        CancelInvoke("zeus_result");
                                                        Invoke("zeus_result", 2f);
                                                        GameObject.Find("blesk" + qz).GetComponent<Zemetras3>().enabled = true;
                                                    }

                                                    // The loop stops after the first bolt it acts on,
                                                    // whether or not the 30% roll succeeded.
                                                    break;
                                                }
                                            }

                                            break;

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
