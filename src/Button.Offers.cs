/*
 * Holds the confirmation handlers that run on the Button component after the player accepts an
 * offer, plus the level-up finish and two small screen actions. Each offer handler compares
 * Time.realtimeSinceStartup with the shared pom_time field against a minimum gap of 4 or 15
 * seconds. When too little time has passed, it shows a red retry message and returns without
 * granting anything. On success, most handlers clear the text queue, spawn explosion prefabs, push
 * both SLOTS ad timers forward, grant a reward through PlayerPrefs or a manager found by type, and
 * set the offer panel's scale_by_state to state 0. dokonci_levelup raises the stored level, pays a
 * fixed reward and rebuilds the level-up progress strip from SLOT_WORLDS_MANAGER data.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Numerics;
using System;
using Vector3 = UnityEngine.Vector3;

public partial class Button : MonoBehaviour
{

    /// <summary>
    /// Grants the level-up offer by filling the spin counter to the current level's requirement
    /// instead of adding money, then closes the ACTION_LEVELUP panel and starts its next countdown.
    /// </summary>
    public void ACTION_LEVELUP_YES()
    {
        // CancelInvoke runs before the time check, so a pending delayed call to this method is
        // dropped even when the check below rejects the attempt.
        CancelInvoke("ACTION_LEVELUP_YES");
        // Less than 4 seconds of real time since pom_time counts as a failed ad; the early return
        // leaves spin_counter, timers and the panel untouched so the player can retry.
        if (Time.realtimeSinceStartup - pom_time < 4) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return; }

        FX_MANAGER.text_clean_queue();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("Success", 0, 0, 0, new Color());

        // Three explosions at random spots; the integer Random.Range(-7, 7) gives x from -7 to 6,
        // while the float range gives y anywhere in [-4.5, 4.5], all at z = -50.
        for (int a = 0; a < 3; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-4.5f, 4.5f), -50), new UnityEngine.Quaternion()); 
        // The integer overload excludes its upper bound, so the next ad time lands 120 to 179
        // seconds after now.
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        // Read-modify-write on a PlayerPrefs key; a missing key reads as 0, so the first success
        // stores 1.
        PlayerPrefs.SetInt("SECRET MINIGAME COUNTER", PlayerPrefs.GetInt("SECRET MINIGAME COUNTER") + 1);
        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

        // Copies the requirement for the stored level into spin_counter, e.g. level 4 reads
        // "levelup_req_spins_4". This makes the spin total exactly meet that level's threshold.
        PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")));
        GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        // The three calls each look the panel up by name, so an object called "ACTION_LEVELUP"
        // must exist in the scene with both scale_by_state and DateTime_CHECKER attached.
        GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(1);

        ALL.FX_MANAGER_LINK.particle_efekt45 = true;


    }


    /// <summary>
    /// Confirms the install-other-slots banner: it only logs an analytics event and plays an
    /// effect, with no reward and no change to the ad timers.
    /// </summary>
    public void BANNER_INSTALL_MY_OTHER_SLOTS_YES()
    {
        // The 15-second gap is checked before CancelInvoke, so a pending delayed call to this
        // method stays scheduled when the attempt is rejected.
        if (Time.realtimeSinceStartup - pom_time < 15) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("OTHER GAME NOT DETECTED YET\nTRY TO OPEN IT AFTER INSTALL", 0, 0, 0, Color.red); return; }
        CancelInvoke("BANNER_INSTALL_MY_OTHER_SLOTS_YES");
        SLOTS.ANALYTIKY_LOG_EVENT( Application.productName + Application.version, "GA INSTAL OTHER SLOTS BANNER YES CONFIRMED", "GA INSTAL OTHER SLOTS BANNER YES CONFIRMED", 1);
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;


    }



    /// <summary>
    /// Rewards confirming the install-other-slots action. The money bonus depends on how many times
    /// it has been confirmed before, and every successful call also awards three legendary chests.
    /// </summary>
    public void ACTION_INSTALL_MY_OTHER_SLOTS_YES()
    {
        if (Time.realtimeSinceStartup - pom_time < 15) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("OTHER GAME NOT DETECTED YET\nTRY TO OPEN IT AFTER INSTALL", 0, 0, 0, Color.red); return; }
        CancelInvoke("ACTION_INSTALL_MY_OTHER_SLOTS_YES");
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
        // Marks the player as a previous purchaser and turns on SLOTS.CHEAT_LUCK, both set on
        // every successful confirmation.
        PlayerPrefs.SetInt("player has previously purchased", 1);

        // The counter is incremented before the branch test, so the first confirmation sees 1 and
        // pays 100,000, and every later one sees 2 or more and pays 200,000.
        PlayerPrefs.SetInt("player_clicked_on_install_other_slots", PlayerPrefs.GetInt("player_clicked_on_install_other_slots") + 1);
        SLOTS.CHEAT_LUCK = true;
        if (PlayerPrefs.GetInt("player_clicked_on_install_other_slots") == 1)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100000);
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("THANK YOU FOR SUPPORT! \n+3 GOLDEN CHESTS\n+100.000 $", 0, 0, 0, Color.red);
            SLOTS.ANALYTIKY_LOG_EVENT( Application.productName + Application.version, "GA INSTAL OTHER SLOTS 1 YES CONFIRMED", "GA INSTAL OTHER SLOTS 1 YES CONFIRMED", 1);

            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            ALL.FX_MANAGER_LINK.particle_efekt39 = true;
            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
        }
        else if (PlayerPrefs.GetInt("player_clicked_on_install_other_slots") >= 2)
        {
            // Repeat confirmations keep paying 200,000 each time, since the counter only grows and
            // the branch has no upper limit.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 200000);
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("THANK YOU FOR SUPPORT! \n+3 GOLDEN CHESTS\n+200.000 $", 0, 0, 0, Color.red);
            SLOTS.ANALYTIKY_LOG_EVENT( Application.productName + Application.version, "GA INSTAL OTHER SLOTS 2 YES CONFIRMED", "GA INSTAL OTHER SLOTS 2 YES CONFIRMED", 1);

            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            ALL.FX_MANAGER_LINK.particle_efekt39 = true;
            ALL.FX_MANAGER_LINK.particle_efekt45 = true;
        }

        // refresh_money runs after the PlayerPrefs write so the displayed balance picks up the new
        // amount.
        SLOTS.refresh_money();

        ALL.FX_MANAGER_LINK.mince_spread_zo_spodu = true;
        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

        // Three chests are awarded regardless of which branch ran above, matching the "+3 GOLDEN
        // CHESTS" text in both messages.
        SLOTS.AWARD_CHEST_LEGENDARY(); SLOTS.AWARD_CHEST_LEGENDARY(); SLOTS.AWARD_CHEST_LEGENDARY();
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

    }




    /// <summary>
    /// Grants one extra opening in whichever chest-style minigame manager is present, then closes
    /// the ACTION_EXTRA_CHEST panel.
    /// </summary>
    public void ACTION_EXTRA_CHEST_YES()
    {
        CancelInvoke("ACTION_EXTRA_CHEST_YES");
        if (Time.realtimeSinceStartup - pom_time < 4) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return; }

        FX_MANAGER.text_clean_queue();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("Success", 0, 0, 0, new Color());

        for (int a = 0; a < 3; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-4.5f, 4.5f), -50), new UnityEngine.Quaternion()); 
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        // The managers are tried in a fixed order and only the first one found gets the extra
        // opening. If none is in the scene, nothing is added, but the effects and the "+1 EXTRA
        // TRY" text below still play.
        if (FindObjectOfType<TREASURE_MANAGER_SCRIPT>() != null) FindObjectOfType<TREASURE_MANAGER_SCRIPT>().number_of_openings += 1;
        else if (FindObjectOfType<MANY_CHESTS_MANAGER>() != null) { FindObjectOfType<MANY_CHESTS_MANAGER>().total_openings_maximum += 1; FindObjectOfType<MANY_CHESTS_MANAGER>().print_text_win(); }
        else if (FindObjectOfType<ROLL_MANAGER>() != null) { FindObjectOfType<ROLL_MANAGER>().number_of_openings += 1; }
        else if (FindObjectOfType<ML_PONIESROLL_MANAGER>() != null) { FindObjectOfType<ML_PONIESROLL_MANAGER>().number_of_openings += 1; }
        else if (FindObjectOfType<ML_UNDERWATER1_MANAGER>() != null) { FindObjectOfType<ML_UNDERWATER1_MANAGER>().number_of_openings += 1; }

        // Camera.main must carry a SLOTS component here; the returned instance is kept in obj_new
        // but is not used again in this method.
        GameObject obj_new = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(0, 0, -80.5f), new UnityEngine.Quaternion());
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 EXTRA TRY");

        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().hide_faster_and_faster = true;

        ALL.FX_MANAGER_LINK.particle_efekt1 = true;
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;


    }






    /// <summary>
    /// Pays 2,500 into the stored money after a successful ad and restarts the ACTION_500 panel's
    /// countdown.
    /// </summary>
    public void ACTION_500_YES()
    {
        CancelInvoke("ACTION_500_YES");
        if (Time.realtimeSinceStartup - pom_time < 4) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return; }

        FX_MANAGER.text_clean_queue();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("Success", 0, 0, 0, new Color());

        // Uses four explosions where the other ad handlers use three.
        for (int a = 0; a < 4; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-4.5f, 4.5f), -50), new UnityEngine.Quaternion());
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        // Money is written straight to PlayerPrefs; refresh_money further down is what updates the
        // display.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 2500);
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+2.500 $$$ EARNED!");

        ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        SLOTS.refresh_money();
        // countdown_next(1) is called on the same panel object whose scale_by_state was just set
        // to 0.
        GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(1);
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

    }




    /// <summary>
    /// Gives one extra roll to whichever dice or coin-toss manager is present, using the same
    /// 4-second ad check as the other handlers.
    /// </summary>
    public void ACTION_EXTRA_DICE_YES()
    {
        print("ACTION_EXTRA_DICE_YES");
        CancelInvoke("ACTION_EXTRA_DICE_YES");
        if (Time.realtimeSinceStartup - pom_time < 4) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return; }

        FX_MANAGER.text_clean_queue();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("Success", 0, 0, 0, new Color());

        for (int a = 0; a < 3; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-4.5f, 4.5f), -50), new UnityEngine.Quaternion());
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        // Only the first manager found in this order rolls again; a scene with none of them still
        // shows the success text and effects.
        if (FindObjectOfType<DICE_MANAGER>() != null) { FindObjectOfType<DICE_MANAGER>().makeExtraDiceRoll(); }
        else if (FindObjectOfType<COIN_MANAGER>() != null) { FindObjectOfType<COIN_MANAGER>().makeExtraTossRoll(); }
        else if (FindObjectOfType<ML_PARADISECOIN_MANAGER>() != null) { FindObjectOfType<ML_PARADISECOIN_MANAGER>().makeExtraTossRoll(); }
        else if (FindObjectOfType<ML_DRAGONS_MANAGER>() != null) { FindObjectOfType<ML_DRAGONS_MANAGER>().makeExtraTossRoll(); }

       

        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 EXTRA TRY");
        ALL.FX_MANAGER_LINK.particle_efekt1 = true;
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;
       
    }



    /// <summary>
    /// Confirms the extra wheel-of-fortune spin; unlike the other ad handlers, a rejected attempt
    /// also re-enables the offer's buttons.
    /// </summary>
    public void ACTION_EXTRA_SPIN_YES()
    {
        CancelInvoke("ACTION_EXTRA_SPIN_YES");
        if (Time.realtimeSinceStartup - pom_time < 4)
        {
            // TRY AGAIN: tlacitka ponuky znova zapnute
            GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("button").GetComponent<Button>().enabled = true;
            GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("bg").GetComponent<Button>().enabled = true;
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return;
        }

        // Success path: the wheel's Button components are left as they are here and are not
        // re-enabled.
        FX_MANAGER.text_clean_queue();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("Success", 0, 0, 0, new Color());

        for (int a = 0; a < 3; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-4.5f, 4.5f), -50), new UnityEngine.Quaternion());
        SLOTS.adtime = Time.time + UnityEngine.Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.FX_MANAGER_LINK.fx_a_extra_spin = true;
        ALL.FX_MANAGER_LINK.particle_efekt1 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

        GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        // Needs a WHEEL_OF_FORTUNE_MANAGER in the scene and passes its own total_koleso_vyhra back
        // to its refresh method.
        FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().refresh_wheel_vyhry_info(FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
        // Deactivates the buttons reached through "button_wheel_start_spin_dark" with false, after
        // the wheel info is refreshed.
        setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

       
    }







    /// <summary>
    /// Finishes a level-up. It ticks quests, raises the level (possibly several steps), pays a flat
    /// reward, updates level text and world visuals, then rebuilds the horizontal progress strip of
    /// level markers under "levelup_progress".
    /// </summary>
    public void dokonci_levelup()
    {

        // Each of quests 24 to 28 and 34 is ticked by 1 on every call.
        QUESTS_MANAGER.tick_quest_index(24, 1);
        QUESTS_MANAGER.tick_quest_index(25, 1);
        QUESTS_MANAGER.tick_quest_index(26, 1);
        QUESTS_MANAGER.tick_quest_index(27, 1);
        QUESTS_MANAGER.tick_quest_index(28, 1);
        QUESTS_MANAGER.tick_quest_index(34, 1);

        GameObject.Find("level_up").GetComponent<goTo2>().state = 0;
        // The stored level is zero-based for display: the texts below show level + 1.
        PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        
        // The reward is fixed at 2,500 and is paid once per call, no matter how many levels the
        // loop below adds.
        ALL.pom_int20 = 2500;


        // Up to 10 extra levels are added while spin_counter still meets the requirement of the
        // new level. Example: level goes 4 to 5; with spin_counter 900, req_5 = 800 and req_6 =
        // 1000, the level ends at 6. Later iterations change nothing once the check fails.
        for (int a = 0; a < 10; a++)
            if (PlayerPrefs.GetInt("spin_counter") >= PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")))
                PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);




        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + ALL.pom_int20);
        // ADD_DOTS_TO_MONEY formats the 2,500 for the message; the same ALL.pom_int20 value is
        // both paid and shown.
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("LEVELUP REWARD\n+" + SLOTS.ADD_DOTS_TO_MONEY(ALL.pom_int20), 0, 0, 0, new Color());
        
        min_time_to_press_any_button_again = 30;
        ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
        ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
        SLOTS.refresh_money();
  

        Camera.main.GetComponent<SLOTS>().refresh_experience();
        // Shows the final level after all increments, e.g. stored level 6 displays "7".
        GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (1 + PlayerPrefs.GetInt("level"));



        // The title screen's BoxCollider being disabled is the condition for deactivating the
        // buttons inside it.
        if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == false)
        {
            setAllButtonsInMainHangarActive(GameObject.Find("tittle_screen"), false);
        }



        // A non-null new_world_unlocked_on_change_sprite triggers the unlock reward effect and
        // hands that sprite to the FX manager.
        if (ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite != null)
        {
            ALL.FX_MANAGER_LINK.new_world_unlocked_reward_fx = true;
            ALL.FX_MANAGER_LINK.new_world_unlocked = ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite;
        }


        // pom holds the final zero-based level; it marks which strip item is current and which
        // items are already passed.
        setAllButtonScriptsActive("levelup_progress", true);
        int pom = PlayerPrefs.GetInt("level");
        GameObject.Find("levelup_progress").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("levelup_progress").transform.Find("bg_star").transform.Find("current_lvl").GetComponent<TextMesh>().text = "" + (pom + 1);

        ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
        HIDE_ALL_SCREENS();

        // Destroys the strip items from the previous call before new ones are built and added to
        // the same list.
        for (int a = 0; a < SLOTS.levelup_progress_items.Count; a++) 
            Destroy(SLOTS.levelup_progress_items[a]);



        // pom_pos_x is the running x cursor starting at -3.3, and b indexes
        // next_five_locked_worlds_lvls as each locked-world level is matched.
        float pom_pos_x = -3.3f, pom_pos_y = 0;
        int pom_counter = 0;
        int b = 0;
        // Starts one level before the last unlocked world, or at 0, and stops when the cursor
        // passes x = 15. Plain points advance 0.6 each, so a strip of only points ends after 31
        // items (-3.3 + 31 × 0.6 = 15.3).
        for (int a = Mathf.Max(0, SLOT_WORLDS_MANAGER.last_unlocked_world_level - 1); a < 500; a++)
        {
            pom_counter++;
            ALL.pom_obj = Instantiate(ALL.SLOTS_LINK.levelup_progress_item).gameObject;
            ALL.pom_obj.transform.parent = GameObject.Find("levelup_progress").transform;
            ALL.pom_obj.name = "LP_" + (a + 1) + "_";
            // Gives each item a wavy height. sin(counter) × 180 / π / 100 keeps the offset within
            // about ±0.573 around y = -2.3; for example, counter 1 gives 0.841 × 0.573 ≈ 0.482.
            pom_pos_y = Mathf.Sin(pom_counter) * 180 / Mathf.PI / 100;



            // The last unlocked world's marker takes 0.85 of space on each side, is scaled to 0.45
            // and gets the selector, arrow and "NEW SLOT MACHINE UNLOCKED" text. The a > 0 test
            // skips this case when the world unlocks at level 1.
            if (a > 0 && a + 1 == SLOT_WORLDS_MANAGER.last_unlocked_world_level)
            {
                pom_pos_x += 0.85f;
                ALL.pom_obj.transform.localPosition = new UnityEngine.Vector3(pom_pos_x, -2.3f + pom_pos_y, -1);
                pom_pos_x += 0.85f;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = SLOT_WORLDS_MANAGER.last_unlocked_world;
                // (white + black) / 2 gives (0.5, 0.5, 0.5, 1), a mid-grey tint at full alpha.
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().color = (UnityEngine.Color.white + UnityEngine.Color.black) / 2;
                ALL.pom_obj.transform.localScale = UnityEngine.Vector3.one * 0.45f;
                ALL.pom_obj.transform.Find("star").transform.Find("txt").GetComponent<TextMesh>().text = "" + (a + 1);
                ALL.pom_obj.transform.Find("star").GetComponent<SpriteRenderer>().color = (ALL.COLOR_WHITE_EMPTY + UnityEngine.Color.white) / 2;
                GameObject.Find("levelup_progress").transform.Find("selector_ziara2").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("levelup_progress").transform.Find("selector_ziara").transform.localPosition = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 0, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").transform.localPosition = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 0.5f, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").GetComponent<FX_CONTINUITY>().list_of_positions[0] = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 2, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").GetComponent<FX_CONTINUITY>().list_of_positions[1] = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 2.5f, -0.5f);
                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW SLOT MACHINE UNLOCKED", SLOT_WORLDS_MANAGER.last_unlocked_world, 0.5f);
            }
            else if (SLOT_WORLDS_MANAGER.next_five_locked_worlds_lvls[b] == a)
            {
                // Locked-world levels are taken from next_five_locked_worlds_lvls in order, so b
                // only advances on a match. The sprite index is the distance from the last
                // unlocked level divided by 5; for example, last unlocked 10 and a = 15 picks
                // index 1.
                b++;
                pom_pos_x += 0.85f;
                ALL.pom_obj.transform.localPosition = new UnityEngine.Vector3(pom_pos_x, -2.3f + pom_pos_y, -1);
                pom_pos_x += 0.85f;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = SLOT_WORLDS_MANAGER.next_five_locked_worlds[(a - SLOT_WORLDS_MANAGER.last_unlocked_world_level) / 5];
                ALL.pom_obj.transform.localScale = UnityEngine.Vector3.one * 0.45f;
                ALL.pom_obj.transform.Find("star").transform.Find("txt").GetComponent<TextMesh>().text = "" + (a + 1);
                GameObject.Find("levelup_progress").transform.Find("selector_ziara2").GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                // Ordinary levels are small dots scaled to 0.15, with 0.3 of space on each side
                // and their star and number hidden.
                pom_pos_x += 0.3f;
                ALL.pom_obj.transform.localPosition = new UnityEngine.Vector3(pom_pos_x, -2.3f + pom_pos_y, -1);
                pom_pos_x += 0.3f;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.levelup_progress_point;
                // Dots at or beyond the current level stay plain white; passed levels get the
                // blended tint.
                if (a >= pom) ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().color = UnityEngine.Color.white;
                else ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().color = (ALL.COLOR_WHITE_EMPTY + UnityEngine.Color.white) * 0.85f;
                ALL.pom_obj.transform.localScale = UnityEngine.Vector3.one * 0.15f;
                ALL.pom_obj.transform.Find("star").transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("star").GetComponent<SpriteRenderer>().enabled = false;
                if (pom < a) ALL.pom_obj.transform.Find("star").GetComponent<SpriteRenderer>().color = (ALL.COLOR_WHITE_EMPTY + UnityEngine.Color.white) / 2;
                // Each branch overwrites selector_ziara2's enabled state, so after the loop it
                // reflects whichever kind of item was built last.
                GameObject.Find("levelup_progress").transform.Find("selector_ziara2").GetComponent<SpriteRenderer>().enabled = false;
            }


            // Runs after the branch above, so for the current level it moves the selector and
            // arrow onto this item even if the unlocked-world branch already placed them.
            if (pom == a)
            {
                GameObject.Find("levelup_progress").transform.Find("selector_ziara").transform.localPosition = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 0, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").transform.localPosition = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 0.5f, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").GetComponent<FX_CONTINUITY>().list_of_positions[0] = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 2, -0.5f);
                GameObject.Find("levelup_progress").transform.Find("selector_sipka").GetComponent<FX_CONTINUITY>().list_of_positions[1] = ALL.pom_obj.transform.localPosition + ALL.newVector3(0, 2.5f, -0.5f);
            }









            SLOTS.levelup_progress_items.Add(ALL.pom_obj);
            // The item is added to the list before this test, so the item that crosses x = 15
            // stays in the strip.
            if (pom_pos_x > 15) break;


        }

        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

        // Resort items are checked against the final level only, so a level skipped over by the
        // loop above never triggers its award.
        if (PlayerPrefs.GetInt("level") == 3)
        {
            RESORT_MANAGER.AWARD_RESORT_ITEM(225);
        }
        else if (PlayerPrefs.GetInt("level") == 13)
        {
            RESORT_MANAGER.AWARD_RESORT_ITEM(226);
        }



    }



   
    /// <summary>
    /// Opens the boost window, sets the bonus screen's scale_by_state to state 0 with
    /// move_away_when_too_small, refreshes the boosts, and then checks the connection.
    /// </summary>
    public void open_boost_TOTAL()
    {

        open_boost_window();
        GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
        refresh_boost();

        // The connection check comes last, after the boost window and bonus screen have been set
        // up.
        OPEN_INTERNET_WINDOW_if_no_internet();


    }



    /// <summary>
    /// Starts the summary chest collection: it schedules the two claim steps with delays and
    /// immediately hides and disables the collect button.
    /// </summary>
    public void collect_summary_chest()
    {
        
        // The two claim methods run 0.5 s and 2.45 s after this call, in that order, leaving time
        // for the shake and particle effects started below.
        Invoke("claim_reward_chest0", 0.5f);
        Invoke("claim_reward_chest", 2.45f);
        // Both the sprite and the Button component are turned off, so the collect button cannot be
        // pressed again while the delayed claims are pending.
        GameObject.Find("button_collect").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("button_collect").GetComponent<Button>().enabled = false;
        // Emits a one-off burst of 100 particles from fx_implosion and turns on continuous
        // emission for fx_implosion2.
        GameObject.Find("fx_implosion").GetComponent<ParticleSystem>().Emit(100);
        GameObject.Find("fx_implosion2").GetComponent<ParticleSystem>().enableEmission = true;
        GameObject.Find("chest_rewards").GetComponent<ALL_chest_shaker>().preopen_shake_zoom();

    }

       
}
