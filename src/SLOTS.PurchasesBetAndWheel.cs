/*
 * Grants in-app purchase rewards, keeps the bet and fast-mode buttons in step with stored
 * settings, and runs a wheel minigame with five outcome tables. purchace_get_resources maps a
 * product key to coins, chests and spins, then runs one shared block of effects, flags and
 * PlayerPrefs writes that every key reaches. A wheel spin starts in roztoc_koleso, which draws an
 * outcome string in urci_vyhru_v_kolese and turns it into a stop angle in urci_uhol_podla_vyhry,
 * which also stores the string in last_selected_vyhra. ziskaj_vyhru_ukaz_fx later parses that
 * stored string into the WHEEL_OF_FORTUNE_MANAGER running total, then allows another spin, offers
 * an extra one, enables collecting, or finishes through end_wos. Bet and fast-mode state live in
 * PlayerPrefs and static fields, and the refresh methods copy them onto named scene objects.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour
{
    /// <summary>
    /// The switch only sets amount and awards items. An unknown key, including the empty default,
    /// leaves amount at 0 and awards nothing, yet still runs the shared effects, flags and success
    /// message after the switch.
    /// </summary>
    public void purchace_get_resources(string info_txt = "")
    {
        // Staying 0 for the spin and chest packs and for unknown keys selects the message without
        // a coin figure at the end.
        int amount = 0;
        switch (info_txt)
        {
            case "purchace1":
                amount = 300000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 1 YES CONFIRMED", "GA PURCHACE 1 YES CONFIRMED", 1);

                AWARD_CHEST_LEGENDARY();
                break;

            case "purchace2":
                amount = 625000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 2 YES CONFIRMED", "GA PURCHACE 2 YES CONFIRMED", 1);
                AWARD_CHEST_LEGENDARY();
                break;

            case "purchace3":
                amount = 1300000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 3 YES CONFIRMED", "GA PURCHACE 3 YES CONFIRMED", 1);
                AWARD_CHEST_LEGENDARY();
                break;

            case "purchace4":
                amount = 3000000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 4 YES CONFIRMED", "GA PURCHACE 4 YES CONFIRMED", 1);

                // For example, "purchace4" adds 3,000,000 coins and two legendary chests;
                // "purchace5" gives four chests and "purchace6" gives seven.
                for (int i = 0; i < 2; i++)
                {
                    AWARD_CHEST_LEGENDARY();
                }
                break;

            case "purchace5":
                amount = 7000000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 5 YES CONFIRMED", "GA PURCHACE 5 YES CONFIRMED", 1);

                for (int i = 0; i < 4; i++)
                {
                    AWARD_CHEST_LEGENDARY();
                }
                break;

            case "purchace6":
                amount = 16000000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA PURCHACE 6 YES CONFIRMED", "GA PURCHACE 6 YES CONFIRMED", 1);

                for (int i = 0; i < 7; i++)
                {
                    AWARD_CHEST_LEGENDARY();
                }
                break;

            // sale1 and sale2 award the same items and differ only in coins; sale3 awards more of
            // each kind.
            case "sale1":
                amount = 500000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 200 YES CONFIRMED", "GA SALE 200 YES CONFIRMED", 1);
                AWARD_CHEST_EPIC_OR_BETTER();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                AWARD_ANYSPIN();
                AWARD_ANYSPIN();
                break;

            case "sale2":
                amount = 750000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 300 YES CONFIRMED", "GA SALE 200 YES CONFIRMED", 1);
                AWARD_CHEST_EPIC_OR_BETTER();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                AWARD_ANYSPIN();
                AWARD_ANYSPIN();
                break;

            case "sale3":
                amount = 1000000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 400 YES CONFIRMED", "GA SALE 200 YES CONFIRMED", 1);
                for (int i = 0; i < 4; i++)
                {
                    AWARD_CHEST_EPIC_OR_BETTER();
                }
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();

                for (int i = 0; i < 3; i++)
                {
                    AWARD_ANYSPIN();
                }
                break;

            case "sale4":
                amount = 1500000;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SALE 1000 YES CONFIRMED", "GA SALE 200 YES CONFIRMED", 1);
                AWARD_CHEST_LEGENDARY();
                break;
            //SPINS
            case "spins1":
                // Spin packs pay no coins, only AWARD_ANYSPIN calls: 10 here and 25 in spins2.
                amount = 0;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SPINS1 YES CONFIRMED", "GA SPINS1 YES CONFIRMED", 1);
                for (int i = 0; i < 10; i++)
                {
                    AWARD_ANYSPIN();
                }
                // Three STEP_BACK calls come before the wheels menu opens; the chest and bundle
                // cases repeat the same sequence before opening the chests menu.
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Button.OPEN_WHEELS_MENU_TOTAL();
                break;

            case "spins2":
                amount = 0;
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA SPINS2 YES CONFIRMED", "GA SPINS2 YES CONFIRMED", 1);
                for (int i = 0; i < 25; i++)
                {
                    AWARD_ANYSPIN();
                }
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Button.OPEN_WHEELS_MENU_TOTAL();
                break;
            //CHESTS
            case "chests1":
                // chests1 awards one epic-or-better chest plus four random ones; chests2 awards
                // two plus ten random ones.
                amount = 0;
                AWARD_CHEST_EPIC_OR_BETTER();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                AWARD_CHEST_RANDOM();
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA CHESTS1 YES CONFIRMED", "GA CHESTS1 YES CONFIRMED", 1);
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Button.OPEN_MENU_CHESTS_TOTAL();
                break;

            case "chests2":
                amount = 0;
                AWARD_CHEST_EPIC_OR_BETTER();
                AWARD_CHEST_EPIC_OR_BETTER();
                for (int i = 0; i < 10; i++)
                {
                    AWARD_CHEST_RANDOM();
                }
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Button.OPEN_MENU_CHESTS_TOTAL();
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA CHESTS2 YES CONFIRMED", "GA CHESTS2 YES CONFIRMED", 1);
                break;
            //BUNDLES
            case "bundle1":
                // bundle1 is the only case that awards wheels and coins together: ten wheels, five
                // random chests and 100,000 coins.
                amount = 100000;
                for (int i = 0; i < 10; i++)
                {
                    AWARD_WHEEL_RANDOM();
                }
                for (int i = 0; i < 5; i++)
                {
                    AWARD_CHEST_RANDOM();
                }
                STEP_BACK();
                STEP_BACK();
                STEP_BACK();
                Button.OPEN_MENU_CHESTS_TOTAL();
                ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA BUNDLE1 YES CONFIRMED", "GA BUNDLE1 YES CONFIRMED", 1);
                break;
        }

        // Everything from here runs for every key, matched or not.
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;
        
        // Mathf.Max only raises the stored value: 40000 becomes 100000, while 250000 stays 250000.
        PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", Mathf.Max(100000, PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA")));
        PlayerPrefs.SetInt("SECRET MINIGAME COUNTER", 2);
        // The int overload of Random.Range excludes its upper bound, so this gives 10 to 19.
        CHEAT_SPINS = UnityEngine.Random.Range(10, 20);

        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        Button.BRUTAL_CLOSE_PURCHASE(true);
        CHEAT_LUCK = true;
        // Coins are written to PlayerPrefs before refresh_money is called.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + amount);
        refresh_money();
        SALE_klud_timer = 3600;

        // The prefab comes from the SLOTS component on the main camera, not necessarily from this
        // instance; this effect sits at z -8.5 and the jackpot one at -5.5.
        GameObject gg = Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -8.5f), new Quaternion());

        SOUND_MANAGER.play_sound("CHEER_big1", 1);
        SOUND_MANAGER.play_sound("yeah", 1);

        // A zero amount shows the plain message without coin particles; any paid amount adds the
        // formatted figure, such as "+3" then the ADD_DOTS_TO_MONEY text for 3000000.
        if (amount == 0)
        {
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("PURCHACE SUCCESSFUL");
        }
        else
        {
            ALL.FX_MANAGER_LINK.mince_dazd_z_dola = true;
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            ALL.FX_MANAGER_LINK.particle_efekt41 = true;

            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("PURCHACE SUCCESSFUL" + "\n+" + ADD_DOTS_TO_MONEY(amount));
        }

        gg = Instantiate(Camera.main.GetComponent<SLOTS>().reward_jackpot_prefab, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -5.5f), new Quaternion());

        // The slot worlds visual is refreshed only while the tittle_screen collider is enabled.
        if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled)
        {
            ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
        }

        // This check runs before the flag is written on the last line, so resort items 222, 223
        // and 211 are given only when no earlier purchase is recorded in PlayerPrefs; swapping the
        // two steps would mean they are never given.
        if (PlayerPrefs.GetInt("player has previously purchased") == 0)
        {
            RESORT_MANAGER.AWARD_RESORT_ITEM(222);
            RESORT_MANAGER.AWARD_RESORT_ITEM(223);
            RESORT_MANAGER.AWARD_RESORT_ITEM(211);
        }

        PlayerPrefs.SetInt("player has previously purchased", 1);
    }

    /// <summary>
    /// Only a stored value of 1 turns fast mode on; any other value, including the 0 returned for a
    /// missing key, turns it off. The static flag and the "on" sprite are always set together.
    /// </summary>
    public static void fast_mode_refresh()
    {
        if (PlayerPrefs.GetInt("fast_mode") == 1)
        {
            GameObject.Find("button_fast_mode").transform.Find("on").GetComponent<SpriteRenderer>().enabled = true;
            fast_mode = true;
        }
        else
        {
            GameObject.Find("button_fast_mode").transform.Find("on").GetComponent<SpriteRenderer>().enabled = false;
            fast_mode = false;
        }
    }

    /// <summary>
    /// Records the max-bet choice, sets the bet to the current maximum and redraws both the button
    /// and the bet indicator.
    /// </summary>
    public static void set_max_bet_from_any()
    {
        ALL.FX_MANAGER_LINK.particle_efekt4 = true;
        // Both flags are written before max_mid_bet_refresh, which reads them to choose the
        // highlighted sprite; writing mid_bet 0 makes the max branch apply.
        PlayerPrefs.SetInt("max_bet", 1);
        PlayerPrefs.SetInt("mid_bet", 0);

        set_bet(calculate_current_bet_maximum());
        max_mid_bet_refresh();
        refresh_bet();
    }

    /// <summary>
    /// mid_bet 1 shows the mid sprite whatever max_bet holds; the max sprite needs max_bet 1 and
    /// mid_bet 0; anything else shows neither.
    /// </summary>
    public static void max_mid_bet_refresh(bool setup = false)
    {
        if (PlayerPrefs.GetInt("max_bet") == 1 && PlayerPrefs.GetInt("mid_bet") == 0)
        {
            GameObject.Find("button_max_bet").transform.Find("max_bet_on").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("button_max_bet").transform.Find("mid_bet_on").GetComponent<SpriteRenderer>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("mid_bet") == 1)
        {
            GameObject.Find("button_max_bet").transform.Find("max_bet_on").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("button_max_bet").transform.Find("mid_bet_on").GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            GameObject.Find("button_max_bet").transform.Find("max_bet_on").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("button_max_bet").transform.Find("mid_bet_on").GetComponent<SpriteRenderer>().enabled = false;
        }

        // Maps the bet to a position out of 18: a bet of 500 with a maximum of 1000 gives 0.5 × 18
        // = 9.
        int new_state = (int)((((float)PlayerPrefs.GetInt("bet")) / calculate_current_bet_maximum()) * 18f);
        // The position is shifted down by one and clamped to 1–17: 9 becomes 8, a bet at the
        // maximum gives 18 and so 17, and a bet of 0 gives -1 and so 1. The scale_by_state
        // component then copies this state so both stay equal.
        GameObject.Find("BET_LOADER").transform.Find("posun").GetComponent<goTo2>().state = Mathf.Max(Mathf.Min(new_state - 1, 17), 1);
        GameObject.Find("BET_LOADER").transform.Find("posun").GetComponent<scale_by_state>().state = GameObject.Find("BET_LOADER").transform.Find("posun").GetComponent<goTo2>().state;

        // All three pulses are cleared first so that markers for an earlier bet stop before the
        // checks below re-enable the matching ones.
        GameObject.Find("BET_LOADER").transform.Find("min").GetComponent<Pulzovanie3>().enabled = false;
        GameObject.Find("BET_LOADER").transform.Find("mid").GetComponent<Pulzovanie3>().enabled = false;
        GameObject.Find("BET_LOADER").transform.Find("max").GetComponent<Pulzovanie3>().enabled = false;

        // The min marker needs an exact match while mid and max use >=, so a bet that meets both
        // the middle and the maximum thresholds pulses both markers.
        if (PlayerPrefs.GetInt("bet") == calculate_current_bet_min()) { GameObject.Find("BET_LOADER").transform.Find("min").GetComponent<Pulzovanie3>().enabled = true; }
        if (PlayerPrefs.GetInt("bet") >= calculate_current_bet_middle()) { GameObject.Find("BET_LOADER").transform.Find("mid").GetComponent<Pulzovanie3>().enabled = true; }
        if (PlayerPrefs.GetInt("bet") >= calculate_current_bet_maximum()) { GameObject.Find("BET_LOADER").transform.Find("max").GetComponent<Pulzovanie3>().enabled = true; }
    }

    /// <summary>
    /// The collect buttons are touched only when button_wheel_collect_dark exists in the scene; the
    /// spin-dark button is always set.
    /// </summary>
    public void roztoc_koleso()
    {
        if (GameObject.Find("button_wheel_collect_dark") != null)
        {
            Button.setAllButtonsInMainHangarActive("button_wheel_collect", true);
            Button.setAllButtonsInMainHangarActive("button_wheel_collect_dark", true);
        }

        Button.setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", true);
        // The outcome is drawn before the animation starts and the wheel is sent to that outcome's
        // angle. The angle call also stores the outcome for ziskaj_vyhru_ukaz_fx.
        GameObject.Find("koleso").GetComponent<KOLESO_ROTATION_SCRIPT>().startSpinningToRot(urci_uhol_podla_vyhry(urci_vyhru_v_kolese()));
    }

    /// <summary>
    /// v is uniform over 0–9999, so each band's width divided by 100 is the outcome's percentage.
    /// Outcomes are returned as strings because they are later matched as text and parsed with
    /// int.Parse.
    /// </summary>
    public string urci_vyhru_v_kolese()
    {
        int v = UnityEngine.Random.Range(0, 10000);

        switch (LAST_KOLESO_NUMBER)
        {
            case 1:

                // Wheel 1 example: v = 8500 falls in 8000–9099 and returns "1000" (an 11% chance);
                // "0" takes 30% and "25000" takes 2%.
                if (v >= 0 && v < 3000) { return "0"; }
                if (v >= 3000 && v < 4000) { return "100"; }
                if (v >= 4000 && v < 5000) { return "200"; }
                if (v >= 5000 && v < 6500) { return "300"; }
                if (v >= 6500 && v < 8000) { return "500"; }
                if (v >= 8000 && v < 9100) { return "1000"; }
                if (v >= 9100 && v < 9800) { return "2500"; }
                if (v >= 9800 && v <= 10000) { return "25000"; }

                break;

            case 2:

                if (v >= 0 && v < 4000) { return "0"; }
                if (v >= 4000 && v < 8500) { return "5000"; }
                if (v >= 8500 && v < 9700) { return "50000"; }
                if (v >= 9700 && v < 10000) { return "500000"; }

                break;

            case 3:

                if (v >= 0 && v < 4000) { return "0"; }
                // Wheel 3 can draw "-1" or "-2", each with a 29% chance; they lead to another spin
                // in ziskaj_vyhru_ukaz_fx.
                if (v >= 4000 && v < 6900) { return "-1"; }
                if (v >= 6900 && v < 9800) { return "-2"; }
                if (v >= 9800 && v < 10000) { return "1000000"; }

                break;

            case 4:

                if (v >= 0 && v < 1500) { return "0"; }
                if (v >= 1500 && v < 3000) { return "50"; }
                if (v >= 3000 && v < 4500) { return "100"; }
                // On wheel 4, "-10" covers 4500 and above, a 55% chance; it leads to the bonus
                // chest branch.
                if (v >= 4500 && v <= 10000) { return "-10"; }

                break;

            case 5:

                // On wheel 5, "-20" (20%) ends the round without a payout; every other result
                // allows collecting.
                if (v >= 0 && v < 2000) { return "-20"; }
                if (v >= 2000 && v < 5000) { return "100"; }
                if (v >= 5000 && v < 7000) { return "200"; }
                if (v >= 7000 && v < 7500) { return "500"; }
                if (v >= 7500 && v < 9400) { return "1000"; }
                if (v >= 9400 && v < 9700) { return "20000"; }
                if (v >= 9700 && v < 9900) { return "50000"; }
                if (v >= 9900 && v <= 10000) { return "100000"; }

                break;
        }

        // Reached only when LAST_KOLESO_NUMBER is outside 1–5.
        return "undefined";
    }

    /// <summary>
    /// Each outcome has a base angle that is a multiple of 45, plus a random offset of 15 to 41
    /// degrees (the float Range includes both ends), so the wheel stops inside that outcome's
    /// sector at a different spot each time.
    /// </summary>
    public float urci_uhol_podla_vyhry(string vyhra) //zadaj vyhru, vrati uhol na ktorj skoci kolo
    {
        // Stored before any branch, even when nothing matches, so ziskaj_vyhru_ukaz_fx always
        // parses the latest request.
        last_selected_vyhra = vyhra;
        float drob;

        switch (LAST_KOLESO_NUMBER)
        {
            case 1: //normal wheel
                // Example: "300" on wheel 1 gives 270 plus 15 to 41, so an angle between 285 and
                // 311.
                drob = UnityEngine.Random.Range(15f, 41f);

                if (vyhra == "200") { return 135f + drob; }
                if (vyhra == "25000") { return 45f + drob; }
                if (vyhra == "300") { return 270f + drob; }
                if (vyhra == "500") { return drob; }
                if (vyhra == "0") { return 225f + drob; }
                if (vyhra == "1000") { return 90f + drob; }
                if (vyhra == "100") { return 315f + drob; }
                if (vyhra == "2500") { return 180f + drob; }

                break;

            case 2: //diamond wheel
                drob = UnityEngine.Random.Range(15f, 41f);

                if (vyhra == "500000") { return 315f + drob; }
                if (vyhra == "50000") { return 45f + drob; }
                if (vyhra == "0") { return 135f + drob; }
                if (vyhra == "5000") { return 225f + drob; }

                break;

            case 3: //diamond tax wheel
                // Wheel 3 uses a fixed offset of 45, so its angles are exact: "-1" gives 90, "0"
                // gives 180, "-2" gives 270 and "1000000" gives 360.
                drob = 0 + 45f;
                if (vyhra == "1000000") { return 315f + drob; }
                if (vyhra == "-1") { return 45f + drob; }
                if (vyhra == "0") { return 135f + drob; }
                if (vyhra == "-2") { return 225f + drob; }

                break;

            case 4: //luck wheel
                drob = UnityEngine.Random.Range(15f, 41f);

                if (vyhra == "-10") { return 315f + drob; }
                if (vyhra == "50") { return 45f + drob; }
                if (vyhra == "0") { return 135f + drob; }
                if (vyhra == "100") { return 225f + drob; }

                break;

            case 5:  //casino whell
                drob = UnityEngine.Random.Range(15f, 41f);

                if (vyhra == "1000") { return 0f + drob; }
                if (vyhra == "50000") { return 45f + drob; }
                if (vyhra == "100") { return 90f + drob; }
                if (vyhra == "500") { return 135f + drob; }
                if (vyhra == "100000") { return 180f + drob; }
                if (vyhra == "-20") { return 225f + drob; }
                if (vyhra == "20000") { return 270f + drob; }
                if (vyhra == "200") { return 315f + drob; }

                break;
        }

        // Any unmatched outcome or wheel number yields angle 0.
        return 0;
    }

    public void ziskaj_vyhru_ukaz_fx()
    {
        Vector3 middle = (GameObject.Find("koleso").transform.position + GameObject.Find("koleso_sipka").transform.position) / 2f;

        // The total accumulates over the spins of one round, and negative outcome strings
        // subtract: a wheel 3 "-1" lowers it by 1.
        FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra += int.Parse(last_selected_vyhra);

        // && binds tighter than ||, so this matches wheel 1 with "100" or "200", or "-1" or "-2"
        // on any wheel (only wheel 3 draws them). Turning the dark spin button off here lets the
        // player spin again and keeps the round running.
        if (SLOTS.LAST_KOLESO_NUMBER == 1 && (last_selected_vyhra == "100" || last_selected_vyhra == "200") || (last_selected_vyhra == "-1" || last_selected_vyhra == "-2"))
        {
            ALL.FX_MANAGER_LINK.fx_a_extra_spin = true;
            ALL.FX_MANAGER_LINK.particle_efekt1 = true;
            // Wheel 3 skips the info refresh, so its running total is not shown.
            if (SLOTS.LAST_KOLESO_NUMBER != 3) { FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().refresh_wheel_vyhry_info(FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra); }
            Button.setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
        }
        else if (SLOTS.LAST_KOLESO_NUMBER == 4 && last_selected_vyhra == "-10") //luck wheel, bonus chest
        {
            // Bonus chest tier from 0–99: below 60 gives tier 1 (60%), 60–89 gives tier 2 (30%),
            // and 90–99 gives tier 3 (10%).
            ALL.pom_int19 = UnityEngine.Random.Range(0, 100);

            if (ALL.pom_int19 < 60) { SPAWN_REWARDING_CHEST(1); }
            else if (ALL.pom_int19 < 90) { SPAWN_REWARDING_CHEST(2); }
            else if (ALL.pom_int19 <= 100) { SPAWN_REWARDING_CHEST(3); }
            chest_info_popup_show();

            SOUND_MANAGER.play_sound("CHEER_big" + UnityEngine.Random.Range(1, 4));

            // The total is zeroed before end_wos, so end_wos adds no coins for this round.
            FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra = 0;
            end_wos();
        }
        else if (SLOTS.LAST_KOLESO_NUMBER == 3 && last_selected_vyhra == "0")
        {
            // A wheel 3 "0" discards whatever the round had accumulated.
            FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra = 0;
            end_wos();
        }
        else if (SLOTS.LAST_KOLESO_NUMBER == 5)
        {
            // Any result other than "-20" enables collecting (paid by collectni_5_koleso) and
            // re-enables spinning. "-20" goes to end_wos, whose wheel 5 branch pays nothing, so
            // the round's total is not credited.
            if (last_selected_vyhra != "-20")
            {
                Button.setAllButtonsInMainHangarActive("button_wheel_collect", true);
                Button.setAllButtonsInMainHangarActive("button_wheel_collect_dark", false);
                Button.setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
                FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().refresh_wheel_vyhry_info(FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
            }
            else
            {
                end_wos();
            }
        }
        else if (!FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().extra_spin_fow_adv_trigered && FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra <= 400)
        {
            // The flag is set before scheduling, so later results that reach this branch while it
            // stays true fall to end_wos instead of offering again.
            FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().extra_spin_fow_adv_trigered = true;
            // Invoke finds the method by its string name, so renaming delayed_extra_spin_offer
            // silently stops the offer; the 0.6 second delay lets the stop settle first.
            Invoke("delayed_extra_spin_offer", 0.6f);
        }
        else
        {
            end_wos();
        }
    }

    /// <summary>
    /// Pays the accumulated wheel 5 total and starts the closing effects. Unlike end_wos, it does
    /// not tick quests 41 and 42.
    /// </summary>
    public void collectni_5_koleso()
    {
        ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx = true;
        ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx_cislo = "" + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra;
        // The total is added as stored, so it includes any negative outcomes drawn earlier in the
        // round.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
        refresh_money();

        ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
        GameObject.Find("koleso_fx1").GetComponent<particles_size_by_state>().state = 1;

        GameObject.Find("WHEEL_OF_FORTUNE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }

    /// <summary>
    /// Closes a round: shows the chest or coin result, credits coins on wheels 1 to 4 when the
    /// total is nonzero, plays a sound by size, and starts the fade and particle effects.
    /// </summary>
    public void end_wos()
    {
        // Nothing happens when no WHEEL_OF_FORTUNE_MANAGER exists in the scene.
        if (FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>() == null) { return; }
        // The chest label needs the wheel 4 total to equal exactly -10 when end_wos is called.
        if (SLOTS.LAST_KOLESO_NUMBER == 4 && FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra == -10)
        {
            ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx_cislo = "+1 CHEST";
        }
        else if (SLOTS.LAST_KOLESO_NUMBER == 5)
        {
            // Wheel 5 pays nothing here, because its coins come only through collectni_5_koleso.
            GameObject.Find("koleso_fx1").GetComponent<particles_size_by_state>().state = 1;
            GameObject.Find("WHEEL_OF_FORTUNE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        }
        else if (FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra != 0)
        {
            ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx_cislo = "" + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra;
            // A negative total is also added here: a wheel 3 round that ends at -3 lowers the
            // stored money by 3.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
            QUESTS_MANAGER.tick_quest_index(41, FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
            QUESTS_MANAGER.tick_quest_index(42, FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
            refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
        }

        print(LAST_KOLESO_NUMBER + " " + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);

        // A total of 1000 or more plays a small cheer, 0 plays the fail sound, and 1 to 999 or a
        // negative total plays neither.
        if (FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra >= 1000)
        {
            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.75f);
        }
        else if (FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra == 0)
        {
            SOUND_MANAGER.play_sound("CHEER_fail1", 0.5f);
        }
        // These closing effects run on every path after the null check, including wheel 5, whose
        // branch set them already.
        GameObject.Find("koleso_fx1").GetComponent<particles_size_by_state>().state = 1;
        GameObject.Find("WHEEL_OF_FORTUNE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }

    /// <summary>
    /// Opens the extra-spin offer scheduled from ziskaj_vyhru_ukaz_fx: it scales in the panel,
    /// enables its button and backdrop Button components, and turns the blur on.
    /// </summary>
    public void delayed_extra_spin_offer()
    {
        GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("button").GetComponent<Button>().enabled = true;
        GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.Find("bg").GetComponent<Button>().enabled = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
    }
}
