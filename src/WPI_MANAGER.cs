/*
 * Drives per-slot indicators over thirteen world slots (bg_1 to bg_13): passive money accrued
 * since a saved collection time, building countdowns, and element crafting countdowns. All of
 * these are derived from dates kept in PlayerPrefs under keys built from
 * WORLD_MANAGER.CURRENT_WORLD and the slot index. CHECK_PROGRESS_AND_SHOW is the hub: FixedUpdate
 * calls it periodically without money_override, while the collect and finish paths call it with
 * the override to force a money recount. A static per-slot flag list lets the building and
 * crafting part skip slots with nothing pending until a nieco_sa_mohlo_udiat method flags them
 * again. All state is static, and Start must run before any static method indexes the flag list.
 */
using UnityEngine;
using System.Collections.Generic;

public class WPI_MANAGER : MonoBehaviour 
{
    //init
    void Start()
    {
        // The list must exist before any static method indexes it; all 13 slots start flagged so
        // the first check evaluates every one.
        WPI_MANAGER.nieco_sa_deje_indexes = new List<bool>();
        for (int i = 0; i < 13; i++) WPI_MANAGER.nieco_sa_deje_indexes.Add(true);
        // _start runs the first check 0.1 s later, with money_override at its default of true.
        Invoke("_start", 0.1f);
    }

    public void _start()
    {
        CHECK_PROGRESS_AND_SHOW();
    }

    public Sprite money_collect_sprite;
    public Sprite craft_collect_sprite;
    public Sprite finish_building_sprite;
    public Sprite finish_upgrade_sprite;

    public Sprite[] loading_bgs;
    public Sprite[] loading_bars;

    //loading screen
    public static int peniaze_kontroluj_max_raz_za_kolko_tickov_max = ALL.fps * 5;
    public static int peniaze_kontroluj_max_raz_za_kolko_tickov_counter = 0;
    /// <summary>
    /// FixedUpdate calls CHECK_PROGRESS_AND_SHOW on every step where ALL.timer is a multiple of
    /// this value.
    /// </summary>
    public static int obnovovacia_frekvencia_tickov = 60; //fps default 60, chcem aby sa to obnovovalo vzdy za sekundu

    /// <summary>
    /// A slot shows the money badge when its amount exceeds this value or reaches
    /// min_suma_pre_show_perc of its cap.
    /// </summary>
    public static int min_suma_pre_show = 250;
    public static float min_suma_pre_show_perc = 0.75f; //25% nezarobenie

    public static int jeden_penazny_tick_kazdych_x_sekund = 20;
    /// <summary>
    /// Cap on a slot's accrued money as a fraction of field 5 of its slot string, e.g. 0.05 × 2000
    /// = 100.
    /// </summary>
    public static float penazna_odmena_kazdeho_ticku_je_castinou_ceny = 0.05f;
    /// <summary>
    /// For postupne_zarabanie3, each rate times 100 is the total earned across its time segment,
    /// e.g. 0.5 over the first 120 s gives 50.
    /// </summary>
    public static float rychlost_zarabania__prve_dve_minuty = 0.5f; //percenta / ticky, po 2te minuty je rychlost menej - potom prejde do 3, potom viacej 4te minuty * 1.5f (easy start)
    public static float rychlost_zarabania__od_dvoch_do_pat_minut = 0.75f;
    public static float rychlost_zarabania__zvysny_cas = 1.0f;
    /// <summary>
    /// True means the building, upgrading and crafting part of CHECK_PROGRESS_AND_SHOW re-examines
    /// that slot (0 to 12).
    /// </summary>
    public static List<bool> nieco_sa_deje_indexes; //13lish

    //utility pre loading
    public static bool nieco_sa_dialo = false;
    /// <summary>
    /// Seconds left on the current craft; written by the countdown and read when computing the
    /// speed-up price.
    /// </summary>
    public static int aktualne_odpocitavanie_craftenia_sec;
    /// <summary>
    /// Scratch results of the last slot evaluated, not per-slot values.
    /// </summary>
    public static int money;
    public static int time_in_sec;

