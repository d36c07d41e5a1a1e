/*
 * Drives a time-windowed sale popup, the seven-slot daily bonus claim, a few event-screen button
 * handlers and the dismissal of a cross-promotion offer, and it holds static state shared by every
 * Button instance. OPEN_CURRENT_SALE_IF_ANY reads the ready flags of two DateTime_CHECKER objects
 * and opens one of four sale panels, picked by a persisted counter modulo 4. It advances that
 * counter once both flags are ready. collect_daily_bonus credits persisted money for one slot and
 * marks that slot as claimed, and the seventh slot clears every slot. instal_other_slots_not_now
 * hides the offer panels and may then call OPEN_CURRENT_SALE_IF_ANY or
 * NEW_TOTAL_OPEN_PURCHACE_SHOP. Every object is looked up by name with GameObject.Find, which only
 * returns active objects, so a missing or inactive one makes the chained GetComponent call throw.
 */
using AndroidVibration;
using AudioVisualizer;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using Utils;
public partial class Button : MonoBehaviour
{
    /// <summary>
    /// The flag is stored before any check, so it is overwritten on every call; a plain call with
    /// no argument sets it back to false, and instal_other_slots_not_now reads it later.
    /// </summary>
    public static void OPEN_CURRENT_SALE_IF_ANY(bool override_popup_show_now = false)
    {
        open_purchace1_next = override_popup_show_now;
        // The sale shows only while the SALE_START checker is ready and the SALE_END checker is
        // not; passing true skips this window test.
        bool t = GameObject.Find("SALE_START").GetComponent<DateTime_CHECKER>().ready_to_action;
        bool p = GameObject.Find("SALE_END").GetComponent<DateTime_CHECKER>().ready_to_action;
        if (override_popup_show_now || (t && !p))
        {
            // Nothing new opens while any of the four sale panels has a nonzero state, so a panel
            // that is already shown is never replaced.
            if
            (GameObject.Find("SALE_200").GetComponent<scale_by_state>().state == 0
            &&
            GameObject.Find("SALE_300").GetComponent<scale_by_state>().state == 0
            &&
            GameObject.Find("SALE_400").GetComponent<scale_by_state>().state == 0
            &&
            GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state == 0)
            {
                if (GameObject.Find("limited_new_purchase_sale").GetComponent<goTo2>().state == 0)
                {
                    GameObject.Find("SALE_MIDDLE_popup_showing_interval").GetComponent<DateTime_CHECKER>().countdown_next(1);
                    GameObject.Find("SALE_MIDDLE_popup_showing_interval").GetComponent<DateTime_CHECKER>().ready_to_action = false;

                    GameObject.Find("limited_new_purchase_sale").transform.Find("FX_popup").GetComponent<ParticleSystem>().enableEmission = true;
                    GameObject.Find("limited_new_purchase_sale").transform.Find("FX_popup").GetComponent<PS_self_disable_emission>().odpocet = 100;

                    SOUND_MANAGER.play_sound("supertext2", 0.7f);
                }



                GameObject.Find("limited_new_purchase_sale").GetComponent<goTo2>().state = 1;

                GameObject.Find("limited_new_purchase_sale").transform.Find("FX").GetComponent<ParticleSystem>().enableEmission = true;

                // The full popup shows either on request or each time the interval checker is
                // ready again, and each showing restarts that interval.
                if (override_popup_show_now || GameObject.Find("SALE_MIDDLE_popup_showing_interval").GetComponent<DateTime_CHECKER>().ready_to_action)
                {



                    GameObject.Find("SALE_MIDDLE_popup_showing_interval").GetComponent<DateTime_CHECKER>().countdown_next(1);

                    ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

                    ALL.FX_MANAGER_LINK.particle_efekt45 = true;

                    SOUND_MANAGER.play_sound("CHEER_small2", 0.7f);

                    // The counter picks the panel. Example: CURRENT_SALE_EVENT = 6 gives 6 % 4 =
                    // 2, which opens SALE_400. Only the 200 and 300 branches write
                    // LAST_OPENED_SALE2, so the 400 and 1000 branches leave its previous value in
                    // place.
                    if (PlayerPrefs.GetInt("CURRENT_SALE_EVENT") % 4 == 0)
                    {
                        GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 1;
                        GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                        PlayerPrefs.SetInt("LAST_OPENED_SALE2", 200);

                        GameObject.Find("FX_sale_200").GetComponent<ParticleSystem>().enableEmission = true;
                    }
                    else if (PlayerPrefs.GetInt("CURRENT_SALE_EVENT") % 4 == 1)
                    {
                        GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 1;
                        GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                        PlayerPrefs.SetInt("LAST_OPENED_SALE2", 300);
                        GameObject.Find("FX_sale_300").GetComponent<ParticleSystem>().enableEmission = true;
                    }
                    else
                       if (PlayerPrefs.GetInt("CURRENT_SALE_EVENT") % 4 == 2)
                    {
                        GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 1;
                        GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                        GameObject.Find("FX_sale_400").GetComponent<ParticleSystem>().enableEmission = true;
                    }
                    else
                    if (PlayerPrefs.GetInt("CURRENT_SALE_EVENT") % 4 == 3)
                    {
                        GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 1;
                        GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                        GameObject.Find("FX_sale_1000").GetComponent<ParticleSystem>().enableEmission = true;
                    }

                }
            }
        }



        // This runs after the popup block in the same call. Once both checkers are ready, both
        // restart, the counter moves on so the next cycle shows the next panel, and the banner
        // returns to state 0 with its FX off.
        if (t && p)
        {
            GameObject.Find("SALE_START").GetComponent<DateTime_CHECKER>().countdown_next(1);
            GameObject.Find("SALE_END").GetComponent<DateTime_CHECKER>().countdown_next(1);
            PlayerPrefs.SetInt("CURRENT_SALE_EVENT", PlayerPrefs.GetInt("CURRENT_SALE_EVENT") + 1);
            GameObject.Find("limited_new_purchase_sale").GetComponent<goTo2>().state = 0;
            GameObject.Find("limited_new_purchase_sale").transform.Find("FX").GetComponent<ParticleSystem>().enableEmission = false;

        }

    }

