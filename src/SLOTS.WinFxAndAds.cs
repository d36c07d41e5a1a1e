/*
 * Pays out and animates a slot win one item at a time, and picks, loads and shows AdMob
 * interstitials or Unity Ads rewarded videos. Each fx_delayed call handles one item of the current
 * win group (win_index, win_fx_microdelay_index): it scales that item's share of the group payout
 * by a special-symbol multiplier, places a coloured mark, starts the item's showoff animation,
 * adds the money to PlayerPrefs and ticks quests. It then advances win_fx_microdelay_index for the
 * next call, and destroy_reward clears the marks afterwards. The ad methods share readiness
 * checks, and Zobraz_inter_reklamu chooses the DLHU or KRATKU path at random.
 * check_bonus_and_open_if_new opens the bonus screen when one of three DateTime_CHECKER components
 * reports ready_to_action.
 */
using UnityEngine;
using System;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using TMPro;

public partial class SLOTS : MonoBehaviour
{
    /// <summary>
    /// Must be called once per winning item of group win_index, with win_fx_microdelay_index
    /// selecting the item; the index is bumped near the end, so the calls step through the group in
    /// order.
    /// </summary>
    public void fx_delayed()
    {
        // The second if is the body of the first, so both must hold: not in collector mode, the
        // first group (win_index 0), and DE_fx_delayed_counter + 1 equal to the group's item
        // count.
        if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
        if (win_index == 0 && DE_fx_delayed_counter + 1 == next_winnings_items_list[win_index].Count)
        {
            nastav_random_farby_linii();
            blackni_vsetky_itemy_na_scene();
        }

        // Integer share of the group payout per item, truncated: 300 over 3 items gives 100, 100
        // over 3 gives 33. The group's item list must not be empty, because integer division by
        // zero throws.
        int money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku = next_winnings_money[win_index] / next_winnings_items_list[win_index].Count;


        // VYTVORIT MULTIPLIER FX NA MIDDLE ROWE PRE SPEC SYMBOLY
        //first check object middle
        if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
        {
            // Slot index is column * 3 + row, with win_fx_microdelay_index as the column and the
            // row read from next_winnings_items_list_rows2; column 2, row 1 gives 7.
            int pos_index = win_fx_microdelay_index * 3 + next_winnings_items_list_rows2[win_index][win_fx_microdelay_index];
            // The multiplier chain below runs only if the slot's "pred" or "za" child renderer is
            // enabled.
            if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().enabled == true || all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().enabled == true)
            {

                all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;//back to white lets show deeper FX particles
                // Keeps the unmultiplied share so the check after the chain can tell whether any
                // multiplier applied.
                ALL.pom_int17 = money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku;

                //2x, 3x , 4x zo specialnych suvisiacich symbolov
                if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_2x)
                {
                    // Only the first matching branch applies. Some branches compare the "pred"
                    // sprite and others the "za" sprite, so the child each check reads matters
                    // when changing this chain.
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_3x)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 3;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_4x)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 4;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_5x)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 5;
                }
                //150%  a 250%  zo specialnych suvisiacich symbolov
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_150p)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_250p)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 3;
                }
                //specialnych symbolov
                //bombed
                //bonus frames
                //frozen
                //amber
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_bombed)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 4;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_bronze)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_silver)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 3;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_gold)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 4;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frozen)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 4;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_jantar)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 3;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_1)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_2)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_A)
                {
                    // A line_A symbol zeroes this item's share, and the positive-value test below
                    // then skips the multiplier sound.
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 0;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_B)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_C)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_magic)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                else if (all_middle_item_objects[pos_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_pinky)
                {
                    money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
                }
                // Plays a sound only when a branch changed the value and the result stays
                // positive. No match, or a *1 result, leaves it equal to ALL.pom_int17.
                if (ALL.pom_int17 != money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku && money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku > 0)
                {
                    SOUND_MANAGER.play_random_multiplier_sound();
                }
            }
        }

        // VYTVORIT ZNACKU PRE UHRATE SIGNALIZOVANIE ZE AKO SA POHYBUJEME
        if (!ZARAZKOVANIE)
        {
            // Vertical offset for the mark: -0.15 normally and -0.07 when ZARAZKOVANIE is set.
            ALL.pom_float4 = -0.15f;
        }
        else
        {
            ALL.pom_float4 = -0.07f;
        }
        // World position from column and row: x = -4.98 + column * 2.305 and y = -2 + offset + row
        // * 2.27. Column 2, row 1, offset -0.15 gives about (-0.37, 0.12).
        pom_obj = Instantiate(mark_prefab, new Vector3(-4.9799995f + next_winnings_items_list[win_index][win_fx_microdelay_index] * 2.305f,
            -2f + ALL.pom_float4 + next_winnings_items_list_rows2[win_index][win_fx_microdelay_index] * 2.27f, 0.5f), new Quaternion());

        if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
        {
            // Draws lines through every object currently tagged "mark", the same tag
            // destroy_reward removes.
            show_GENERIC_LINES(GameObject.FindGameObjectsWithTag("mark"));
        }

        // Unity keeps the world position on reparenting, so the local y read on the next line is
        // the converted height. x is then replaced by the column position from get_x_from_column
        // and y is raised by 0.1.
        pom_obj.transform.parent = GameObject.Find("SLOT_MACHINE").transform;
        pom_obj.transform.localPosition = ALL.newVector3(-0.02f + SPIN_STRATEGY_REELS.get_x_from_column(next_winnings_items_list[win_index][win_fx_microdelay_index] + 1), pom_obj.transform.localPosition.y + 0.1f, pom_obj.transform.localPosition.z);

        // dat farbu do marku aby bol matchujuci a vedel ze kde mame ist pre hlavne last item na obrazovke
        pom_obj.GetComponent<SpriteRenderer>().color = line_color;
        // Resets every last item to white before the showoff item below is also set to white.
        for (int i = 0; i < last_item_objects.Count; i++)
        {
            last_item_objects[i].GetComponent<SpriteRenderer>().color = Color.white;
        }


        // pom_x is the 1-based column. pom_y is turned into a row from the mark's local height:
        // above 0.37 gives 2, below -1.23 gives 0, otherwise 1.
        float pom_x = next_winnings_items_list[win_index][win_fx_microdelay_index] + 1;
        float pom_y = pom_obj.transform.localPosition.y;

        if (pom_y > 0.37f)//top
        {
            pom_y = 2;
        }
        else if (pom_y < -1.23f)//bottom
        {
            pom_y = 0;
        }
        else//middle
        {
            pom_y = 1;
        }

        // Simplifies to column * 3 + row; column 2 with a top mark gives 2 * 3 + 2 = 8. This row
        // comes from the mark's height, not from next_winnings_items_list_rows2 as in pos_index.
        ALL.pom_int20 = (int)(1 + ((pom_x - 1) * 3) + pom_y) - 1;


        //IMPORTANTNE STATISTICS
        //pokusime sa ulozit datasety
        ALL.pom_obj = all_middle_item_objects[ALL.pom_int20];

        // ( TUNED KNOW EXISTING ITEMS  in middle row and cols 
        //ALL.pom_int20 is id ot he SLOT ITSELF 
        item_showoff_list.Add(ALL.pom_obj);
        // Also recorded per win group so that group's items can be looked up again by win_index.
        saved_last_generic_lines[SLOTS.win_index].Add(ALL.pom_obj);
        // Enables and restarts the item_showoff animation from state 0, and sets all three
        // renderers to white so the item stands out.
        ALL.pom_obj.GetComponent<item_showoff>().enabled = true;
        ALL.pom_obj.GetComponent<item_showoff>().state = 0;
        ALL.pom_obj.GetComponent<item_showoff>().auto_increase_timer = 1;//u frozen items treba pridat normalne 30 frame ;) 
        ALL.pom_obj.GetComponent<SpriteRenderer>().color = Color.white;
        ALL.pom_obj.transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
        ALL.pom_obj.transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;


        // Must come after every use of the index above, since it moves the next call on to the
        // next item.
        win_fx_microdelay_index++;
        // PRIPOCITAME VYHRU
        if (double_win_triggered == true)
        {
            // A flag set by an earlier item doubles this item's share before it is paid.
            money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku *= 2;
        }

        // While megawin_money_pred_award is true, no money is added and no quests are ticked for
        // this item.
        if (megawin_money_pred_award == false)
        {
            // PRIPOCITAME VYHRU
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku));
            // Redraws the balance from the value just saved.
            refresh_money();
            post_refresh_total_win_timer = 200;//this is for the double pickups of 2x win button
            // Sums what has been paid since the timer was reset to 200.
            post_refresh_total_win_hodnota += (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku);

            // With a positive "2X WINS COUNTER", the first paying item (flag false) is paid a
            // second time right here and sets the flag. Later items are doubled at the earlier
            // check instead. For a share of 100 with WIN_MULTIPLIER 1, the first item adds 100 +
            // 100, and the next share of 100 becomes 200 and is added once.
            if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0 && post_refresh_total_win_hodnota > 0)//just ignore one click..
            {

                if (double_win_triggered == false)
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku));
                double_win_triggered = true;
            }
            else
            {
                double_win_triggered = false;
            }


            // The same paid amount is reported to quests 35, 36 and 37.
            QUESTS_MANAGER.tick_quest_index(35, (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku));
            QUESTS_MANAGER.tick_quest_index(36, (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku));
            QUESTS_MANAGER.tick_quest_index(37, (int)(1f * WIN_MULTIPLIER * money_multiplied_pred_pripocitanim_od_specialneho_symbolu_middle_riadku));

        }



        //POKIAL JE KAROKOLVEK ANIMACIA VYHRY, TAK HRAME ZVUK POSTUPNEHO ITEMU
        if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
        {
            // The sound is picked by the saved index "zvuk_posun_konkretny", which must be within
            // zvuky_postupne_itemy; a missing key reads 0.
            SOUND_MANAGER.play_sound(FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy[PlayerPrefs.GetInt("zvuk_posun_konkretny")].name, 0.7f);
        }//end collector mody




    }
    /// <summary>
    /// DestroyImmediate removes the marks within the same frame, so a later
    /// FindGameObjectsWithTag("mark") no longer returns them.
    /// </summary>
    public void destroy_reward()
    {
        //destroy ALL marks afterwars
        GameObject[] cubes;
        cubes = GameObject.FindGameObjectsWithTag("mark");
        foreach (GameObject cube in cubes)
        {
          DestroyImmediate(cube);
        }

    }





   
    //---------------------------------------------------------------115--------------ADMOB 




    public static void Priprav_inter_reklamu()//kdekolvek v GAME
    {

       
        // Set to 60 * 10 on every call, whether or not a load is then requested.
        adv_loading_symbol_timer = 60 * 10;


        //------------------prioritny je Admob
        if (admob.Admob.Instance().isInterstitialReady() == false)
        {
            // Requests an AdMob interstitial only when none is ready; a ready one is left as it
            // is.
            admob.Admob.Instance().loadInterstitial();
            return;
        }

    }

    /// <summary>
    /// Reports only Unity Ads readiness. When it is not ready and priprav_reklamu is true, it asks
    /// for an AdMob interstitial and returns false.
    /// </summary>
    public static bool je_BIG_inter_reklama_ready(bool priprav_reklamu = true)
    {


        if (Advertisement.IsReady())
            return true;


        if (priprav_reklamu == true)
            Priprav_inter_reklamu();

        return false;
    }


    /// <summary>
    /// True if either AdMob or Unity Ads is ready; otherwise it optionally starts an AdMob load and
    /// returns false.
    /// </summary>
    public static bool je_inter_reklama_ready(bool priprav_reklamu = true)
    {


        if (admob.Admob.Instance().isInterstitialReady() || Advertisement.IsReady())
            return true;


        if (priprav_reklamu == true)
            Priprav_inter_reklamu();

        return false;
    }




    /// <summary>
    /// A missing key reads as 0, so the first call stores 1.
    /// </summary>
    public static void GA_POZRETA_REKLAMA_VELKA()
    {

        PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_VELKA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA") + 1);
    }
    public static void GA_POZRETA_REKLAMA_MALA()
    {

        PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_MALA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA") + 1);
    }


    /// <summary>
    /// Does nothing while the STATISTIKA component is enabled. Otherwise it sets CHEAT_SPINS to 5
    /// through 9, because the int Range upper bound is exclusive.
    /// </summary>
    public static void Zobraz_inter_reklamu(bool big_adv_priorita = false)
    {

        if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == true)
            return;


        CHEAT_SPINS = UnityEngine.Random.Range(5, 10);


        // The second roll runs only when the first fails. The long path has a 20% chance, or 20 +
        // 80 * 0.4 = 52% with big_adv_priorita.
        if (UnityEngine.Random.Range(0, 100) < 20 || (big_adv_priorita == true && UnityEngine.Random.Range(0, 100) < 40))
        {

            Zobraz_inter_reklamu_DLHU();


        }
        else
        {
            Zobraz_inter_reklamu_KRATKU();

        }

    }
    /// <summary>
    /// Shows an AdMob interstitial if one is ready, then requests the next one at once and counts
    /// the view. If none is ready, it sets the loading timer to 1 and requests a load.
    /// </summary>
    public static void Zobraz_inter_reklamu_KRATKU()
    {

        print("Zobraz_inter_reklamu_KRATKU");


        if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == true)
            return;



        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            SLOTS.Priprav_inter_reklamu();
            GA_POZRETA_REKLAMA_MALA();
        }
        else
        {
            adv_loading_symbol_timer = 1;//bude to loading table !!!

            SLOTS.Priprav_inter_reklamu();
        }

        // The loading text is shown in both branches.
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("LOADING ADV..",null,1f);

    }
    public static void Zobraz_inter_reklamu_DLHU()
    {
        print("Zobraz_inter_reklamu_DLHU");

        if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == true)
            return;
        
        // Uses the shared statics ALL.pom_int6 and ALL.pom_int7 as Unity Ads and AdMob readiness
        // flags.
        ALL.pom_int6 = 0;
        if (Advertisement.IsReady())
            ALL.pom_int6 = 1;

        ALL.pom_int7 = 0;
        if (admob.Admob.Instance().isInterstitialReady())
            ALL.pom_int7 = 1;

        if(ALL.pom_int6 == 1 && ALL.pom_int7 == 1)
        {
            // When both are ready, the Unity Ads "rewardedVideo" placement is shown 80% of the
            // time and the AdMob interstitial 20%.
            if (UnityEngine.Random.Range(0, 100) < 80)
            {
                ShowOptions options = new ShowOptions();
                Advertisement.Show("rewardedVideo", options);
            }
            else 
            {

                admob.Admob.Instance().showInterstitial();
                SLOTS.Priprav_inter_reklamu();
            }
        }
        else if (ALL.pom_int6 == 1)
        {
            ShowOptions options = new ShowOptions();
            Advertisement.Show("rewardedVideo", options);
            SLOTS.Priprav_inter_reklamu();
        }
        else if (ALL.pom_int7 == 1)
        {
       
            admob.Admob.Instance().showInterstitial();
            SLOTS.Priprav_inter_reklamu();
        }

        // Counted whenever the STATISTIKA check passes, including when neither network was ready.
        GA_POZRETA_REKLAMA_VELKA();

    }
    public void reklama_hide_banner()//on opening settings and shop screen
    {

    }



    /// <summary>
    /// Shows the "rewardedVideo" placement directly, without a readiness check.
    /// </summary>
    public static void test_unityadsreklamy()
    {

        ShowOptions options = new ShowOptions();
        Advertisement.Show("rewardedVideo", options);

    }


    public void check_bonus_and_open_if_new()
    {

        // Runs only while the tittle_screen collider is enabled and the paytable, options,
        // purchase and bonus screens are all at state 0.
        if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == true && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 0)
        {
            //HRANE SA HRA NEHRANA
            GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().tick();
            GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().tick();
            GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().tick();

            // Each checker is ticked first so ready_to_action is current; any one of the three
            // being ready is enough.
            if (GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action == true || GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().ready_to_action == true || GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            {
                // ak ho chceme otvorit tak len po 30 spinoch, a ak je homepage ocheckovana pre bonusy
                if (PlayerPrefs.GetInt("spin_counter") > 30)
                {
                    //open bonus specific
                    Button.min_time_to_press_any_button_again = 50;
                    // Opens only after more than 30 spins, and first sets
                    // Button.min_time_to_press_any_button_again to 50.
                    Button.open_bonus_screen();
                }
            }
        }
    }
}