    public static bool activated = true; //dalo by sa prepinat na vypnutie/zapnutie peniazoviek i progress baru
    /// <summary>
    /// Set to start the craft countdown; the countdown clears it itself once time runs out.
    /// </summary>
    public static bool zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;

    //pri pridavani stavby, nahodenie tohto flagu umoznuje rozbehnutie procesu kontrolovania - vypocitavania, zarabania, odpocitavania casu..
    void FixedUpdate()
    {
        // Counts down one per fixed step toward 0, where a non-override money recount is allowed
        // again.
        if (peniaze_kontroluj_max_raz_za_kolko_tickov_counter > 0) peniaze_kontroluj_max_raz_za_kolko_tickov_counter--;
        if (ALL.timer % obnovovacia_frekvencia_tickov == 0) CHECK_PROGRESS_AND_SHOW(false);

        //pre GUI aby to sedelo pri priblizovani MAIN a WORLD - nechame 13x (neda sa hodnota current index item nez by to islo dol)
        for (int i = 0; i <= 12; i++)
        {
            // Only visible badges are re-pinned to their slot placement, so they follow the world
            // while it scales and pans.
            if (GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled == true)
            {
                GameObject.Find("bg_" + (i + 1) + "_money_collect_main").transform.position = GameObject.Find("bg_" + (i + 1) + "_placement").transform.position;
            }
        }

        // The countdown text refreshes on steps where ALL.timer is a multiple of ALL.fps / 6.
        if (ALL.timer % (ALL.fps / 6) == 0)
        {
            if (zapni_odpocitavanie_aktualneho_craftenia_worlditemu == true)
            {
                zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA();
            }
        }

    }

    public static void zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA()
    {
        // CRAFT_INDEX is stored zero-based while the choice objects are named from volba_1 upward,
        // hence the + 1. The countdown text is then placed 0.3 right of that choice and 0.04 above
        // it.
        ALL.pom_int = 1 + PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + Button.index_of_last_clicked_worldpart + "_CRAFT_INDEX");
        GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition =
            ALL.newVector3(
                        GameObject.Find("volba_" + (ALL.pom_int)).transform.localPosition.x + 0.3f,
                        GameObject.Find("volba_" + (ALL.pom_int)).transform.localPosition.y - 0.18f + 0.22f ,
                        GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition.z
                        );