    /// <summary>
    /// Static fields have one value shared by all Button instances, and it stays until the script
    /// domain reloads.
    /// </summary>
    public static string next_required_press_button = "";
    /// <summary>
    /// Starts at 5; the lockouts assigned to min_time_to_press_any_button_again in this file range
    /// from 30 to 150.
    /// </summary>
    public static int min_time_to_press_any_button_again_max = 5;
    public static string currently_buying_bazzar_item = "";
    public static int index_of_last_clicked_worldpart = -1;
    public static bool ENABLE_ALL_BUTTONS = true;
    public static string NEXT_BUTTON_TO_BE_PRESSED = "";
    public static string lastAkciaPoKliknuti = "";
    public static string lastAkciaPoKliknuti2 = "";

    /// <summary>
    /// Every DEFAULT_MODE_ flag starts true, and nothing in this file changes any of them.
    /// </summary>
    public static bool DEFAULT_MODE_minigames = true;
    public static bool DEFAULT_MODE_tap_money = true;
    public static bool DEFAULT_MODE_tap_experience = true;
    public static bool DEFAULT_MODE_megaitem = true;
    public static bool DEFAULT_MODE_experience_stars = true;

    public static bool DEFAULT_MODE_2x3x4x5x = true;
    public static bool DEFAULT_MODE_bar = true;
    public static bool DEFAULT_MODE_wild = true;
    public static bool DEFAULT_MODE_extra_spin = true;
    public static bool DEFAULT_MODE_platinum = true;
    public static bool DEFAULT_MODE_quick_hit = true;
    public static bool DEFAULT_MODE_vulcano = true;
    public static bool DEFAULT_MODE_scatter = true;
    public static bool DEFAULT_MODE_maps = true;