        // Negating now minus end gives the seconds remaining: positive while crafting, zero or
        // negative once done. The stored end string must parse with DateTime.Parse.
        ALL.pom_int2 = (int)-(ALL.DATETIME_NOW - System.DateTime.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + Button.index_of_last_clicked_worldpart + "_CRAFT_ENDING_DATETIME"))).TotalSeconds;
        aktualne_odpocitavanie_craftenia_sec = ALL.pom_int2;
        GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text = "" + ALL.GAMEENGINE_LINK.time_prepocet(ALL.pom_int2);
        GameObject.Find("worldparts_info_txt_odpocet2").GetComponent<TextMesh>().text = "";

        // Must follow the assignment above, since the price is computed from
        // aktualne_odpocitavanie_craftenia_sec.
        craft_elements_aktualizuj_cenu_za_urychlenie();

        if (ALL.pom_int2 <= 0) //cas crafteniu vypresol
        {
            // Once time is up, the craft panel is rebuilt and the flag is cleared, which stops
            // further calls from FixedUpdate.
            Button.worldparts_craft_refresh();
            zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
        }
    }

    public static void craft_elements_aktualizuj_cenu_za_urychlenie()
    {
        // The price text is rewritten only while the speed-up button's scale_by_state is 1.
        if (GameObject.Find("tlacitko_elements_speed_up").GetComponent<scale_by_state>().state == 1)
        {
            GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text = "" + (ALL.vypocitaj_dia_cenu_za_urychlenie_craftenia_elementu(aktualne_odpocitavanie_craftenia_sec));
            GameObject.Find("tlacitko_elements_speed_up_txt2").GetComponent<TextMesh>().text = GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text;
        }
    }

    //z tlacitka sa zbieraju penaze z worlditemu
    public static void collect_money_from_worlditem(int index, Vector3 pos)
    {
        // This call refreshes cm_money, but only for Button.index_of_last_clicked_worldpart. The
        // amount paid out is therefore that slot's, while the reset date below is saved for index.
        CHECK_PROGRESS_AND_SHOW();

        // An empty cm_money means there is nothing to collect: the check writes an empty string
        // when the amount is 0.
        if (GameObject.Find("cm_money").GetComponent<TextMesh>().text != "")
        {
            // Vector3.zero means no position was given, so the money label's own position is used
            // instead.
            if (pos == Vector3.zero)
            {
                pos = GameObject.Find("cm_money").transform.position;
            }
            ALL.spawn_money(int.Parse(GameObject.Find("cm_money").GetComponent<TextMesh>().text), pos, 0.3f);
            ALL.GAMEENGINE_LINK.FX_TEXT_ADV_VPREDU("+" + GameObject.Find("cm_money").GetComponent<TextMesh>().text, pos);
            // Resetting the collection date to now restarts accrual from 0; the second check then
            // shows 0 and switches the button to its off sprite.
            ALL.save_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);

            CHECK_PROGRESS_AND_SHOW();
        }
    }

    public static void finish_building(int index, Vector3 pos)
    {
        ALL.GAMEENGINE_LINK.FX_TEXT_ADV_VPREDU("Finished", GameObject.Find("bg_" + (index + 1) + "_money_collect").transform.position);
        // Clearing the sprite and deleting both dates removes the building state, so the next
        // check of this slot falls through to the upgrading or crafting branches.
        GameObject.Find("bg_" + (index + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = null;
        ALL.vymaz_date_save("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index + "_BUILDING_START_DATETIME");
        ALL.vymaz_date_save("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index + "_BUILDING_END_DATETIME");
        // The reward effect spawns at pos shifted 10 units along -z.
        GameObject.Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX_optimized, pos + ALL.newVector3(0.0f, 0.0f, -10.0f), new Quaternion());
        CHECK_PROGRESS_AND_SHOW();
    }

    public static void finish_upgrading(int index, Vector3 pos)
    {
        ALL.GAMEENGINE_LINK.FX_TEXT_ADV_VPREDU("Upgraded", GameObject.Find("bg_" + (index + 1) + "_money_collect").transform.position);
        GameObject.Find("bg_" + (index + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = null;
        ALL.vymaz_date_save("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index + "_UPGRADING_START_DATETIME");
        ALL.vymaz_date_save("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index + "_UPGRADING_END_DATETIME");
        GameObject.Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX_optimized, pos + ALL.newVector3(0.0f, 0.0f, -10.0f), new Quaternion());
        CHECK_PROGRESS_AND_SHOW();
    }


    /// <summary>
    /// Piecewise accrual, truncated to int. The first 120 s earn
    /// rychlost_zarabania__prve_dve_minuty × 100 in total, and later time earns
    /// rychlost_zarabania__od_dvoch_do_pat_minut × 100 / 600 per second for up to 600 s. Example:
    /// 300 s gives 120 × 50/120 + 180 × 0.125 = 72.5, returned as 72.
    /// </summary>
    public static int postupne_zarabanie3(float cas_v_sekundach, int max) //rychlost zarabania je zavisla na case, kolko casu je zarabanie ticking
    {
        float buff = 0;
        buff += Mathf.Min(cas_v_sekundach, 120.0f) * (rychlost_zarabania__prve_dve_minuty * 100.0f / 120.0f);
        if (cas_v_sekundach > 120.0f)
        {
            cas_v_sekundach -= 120.0f;
            buff += Mathf.Min(cas_v_sekundach, 600.0f) * (rychlost_zarabania__od_dvoch_do_pat_minut * 100 / 600.0f);
            if (cas_v_sekundach > 480.0f)
            {
                cas_v_sekundach -= 480.0f;
                buff += cas_v_sekundach * (rychlost_zarabania__zvysny_cas * 100 / 3600.0f);
            }
        }
        return (int)buff;
    }

    /// <summary>
    /// Used by CHECK_PROGRESS_AND_SHOW. The first 600 s earn 1/12 per second (50 by 600 s) and
    /// later time 1/144 per second. The total is capped at max, then truncated. Example: 1200 s
    /// gives 50 + 600/144 ≈ 54.2, so 54 when max is at least that; a max of 0 yields 0.
    /// </summary>
    public static int postupne_zarabanie2(float cas_v_sekundach, int max) //rychlost zarabania je zavisla na case, kolko casu je zarabanie ticking
    {
        float buff = 0;
        float buff2 = Mathf.Min(cas_v_sekundach, 600.0f);
        buff += buff2 * 1.0f / 6 / 2;
        if (cas_v_sekundach > 600.0f)
        {
            // buff2 is 600 here, so only the time past 600 s earns at the slow rate.
            cas_v_sekundach -= buff2;
            buff += cas_v_sekundach * 1.0f / 36 / 4;
        }
        return (int)Mathf.Min(buff, max);
    }

    //kontroluj progress bar pre vsetky itemy (pre kazdy 1x) - pokazde pre kazdy jeden click a pokazde kazdu 1 sekundu
    public static void CHECK_PROGRESS_AND_SHOW(bool money_override = true)
    {
        // Any of these conditions hides all thirteen badges and countdown bars without touching
        // the per-slot flags or saved dates. Since PlayerPrefs.GetInt returns 0 for a missing key,
        // an unset worldpart_klik_unlocked also hides them.
        if (activated == false || GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state == 1 || WARP_MANAGER.current_warp_is_player_planet == false || PlayerPrefs.GetInt("worldpart_klik_unlocked") == 0)
        {
            //vypni
            for (int i = 0; i <= 12; i++)
            {
                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 0;
                GameObject.Find("bg_" + (i + 1) + "_money_collect_main").GetComponent<Pulzovanie3>().enabled = true;
                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().sprite = null;
            }
        }
        else if (activated == true)
        {
            for (int i = 0; i <= 12; i++)
            {
                // Empty slots and Asteroid entries earn no money and skip the recount.
                if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) == "" ||
                    PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid"))
                {
                    //kontrola money tickingu - setri vypocty
                }
                else
                {
                    // All slots see the same counter value, since it is reset only after the loop.
                    if (peniaze_kontroluj_max_raz_za_kolko_tickov_counter == 0 || money_override) //pokazde ked je money override aktivny vyseli pocitacku, inak len max raz za x tickov
                    {
                        //kontrola money
                        if (ALL.je_load_date_nenastaveny("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_MONEY_COLLECTION_DATE"))
                        {
                            // A slot seen for the first time gets a collection date of now, so its
                            // money starts at 0.
                            ALL.save_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
                        }

                        time_in_sec = (int)(ALL.DATETIME_NOW - ALL.load_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_MONEY_COLLECTION_DATE")).TotalSeconds;
                        // The cap is field 5 of the comma-separated slot string times 0.05, so a
                        // value of 2000 caps the slot at 100. The string needs at least six
                        // fields, and field 5 must parse as a float.
                        money = WPI_MANAGER.postupne_zarabanie2(time_in_sec, (int)(float.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Split(new char[] { ',' })[5]) * penazna_odmena_kazdeho_ticku_je_castinou_ceny));

                        // Example: with cap 100, money 75 (reached after 4200 s) gives a ratio of
                        // 0.75, enough for the badge even though 75 is under 250.
                        if (money > min_suma_pre_show || money / ((float.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Split(new char[] { ',' })[5]) * penazna_odmena_kazdeho_ticku_je_castinou_ceny)) >= min_suma_pre_show_perc)
                        {
                            GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 1;
                            GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.money_collect_sprite;
                        }
                        else
                        {
                            GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 0;
                        }

                        // Only the last clicked slot drives the collect panel; an amount of 0 is
                        // shown as empty text with the off sprite.
                        if (Button.index_of_last_clicked_worldpart == i)
                        {
                            GameObject.Find("cm_money").GetComponent<TextMesh>().text = "" + money;
                            GameObject.Find("cm_money2").GetComponent<TextMesh>().text = GameObject.Find("cm_money").GetComponent<TextMesh>().text;
                            if (GameObject.Find("cm_money").GetComponent<TextMesh>().text == "0")
                            {
                                GameObject.Find("button_collect_money").transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.money_collect_prefab_off;
                                GameObject.Find("button_collect_money").transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.money_collect_prefab_off;
                                GameObject.Find("cm_money").GetComponent<TextMesh>().text = "";
                                GameObject.Find("cm_money2").GetComponent<TextMesh>().text = "";
                            }
                            else
                            {
                                GameObject.Find("button_collect_money").transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.money_collect_prefab_on;
                                GameObject.Find("button_collect_money").transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.money_collect_prefab_on;
                            }
                        }
                    }
                }

                //kontrola nastavovania na indexe (vsade 13x dokola)
                if (WPI_MANAGER.nieco_sa_deje_indexes[i] == true)
                {
                    // Reset per slot, so each slot's stored flag reflects only its own pending
                    // work.
                    WPI_MANAGER.nieco_sa_dialo = false;
                    GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().sprite = null;
                    if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) == "" ||
                        PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid"))
                    {
                        // Dropping the collection date means a building placed here later starts
                        // accruing from the first check that sees it.
                        ALL.vymaz_date_save("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_MONEY_COLLECTION_DATE");
                    }
                    else //je neprazdny
                    {
                        // Branches are tried in the order building, upgrading, crafting, and only
                        // the first one whose date is present is handled.
                        if (ALL.je_load_date_nastaveny("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_BUILDING_END_DATETIME"))
                        {
                            time_in_sec = (int)(ALL.DATETIME_NOW - ALL.load_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_BUILDING_END_DATETIME")).TotalSeconds;
                            // State 2 is used while WORLD_auto_sizer is focused on a slot, 1
                            // otherwise.
                            if (GameObject.Find("WORLD_MAIN").GetComponent<WORLD_auto_sizer>()._zoom_na_item == -1)
                            {
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 1;
                            }
                            else
                            {
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 2;
                            }

                            // Negative seconds since the end date mean the building is still under
                            // way.
                            if (time_in_sec < 0) // V PRIPADE ZE EXTRACTION ENDING USA, nemozme byt tu v tejto vetve ked je UPGRADING! preto GUARD nizsie
                            {
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.loading_bgs[7];
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.loading_bars[7];
                                // Start minus end is minus the total duration, and time_in_sec is
                                // minus the time left, so their ratio below is the fraction
                                // remaining.
                                ALL.pom_int3 = (int)(ALL.load_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_BUILDING_START_DATETIME") - ALL.load_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_BUILDING_END_DATETIME")).TotalSeconds;
                                GameObject.Find("bg_" + (i + 1) + "_money_collect_main").GetComponent<Pulzovanie3>().enabled = false;
                                // Example: a 100 s build with 25 s left gives ratio 0.25 and
                                // pom_float 3, so the bar x-scale is 148.5 and its x position is 3
                                // × 0.245 − 1.028 = −0.293. pom_float runs from 0 at the start to
                                // 4 at the end, an x-scale of 0 to 198.
                                ALL.pom_float = (1f - Mathf.Min(1, (float)time_in_sec / (float)ALL.pom_int3)) * 4.0f;
                                GameObject.Find("bg_" + (i + 1) + "_cd").transform.localScale = ALL.newVector3(ALL.pom_float * 49.5f, 0.9f, 1);
                                GameObject.Find("bg_" + (i + 1) + "_cd").transform.localPosition = ALL.newVector3(ALL.pom_float * 0.245f - 1.3f + 0.272f, -0.218f, -0.2f);
                            }
                            else
                            {
                                // Building time has elapsed: the finish badge is shown, the bar is
                                // hidden and pulsing resumes until finish_building clears the
                                // dates.
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.finish_building_sprite;
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().sprite = null;
                                GameObject.Find("bg_" + (i + 1) + "_money_collect_main").GetComponent<Pulzovanie3>().enabled = true;
                            }

                            WPI_MANAGER.nieco_sa_dialo = true;
                        }
                        else if(ALL.je_load_date_nastaveny("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_UPGRADING_DATETIME"))
                        {
                            //GUARD
                            WPI_MANAGER.nieco_sa_dialo = true; //start casu 
                        }
                        else if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_CRAFT_ENDING_DATETIME") != "") //EXTRACTION
                        {
                            //Extraction Ending Panel
                            ALL.pom_int2 = (int)(ALL.DATETIME_NOW - System.DateTime.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_CRAFT_ENDING_DATETIME"))).TotalSeconds;
                            // pom_int2 is now minus the craft end date in seconds; zero or more
                            // means the craft has finished and the collect badge is shown.
                            if (ALL.pom_int2 >= 0)
                            {
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.craft_collect_sprite;
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 1;
                            }
                            else
                            {
                                // Start minus end is again minus the total duration; divided into
                                // the negative pom_int2 below, it gives the fraction remaining, as
                                // for the building bar.
                                ALL.pom_int3 = (int)(
                                    System.DateTime.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_CRAFT_START_DATETIME"))
                                     -
                                    System.DateTime.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_CRAFT_ENDING_DATETIME"))
                                    ).TotalSeconds;

                                GameObject.Find("bg_" + (i + 1) + "_money_collect_main").GetComponent<Pulzovanie3>().enabled = false;

                                if (GameObject.Find("WORLD_MAIN").GetComponent<WORLD_auto_sizer>()._zoom_na_item == -1)
                                {
                                    GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 1;
                                }
                                else
                                {
                                    GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<scale_by_state>().state = 2;
                                }

                                ALL.pom_int4 = PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i + "_CRAFT_ELEMENT_TYPE_INDEX");
                                // CRAFT_ELEMENT_TYPE_INDEX chooses the background and bar sprites
                                // and must be a valid index into loading_bgs and loading_bars; the
                                // building bar uses entry 7 instead.
                                GameObject.Find("bg_" + (i + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.loading_bgs[ALL.pom_int4];
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().sprite = ALL.WPI_MANAGER_LINK.loading_bars[ALL.pom_int4];
                                ALL.pom_float = (1f - Mathf.Min(1, (float)ALL.pom_int2 / (float)ALL.pom_int3)) * 4.0f;
                                GameObject.Find("bg_" + (i + 1) + "_cd").transform.localScale = ALL.newVector3(ALL.pom_float * 49.5f, 0.9f, 1);
                                // Uses the same scale formula as the building bar, but the bar
                                // sits 0.3 further right (−0.728 instead of −1.028 at zero
                                // progress).
                                GameObject.Find("bg_" + (i + 1) + "_cd").transform.localPosition = ALL.newVector3(ALL.pom_float * 0.245f - 1.0f + 0.272f, -0.218f, -0.2f);
                                GameObject.Find("bg_" + (i + 1) + "_cd").GetComponent<SpriteRenderer>().enabled = true;
                            }

                            WPI_MANAGER.nieco_sa_dialo = true; //start casu 
                        }

                        // A slot with nothing pending stores false and is skipped on later calls
                        // until flagged again. Empty and Asteroid slots never reach this line, so
                        // they stay flagged.
                        WPI_MANAGER.nieco_sa_deje_indexes[i] = WPI_MANAGER.nieco_sa_dialo;

                    }
                }
            }
            // Override calls also restart the throttle, so a forced recount pushes the next
            // periodic one back by the full window.
            if (peniaze_kontroluj_max_raz_za_kolko_tickov_counter == 0 || money_override) peniaze_kontroluj_max_raz_za_kolko_tickov_counter = peniaze_kontroluj_max_raz_za_kolko_tickov_max;
        }
    }

    public static void nieco_sa_mohlo_udiat_vsade()
    {
        // Flags every slot so the next CHECK_PROGRESS_AND_SHOW re-examines all of them.
        for (int i = 0; i < 13; i++)
        {
            WPI_MANAGER.nieco_sa_deje_indexes[i] = true;
        }
    }

    public static void nieco_sa_mohlo_udiat_na_indexe(int index)
    {
        // index must be 0 to 12; List<T> throws ArgumentOutOfRangeException otherwise.
        WPI_MANAGER.nieco_sa_deje_indexes[index] = true;
    }
}