    /// <summary>
    /// The modulo wraps any id into the first 12 entries of ML_ACTION_LEVELS. Example: id 14 uses
    /// index 2. A negative id gives a negative remainder and so a negative index.
    /// </summary>
    public static void play_bonus_world(int id)
    {
        prepare_world(SLOT_WORLDS_MANAGER.ML_ACTION_LEVELS[id % 12], -1);
    }

    
    /// <summary>
    /// Only the shield's SpriteRenderer is turned off, and the path runs through the inside and bg
    /// children. The GameObject stays active, so the sprite can be shown again by enabling the
    /// renderer.
    /// </summary>
    public void spartan_shield_hide()
    {
        GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("inside").transform.Find("bg").transform.Find("shield").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void spartan_damage()
    {
        GameObject.Find("MEGALINIA_EVENT_SPARTAN_TAP_GAME").transform.Find("damage").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Copies the current text of win_txt into the FX manager's number string and raises the
    /// multiline reward effect flag; the text is read at the moment of the call.
    /// </summary>
    public void close_inferno_event1()
    {
        ALL.FX_MANAGER_LINK.tap_money_reward_fx_multiline = true;
        ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + GameObject.Find("win_txt").GetComponent<TextMesh>().text;
    }
    /// <summary>
    /// Destroy removes the whole event object at the end of the frame; any later GameObject.Find
    /// for it returns null.
    /// </summary>
    public void close_inferno_event2()
    {
        Destroy(GameObject.Find("MEGALINIA_EVENT_INFERNO_TAP_GAME"));
    }
    /// <summary>
    /// akcia must exactly equal one of the seven case strings, and any other string does nothing.
    /// Each slot pays out only while its PlayerPrefs flag is 0, so a repeated claim of the same
    /// slot is ignored. Each claim consumes double_daily_award once by setting it back to 0.
    /// </summary>
    public void collect_daily_bonus(string akcia)
    {
        // Logs the requested slot and the current double flag to the Unity console.
        print("collect_daily_bonus  " + akcia + " " + PlayerPrefs.GetInt("double_daily_award"));
        switch (akcia)
        {
            case "daily bonus 1":
                if (PlayerPrefs.GetInt("daily bonus 1") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 1", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_1_done").GetComponent<SpriteRenderer>().enabled = true;

                    int reward1 = 1000;

                    // The double flag is cleared here before the money is added, so it doubles
                    // just this one claim. Example: slot 1 with the flag at 1 pays 2000.
                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                        

                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);
                    // Slots 1 and 2 queue their message with the DEFAULT_MIDDLE call, while the
                    // later slots first clear the text queue and then use the OVERRIDE call.
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("DAILY REWARD\n+" + reward1 + " $", 0, 0, 0, new Color(), null, 1);

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    // Slot 1 uses delayed_open_quest_screen, while the other slots call
                    // Invoke("open_quest_screen", 1). Invoke finds its method by name string, so
                    // renaming that method breaks those calls without a compile error.
                    delayed_open_quest_screen();

                  


                    if (PlayerPrefs.GetInt("napoveda_extra") == 0)
                    {
                    }

                    // Slots 1 and 7 set a button lockout of 150, and slots 2 to 6 set 140.
                    min_time_to_press_any_button_again = 150;
                }
                break;


            case "daily bonus 2":
                if (PlayerPrefs.GetInt("daily bonus 2") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 2", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_2_done").GetComponent<SpriteRenderer>().enabled = true;

                    int reward1 = 2000;

                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                       

                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("DAILY REWARD\n+" + reward1 + " $", 0, 0, 0, new Color(), null, 1);

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 140;


                    // Opens the quest screen one second after the claim by name-based Invoke.
                    Invoke("open_quest_screen", 1);
                }
                break;
            case "daily bonus 3":
                if (PlayerPrefs.GetInt("daily bonus 3") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 3", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_3_done").GetComponent<SpriteRenderer>().enabled = true;

                    int reward1 = 3000;

                    // Slot 3 always gives two random wheels. When the double flag is set it gives
                    // two more and replaces the message, so a doubled claim gives 4 wheels and
                    // 6000.
                    SLOTS.AWARD_WHEEL_RANDOM();
                    SLOTS.AWARD_WHEEL_RANDOM();
                    FX_MANAGER.text_clean_queue();
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+2 RANDOM WHEELS \n+" + reward1+" $", null, 1);




                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                        SLOTS.AWARD_WHEEL_RANDOM();
                        SLOTS.AWARD_WHEEL_RANDOM();
                        FX_MANAGER.text_clean_queue();
                        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+4 RANDOM WHEELS \n+" + reward1 + " $", null, 1);
                    }
                    // The money is added after the doubling test, so the stored amount matches the
                    // final message.
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);
                   

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 140;


                    Invoke("open_quest_screen", 1);
                }
                break;
            case "daily bonus 4":
                if (PlayerPrefs.GetInt("daily bonus 4") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 4", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_4_done").GetComponent<SpriteRenderer>().enabled = true;

                    // Slot 4 pays 5000, or 10000 when doubled.
                    int reward1 = 5000;

                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                     

                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("DAILY REWARD\n+" + reward1 + " $", null, 1);

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 140;


                    Invoke("open_quest_screen", 1);
                }
                break;
            case "daily bonus 5":
                if (PlayerPrefs.GetInt("daily bonus 5") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 5", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_5_done").GetComponent<SpriteRenderer>().enabled = true;

                    int reward1 = 3000;

                    // Slot 5 gives three wheels and 3000, or six wheels and 6000 when doubled; the
                    // second message replaces the first after the queue is cleared.
                    SLOTS.AWARD_WHEEL_RANDOM();
                    SLOTS.AWARD_WHEEL_RANDOM();
                    SLOTS.AWARD_WHEEL_RANDOM();
                    FX_MANAGER.text_clean_queue();
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+3 RANDOM WHEELS \n+" + reward1 + " $", null, 1);




                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                        SLOTS.AWARD_WHEEL_RANDOM();
                        SLOTS.AWARD_WHEEL_RANDOM();
                        SLOTS.AWARD_WHEEL_RANDOM();
                        FX_MANAGER.text_clean_queue();
                        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+6 RANDOM WHEELS \n+" + reward1 + " $", null, 1);
                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 140;

                    Invoke("open_quest_screen", 1);
                }
                break;
            case "daily bonus 6":
                if (PlayerPrefs.GetInt("daily bonus 6") == 0)
                {
                    PlayerPrefs.SetInt("daily bonus 6", 1);
                    PlayerPrefs.SetInt("current daily bonus", PlayerPrefs.GetInt("current daily bonus") + 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_6_done").GetComponent<SpriteRenderer>().enabled = true;

                    // Slot 6 gives the largest plain cash reward in the cycle: 10000, or 20000
                    // when doubled.
                    int reward1 = 10000;

                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                      

                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("DAILY REWARD\n+" + reward1 + " $", null, 1);

                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 140;


                    Invoke("open_quest_screen", 1);
                }
                break;
            case "daily bonus 7":
                // Slot 7 never sets its own flag to 1. It clears all seven flags to 0 and sets
                // current daily bonus back to 1, so every slot can be claimed again and the cycle
                // restarts.
                if (PlayerPrefs.GetInt("daily bonus 7") == 0)
                {

                    PlayerPrefs.SetInt("daily bonus 1", 0);
                    PlayerPrefs.SetInt("daily bonus 2", 0);
                    PlayerPrefs.SetInt("daily bonus 3", 0);
                    PlayerPrefs.SetInt("daily bonus 4", 0);
                    PlayerPrefs.SetInt("daily bonus 5", 0);
                    PlayerPrefs.SetInt("daily bonus 6", 0);
                    PlayerPrefs.SetInt("daily bonus 7", 0);
                    PlayerPrefs.SetInt("current daily bonus", 1);
                    delayed_daily_bonus_hide();

                    GameObject.Find("db_7_done").GetComponent<SpriteRenderer>().enabled = true;

                    int reward1 = 5000;

                    // The integer Random.Range excludes its upper bound, so the chest argument is
                    // 1, 2 or 3.
                    SLOTS.SPAWN_REWARDING_CHEST(UnityEngine.Random.Range(1, 4));

                    FX_MANAGER.text_clean_queue();
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 RANDOM CHEST\n+" + reward1 + " $", null, 1);




                    if (PlayerPrefs.GetInt("double_daily_award") == 1)
                    {
                        PlayerPrefs.SetInt("double_daily_award", 0);
                        reward1 *= 2;

                        // When doubled, slot 7 adds one more chest of at least epic grade and pays
                        // 10000.
                        SLOTS.AWARD_CHEST_EPIC_OR_BETTER();
                        FX_MANAGER.text_clean_queue();
                        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+2 RANDOM CHESTs\n+" + reward1 + " $", null, 1);
                    }
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward1);


                    GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);




                    ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;

                    SLOTS.refresh_money();

                    ALL.FX_MANAGER_LINK.particle_efekt2 = true;

                    min_time_to_press_any_button_again = 150;

                    Invoke("open_quest_screen", 1);

                }
                break;
                


        }
    }
    /// <summary>
    /// Closes both promotion panels and their particle effects. ignore_open_next_sale is a one-shot
    /// switch that is cleared after it is read. When it is false, the sale check runs with its
    /// default argument, which sets open_purchace1_next to false, so the purchase shop then stays
    /// closed. The shop opens only when the ignore path keeps an earlier true value of
    /// open_purchace1_next.
    /// </summary>
    public static void instal_other_slots_not_now()
    {
        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        GameObject.Find("FX_inst").GetComponent<ParticleSystem>().enableEmission = false;


        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        GameObject.Find("FX_inst2").GetComponent<ParticleSystem>().enableEmission = false;

        if(!ignore_open_next_sale)
        {
            // Either branch turns the blur off; only the first branch also tries to open the sale
            // popup.
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
                OPEN_CURRENT_SALE_IF_ANY();
        }
        else
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        }
        ignore_open_next_sale = false;

        // When the shop opens, the blur is switched back on in place of the blur-off request made
        // above.
        if(open_purchace1_next)
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = false;
            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
            NEW_TOTAL_OPEN_PURCHACE_SHOP();
        }


        // A short lockout of 30 against repeated presses right after dismissing.
        min_time_to_press_any_button_again = 30;

        // Two analytics events are logged, each under the product name joined with the version as
        // its category and with a count of 1.
        SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "install_other_game1_NOTNOW", "install_other_game1_NOTNOW", 1);
        SLOTS.ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1-2 NO", "GA INSTAL OTHER SLOTS 1-2 NO", 1);

    }

    /// <summary>
    /// A static starting value of 6, shared by all instances; nothing in this file changes it.
    /// </summary>
    public static int posun_worldov_v_ss = 6;



    /// <summary>
    /// A static starting value of 10, shared by all instances; nothing in this file changes it.
    /// </summary>
    public static int solar_system_max_world_index = 10;

    public static String last_selected_mission_realy_used_elements = "";
    public static String world_chosen_pokladanie = "";
    /// <summary>
    /// Both setup strings start empty, and nothing in this file writes to them.
    /// </summary>
    public static string CURRENT_PREPARED_WORLD_LEVEL_SETUP = "";
    public static string PREVIOUS_PREPARED_WORLD_LEVEL_SETUP = "";
    /// <summary>
    /// Starts at -5 as a static value; nothing in this file reads or changes it.
    /// </summary>
    public static int polozenie_itemu_index = -5;

    /// <summary>
    /// Starts at -1 and is shared by all instances; nothing in this file assigns it.
    /// </summary>
    public static int last_clicked_place = -1;

}
