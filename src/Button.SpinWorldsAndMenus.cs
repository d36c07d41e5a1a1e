/*
 * Handles what the game's buttons trigger: starting a spin, preparing a slot world, switching
 * menus and popups, granting rewarded-ad bonuses, starting minigames and paying out the reward
 * chest. These methods share data through PlayerPrefs keys ("money", "bet" and the bonus counters)
 * and through static fields such as the MODE_ flags, not through return values. Screens and
 * windows are shown or hidden by setting the state of a goTo2 or scale_by_state component found by
 * name with GameObject.Find, usually together with a blur switch on ALL.ZAPNI_VYPNI_BLUR_LINK.
 * prepare_world clears every MODE_ and BIG_MODE_ flag through reflection before it applies a setup
 * string, so the flags always match the last world prepared.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

public partial class Button : MonoBehaviour
{
    // inspector
    public string akciaPoKliknuti = "";
    public bool onOffClick = true;
    public bool press_animation = false;
    public bool require_press_and_fast_release = false;
    public bool Disable_klik_sound = false;
    public bool disable_vibration = false;
    public bool tlacitkoVypnute = false;
    public Camera cam;

    public bool triggered = false;
    public bool stlacene_doplna = false;

    Ray ray;
    RaycastHit hit;
    int pom_int;
    /// <summary>
    /// Time the ad checks measure against: if a rewarded-ad handler runs less than 4 seconds after
    /// this time, the ad counts as not opened and nothing is granted.
    /// </summary>
    float pom_time;
    /// <summary>
    /// Scale saved at the start of the press animation and restored by press_animation_koniec.
    /// </summary>
    Vector3 velkost_pred_stlacenim;

    List<int> _stity;
    int attacking_index;
    public static bool koleso_je_pouzivane = false;

    /// <summary>
    /// spusti_minihru sets this to 60 whenever a minigame starts.
    /// </summary>
    public static int min_time_to_press_any_button_again = 0;
    public static int cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 0;
    public static GameObject last_selected_resort_item;
    public static Sprite LAST_LEVEL_ENTER_SPRITE;
    public static List<Sprite> level_setup_symboly = new List<Sprite>();
    public static bool ignore_open_next_sale = false;
    public static bool open_purchace1_next = false;

    // mody sveta, zapina ich prepare_world podla "aktivne_bonusy"
    public static bool MODE_maximum_bet = false;
    public static bool MODE_200_300 = false;
    public static bool MODE_bombs = false;
    public static bool MODE_casino_frames = false;
    public static bool MODE_collectable_2x_luck = false;
    public static bool MODE_collectable_2x_win = false;
    public static bool MODE_collectable_exp_boost = false;
    public static bool MODE_collectable_free_spin = false;
    public static bool MODE_collectable_hyper_speed = false;
    public static bool MODE_diagonalne_magicke_linie = false;
    public static bool MODE_double_lines = false;
    public static bool MODE_explosion_lines = false;
    public static bool MODE_extra_2x3x4x5x = false;
    public static bool MODE_extra_bar = false;
    public static bool MODE_extra_chest = false;
    public static bool MODE_extra_experience_stars = false;
    public static bool MODE_extra_maps = false;
    public static bool MODE_extra_megaitem = false;
    public static bool MODE_extra_minigames = false;
    public static bool MODE_extra_platinum = false;
    public static bool MODE_extra_quick_hit = false;
    public static bool MODE_extra_scatter = false;
    public static bool MODE_extra_tap_experience = false;
    public static bool MODE_extra_tap_money = false;
    public static bool MODE_extra_vulcano = false;
    public static bool MODE_extra_wild = false;
    public static bool MODE_frozen_lines = false;
    public static bool MODE_jackpot_big = false;
    public static bool MODE_jackpot_great = false;
    public static bool MODE_jackpot_mega_big = false;
    public static bool MODE_jackpot_mini = false;
    public static bool MODE_jackpot_small = false;
    public static bool MODE_lucky_777 = false;
    public static bool MODE_mega_vulcano = false;
    public static bool MODE_timewarp_return_bet = false;

    /// <summary>
    /// prepare_world clears these together with the MODE_ flags. nastav_mod only adds the "MODE_"
    /// prefix, so aktivne_bonusy must give these flags by full name, for example "BIG_MODE_circus".
    /// </summary>
    public static bool BIG_MODE_amazon_tribe = false;
    public static bool BIG_MODE_circus = false;
    public static bool BIG_MODE_cosmos = false;
    public static bool BIG_MODE_cruise = false;
    public static bool BIG_MODE_djins = false;
    public static bool BIG_MODE_godsofegypt = false;
    public static bool BIG_MODE_greece = false;
    public static bool BIG_MODE_inferno = false;
    public static bool BIG_MODE_kings_quest = false;
    public static bool BIG_MODE_masquarade = false;
    public static bool BIG_MODE_party = false;
    public static bool BIG_MODE_pharaohs = false;
    public static bool BIG_MODE_pirates = false;
    public static bool BIG_MODE_ponies = false;
    public static bool BIG_MODE_underwater = false;
    public static bool BIG_MODE_vegas = false;

    public class itemScript
    {
        public static int unable_to_buy_timer;
    }

    void Start()
    {
        // Uses the main camera when none is assigned in the inspector.
        if (cam == null) cam = Camera.main;
    }

    public void setTriggered(bool t)
    {
        triggered = t;
    }

    public void press_animation_go()
    {
        // The scale is saved only when no restore is pending. Without this check, a second press
        // within 0.1 s would save the shrunk 0.9 scale, shrink the button to 0.81, and then
        // restore it to 0.9, leaving it smaller for good.
        if (!IsInvoking("press_animation_koniec")) velkost_pred_stlacenim = transform.localScale;
        transform.localScale = velkost_pred_stlacenim * 0.9f;
        // Restarting the timer means the original scale comes back 0.1 s after the last press, not
        // the first one.
        CancelInvoke("press_animation_koniec");
        Invoke("press_animation_koniec", 0.1f);
    }

    public void press_animation_koniec()
    {
        transform.localScale = velkost_pred_stlacenim;
    }

    // ---------------- spin ----------------

    public static void total_start_spin()
    {
        // A press while the reels are turning does not start a new spin or charge a bet. It only
        // sets the speed-up flag and increments the fast-collect counter.
        if (SLOTS.spinning_in_progress)
        {
            // opakovany klik pocas tocenia zrychli valce
            ALL.SLOTS_LINK.spin_pressed_while_spinning = true;
            SLOTS.spin_pressed_while_spinning_super_fast_collect++;
            return;
        }

        SLOTS.refresh_bet();   // the total bet shown is what the spin stakes (end_rewarding may have raised a max bet)
        // A free spin uses up one counter and records last_bet as 0, so no money is taken. The
        // popup shows the count after this decrement, for example 5 becomes "4 FREE SPINS".
        if (PlayerPrefs.GetInt("FREE SPINS COUNTER") > 0)
        {
            PlayerPrefs.SetInt("FREE SPINS COUNTER", PlayerPrefs.GetInt("FREE SPINS COUNTER") - 1);
            ALL.BUTTON_LINK.free_spins_popup_text();
            SLOTS.last_bet = 0;
        }
        else
        {
            // PlayerPrefs "bet" holds a bet number, which is turned into a stake. If the player
            // cannot afford it (for example money 400, stake 500), auto spin stops completely and
            // the shop opens. The method returns before any counter changes, so the attempt is not
            // counted as a spin.
            int stavka = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet"));
            if (PlayerPrefs.GetInt("money") < stavka)
            {
                stop_autospin_if_active_TOTAL();
                NEW_TOTAL_OPEN_PURCHACE_SHOP();
                return;
            }
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - stavka);
            SLOTS.last_bet = stavka;
            SLOTS.refresh_money();
        }

        // Counts down the remaining auto spins. When the last one is used, for example 1 becomes
        // 0, the start button and its auto-spin label are reset right away.
        if (SLOTS.auto_spin_TODO > 0)
        {
            SLOTS.auto_spin_TODO--;
            if (SLOTS.auto_spin_TODO == 0) stop_autospin_if_active_TOTAL();
        }

        // ALL.pom_int is the spin_counter increment: 1 normally and 2 while the XP boost lasts.
        // For example, with XP BOOST COUNTER 3 the counter drops to 2 and spin_counter grows by 2.
        // game_enter_spins always grows by 1.
        ALL.pom_int = 1;
        if (PlayerPrefs.GetInt("XP BOOST COUNTER") > 0)
        {
            PlayerPrefs.SetInt("XP BOOST COUNTER", PlayerPrefs.GetInt("XP BOOST COUNTER") - 1);
            ALL.BUTTON_LINK.xp_boost_popup_text();
            ALL.pom_int = 2;
        }
        PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + ALL.pom_int);
        PlayerPrefs.SetInt("game_enter_spins", PlayerPrefs.GetInt("game_enter_spins") + 1);
        ALL.SLOTS_LINK.refresh_experience();

        // Each spin uses one hyper spin while any remain. The popup shows the count that is left.
        if (PlayerPrefs.GetInt("HYPER SPINS COUNTER") > 0)
        {
            PlayerPrefs.SetInt("HYPER SPINS COUNTER", PlayerPrefs.GetInt("HYPER SPINS COUNTER") - 1);
            ALL.BUTTON_LINK.hyper_spins_popup_text();
        }
        SLOTS.refresh_action_bonuses();

        // The previous spin's awarding is stopped and the total win is reset to 0 before the reels
        // start, so the last result does not stay on screen during the new spin.
        ALL.SLOTS_LINK.STOP_SPINNING_AWARDING();
        SLOTS.post_refresh_total_win_hodnota = 0;
        ALL.SLOTS_LINK.refresh_total_win(true);
        SLOTS.DEFAULT_WORLDS_start_spinning_proces();
    }

    public void button_start_spin_state_zero()
    {
        GameObject.Find("button_start_spin").GetComponent<scale_by_state>().state = 0;
    }

    public static void stop_autospin_if_active_PAUSE()
    {
        // Unlike the TOTAL variant, this keeps auto_spin_TODO. It only changes the button icon to
        // the resume sprite, and only when auto spins remain.
        if (SLOTS.auto_spin_TODO > 0)
        {
            GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.resume_spin_btn;
        }
    }

    public static void stop_autospin_if_active_TOTAL()
    {
        // Clears the remaining auto spins and resets the button icon, its counter text and the
        // auto-spin background.
        SLOTS.auto_spin_TODO = 0;
        GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.start_spin_btn;
        GameObject.Find("auto_spin_txt").GetComponent<TextMesh>().text = string.Empty;
        setAllButtonsInMainHangarActive("auto_spin_bg2", false);
    }

    public static void BET_CHECK_SET()
    {
        // Caps the bet at the current maximum. MODE_maximum_bet forces the maximum even when the
        // bet is lower. For example, with a maximum of 7, bet 9 becomes 7, and bet 3 also becomes
        // 7 while that mode is on.
        if (MODE_maximum_bet || PlayerPrefs.GetInt("bet") > SLOTS.calculate_current_bet_maximum())
        {
            SLOTS.set_bet(SLOTS.calculate_current_bet_maximum());
        }
    }

    // ---------------- svety ----------------

    // nastavenie = "mapka_bg=..;sada_symbolov=..;aktivne_bonusy=,..;vypnute_bonusy=,.." (volitelne aj "valce=N")
    // mody hry SPIN_STRATEGY_REELS sa menuju v bonusoch (aktivne_bonusy=,mixage_mod_hry / collector_mod_hry, vypnute_bonusy=,classic_mod_hry);
    // 6 a 7 valcov (OCCURENCES) hraju v collector mode bez classic: "valce=6;aktivne_bonusy=,collector_mod_hry;vypnute_bonusy=,classic_mod_hry"
    public static void prepare_world(string nastavenie, int index)
    {
        // An empty setup string gets a default built from the index. For index 4 it is
        // "mapka_bg=4;sada_symbolov=4;aktivne_bonusy=," followed by the result of
        // vyber6modov(356), then ";vypnute_bonusy=,".
        if (nastavenie == string.Empty)
        {
            nastavenie = "mapka_bg=" + index + ";sada_symbolov=" + index + ";aktivne_bonusy=," + SLOT_WORLDS_MANAGER.vyber6modov(index * 89) + ";vypnute_bonusy=,";
        }

        // Keeps the setup string of the world that was prepared before this one.
        PREVIOUS_PREPARED_WORLD_LEVEL_SETUP = CURRENT_PREPARED_WORLD_LEVEL_SETUP;
        CURRENT_PREPARED_WORLD_LEVEL_SETUP = nastavenie;
        SLOTS.current_world = index;

        // Uses reflection on every public static field of Button: MODE_* and BIG_MODE_* are set to
        // false and DEFAULT_MODE_* to true. Each world therefore starts from the same baseline,
        // and the setup string only has to name what differs.
        foreach (FieldInfo f in typeof(Button).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (f.Name.StartsWith("MODE_") || f.Name.StartsWith("BIG_MODE_")) f.SetValue(null, false);
            if (f.Name.StartsWith("DEFAULT_MODE_")) f.SetValue(null, true);
        }
        // Default reel layout is 5 reels in classic mode. Both can be changed later by "valce=N"
        // and by the bonus lists.
        SPIN_STRATEGY_REELS.current_reels_used = 5;
        SPIN_STRATEGY_REELS.classic_mod_hry = true;
        SPIN_STRATEGY_REELS.collector_mod_hry = false;
        SPIN_STRATEGY_REELS.mixage_mod_hry = false;

        // Each ';' part is split on '='. Parts with no value are skipped, and keys not in this
        // switch (such as mapka_bg) are ignored here. For example,
        // "sada_symbolov=2;aktivne_bonusy=,bombs,BIG_MODE_circus" sets world 2, MODE_bombs and
        // BIG_MODE_circus. int.Parse throws if a number is malformed.
        foreach (string cast in nastavenie.Split(';'))
        {
            string[] kv = cast.Split('=');
            if (kv.Length < 2) continue;

            switch (kv[0])
            {
                case "sada_symbolov":
                    PlayerPrefs.SetInt("world", int.Parse(kv[1]));
                    break;
                case "aktivne_bonusy":
                    // Splitting ",bombs" gives an empty first item, which is skipped, so the
                    // leading comma in the bonus lists does no harm.
                    foreach (string mod in kv[1].Split(','))
                    {
                        if (mod != string.Empty) nastav_mod(mod, "MODE_", true);
                    }
                    break;
                case "vypnute_bonusy":
                    foreach (string mod in kv[1].Split(','))
                    {
                        if (mod != string.Empty) nastav_mod(mod, "DEFAULT_MODE_", false);
                    }
                    break;
                case "valce":
                    SPIN_STRATEGY_REELS.current_reels_used = int.Parse(kv[1]);
                    break;
            }
        }

        // Each world uses 10 consecutive sprites in item_sprites. For world 3 these are indexes 30
        // to 39, so the array needs at least (world+1)*10 entries.
        level_setup_symboly = new List<Sprite>();
        for (int i = 0; i < 10; i++)
        {
            level_setup_symboly.Add(ALL.SLOTS_LINK.item_sprites[PlayerPrefs.GetInt("world") * 10 + i]);
        }
        SLOTS.premen_vizualne_itemy_patriace_do_sveta();

        // Switches from the title screen to the game screen and closes the menu subwindow.
        // fake_loading is set to state 1.
        HIDE_ALL_SCREENS();
        GameObject.Find("NEW_MENU").transform.Find("subwindow").GetComponent<goTo2>().state = 0;
        setAllButtonsInMainHangarActive(GameObject.Find("tittle_screen"), false);
        setAllButtonsInMainHangarActive(GameObject.Find("game_screen"), true);
        if (LAST_LEVEL_ENTER_SPRITE != null)
        {
            GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite = LAST_LEVEL_ENTER_SPRITE;
        }
        GameObject.Find("fake_loading").GetComponent<goTo2>().state = 1;

        // Runs after the modes are applied, so MODE_maximum_bet from this world's setup already
        // affects the bet.
        BET_CHECK_SET();
        SLOTS.fast_mode_refresh(); // svetielko fast mode podla nastavenia (game_screen ho zapol so vsetkym)
        SLOTS.refresh_timewarp();
    }

    static void nastav_mod(string nazov, string predpona, bool hodnota)
    {
        // Looks for the field in this order: the exact name on Button, then prefix plus name on
        // Button, then the exact name on SPIN_STRATEGY_REELS. Unknown names are ignored without an
        // error. For example, "mixage_mod_hry" matches neither Button field, so
        // SPIN_STRATEGY_REELS.mixage_mod_hry becomes true.
        FieldInfo f = typeof(Button).GetField(nazov, BindingFlags.Public | BindingFlags.Static);
        if (f == null) f = typeof(Button).GetField(predpona + nazov, BindingFlags.Public | BindingFlags.Static);
        if (f == null) f = typeof(SPIN_STRATEGY_REELS).GetField(nazov, BindingFlags.Public | BindingFlags.Static);
        if (f != null) f.SetValue(null, hodnota);
    }

    public static void top_right_button_return_back_from_game_to_main_menu()
    {
        // Stops auto spin completely before leaving the game, then refreshes the world list shown
        // on the title screen.
        stop_autospin_if_active_TOTAL();
        setAllButtonsInMainHangarActive(GameObject.Find("game_screen"), false);
        setAllButtonsInMainHangarActive(GameObject.Find("tittle_screen"), true);
        ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
    }

    public static void TOTAL_OPEN_MAIN()
    {
        // An enabled collider on game_screen is taken as the sign that the player is inside a slot
        // game, so the game is left before the main menu opens.
        if (GameObject.Find("game_screen").GetComponent<BoxCollider>().enabled)
        {
            top_right_button_return_back_from_game_to_main_menu();
        }
        HIDE_ALL_SCREENS();
        GameObject.Find("NEW_MENU").transform.Find("subwindow").GetComponent<goTo2>().state = 0;
        // NM_1 and NM_2 go back to state 1 and their sprite effects turn back on. This reverses
        // what nastav_zalozky does when a tabbed menu opens.
        GameObject.Find("NM_1").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("NM_2").GetComponent<scale_by_state>().state = 1;
        ALL.set_all_contained_sprite_FX("NM_1", true);
        ALL.set_all_contained_sprite_FX("NM_2", true);
    }

    // ---------------- menu obrazovky ----------------

    static string[] vsetky_screeny = { "SCREEN_CAMPAIGN", "SCREEN_MODES", "SCREEN_ACTIONS", "SCREEN_WORLDS", "SCREEN_WHEELS", "SCREEN_CHESTS" };

    public static void HIDE_ALL_SCREENS()
    {
        // For these screens, goTo2 state 1 means hidden and state 0 shown; the open methods set
        // state 0 after this method.
        foreach (string screen in vsetky_screeny)
        {
            GameObject.Find(screen).GetComponent<goTo2>().state = 1;
            ALL.set_all_contained_sprite_FX(screen, false);
        }

        // Only an open resort (state 0) is saved and has its items destroyed, so hiding the
        // screens when the resort is already closed does not save it again.
        if (GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state == 0)
        {
            GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state = 1;
            GameObject.Find("resort_minihelp").GetComponent<goTo2>().state = 0;
            RESORT_MANAGER.SAVE_RESORT();
            RESORT_MANAGER.DESTROY_RESORT_ITEMS();
        }

        GameObject.Find("menu_countdown").GetComponent<goTo2>().state = 0;
    }

    // zalozky hore v NEW_MENU, ako ich nastavuje "open menu with chests"
    static void nastav_zalozky(string[] texty, string[] akcie, int vybrana)
    {
        Transform okno = GameObject.Find("NEW_MENU").transform.Find("subwindow");
        // Handles five tab slots. Slots beyond texty.Length have their sprite, collider, Button
        // and text turned off. The tab numbered vybrana (counted from 1) gets color state 0 and
        // the others get 1. For example, 3 texts and vybrana 1 show bg_1 to bg_3 with bg_1
        // highlighted. akcie needs at least as many entries as texty.
        for (int i = 1; i <= 5; i++)
        {
            bool je = i <= texty.Length;
            okno.Find("bg_" + i).GetComponent<SpriteRenderer>().enabled = je;
            okno.Find("bg_" + i).GetComponent<color_by_state>().enabled = je;
            okno.Find("bg_" + i).GetComponent<BoxCollider>().enabled = je;
            okno.Find("bg_" + i).GetComponent<Button>().enabled = je;
            okno.Find("txt_" + i).GetComponent<MeshRenderer>().enabled = je;
            okno.Find("bg_" + i).GetComponent<color_by_state>().state = (i == vybrana) ? 0 : 1;
            if (je)
            {
                okno.Find("txt_" + i).GetComponent<TextMesh>().text = texty[i - 1];
                // The tab's click action is replaced, so the same five tab objects serve every
                // tabbed menu.
                okno.Find("bg_" + i).GetComponent<Button>().akciaPoKliknuti = akcie[i - 1];
            }
        }
        okno.GetComponent<goTo2>().state = 1;

        GameObject.Find("NM_1").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("NM_2").GetComponent<scale_by_state>().state = 0;
        ALL.set_all_contained_sprite_FX("NM_1", false);
        ALL.set_all_contained_sprite_FX("NM_2", false);
    }

    static void bonusove_zalozky(int vybrana)
    {
        // The selected index matches the callers: 1 wheels, 2 chests, 3 resort.
        nastav_zalozky(new string[] { "WHEELS", "CHESTS", "RESORT" }, new string[] { "NEW_MENU_wheels", "NEW_MENU_chests", "NEW_MENU_resort" }, vybrana);
    }

    public static void OPEN_CASINO_MENU_TOTAL()
    {
        HIDE_ALL_SCREENS();
        nastav_zalozky(new string[] { "CASINO", "MODES", "ACTIONS" }, new string[] { "NEW_MENU_CASINO", "NEW_MENU_modes", "NEW_MENU_actions" }, 1);

        ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
        GameObject.Find("SCREEN_WORLDS").GetComponent<goTo2>().state = 0;
        GameObject.Find("POSUV_SVETOV").GetComponent<pos_restraint>().minx = -256.8f;
        ALL.set_all_contained_sprite_FX("SCREEN_WORLDS", true);
    }

    public static void OPEN_WHEELS_MENU_TOTAL()
    {
        HIDE_ALL_SCREENS();
        bonusove_zalozky(1);

        GameObject.Find("SCREEN_WHEELS").GetComponent<goTo2>().state = 0;
        ALL.set_all_contained_sprite_FX("SCREEN_WHEELS", true);
        refresh_wheels_menu();
    }

    public static void refresh_wheels_menu()
    {
        // Each wheel counter shows that wheel's own spins plus the shared ANY_WHEEL_SPINS. For
        // example, WHEEL_2_SPINS 1 and ANY_WHEEL_SPINS 3 show "4".
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("SCREEN_WHEELS").transform.Find("counter_" + i).transform.Find("txt").GetComponent<TextMesh>().text = "" + (PlayerPrefs.GetInt("WHEEL_" + i + "_SPINS") + PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        }
    }

    public static void OPEN_MENU_CHESTS_TOTAL()
    {
        HIDE_ALL_SCREENS();
        bonusove_zalozky(2);

        GameObject.Find("SCREEN_CHESTS").GetComponent<goTo2>().state = 0;
        ALL.set_all_contained_sprite_FX("SCREEN_CHESTS", true);
        // Shows how many chests of each of the three kinds the player owns.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("SCREEN_CHESTS").transform.Find("counter_" + i).transform.Find("txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("OWNED_CHEST_" + i);
        }
    }

    public static void OPEN_RESORT_MENU_TOTAL()
    {
        HIDE_ALL_SCREENS();
        bonusove_zalozky(3);

        // opak toho, co robi STEP_BACK pri odchode z resortu
        GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state = 0;
        GameObject.Find("tittle_screen").transform.Find("DOLNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("FX_Main_menu1").GetComponent<goTo2>().state = 1;
        GameObject.Find("FX_Main_menu2").GetComponent<goTo2>().state = 1;
        GameObject.Find("FX_Main_menu3").GetComponent<goTo2>().state = 1;
        GameObject.Find("FX_Main_menu4").GetComponent<goTo2>().state = 0;
        GameObject.Find("FX_Main_menu5_falling_stars").GetComponent<goTo2>().state = 0;
        ALL.RESORT_MANAGER_LINK.LOAD_RESORT();

        // The resort help panel appears as long as resort_help_opened is 0.
        if (PlayerPrefs.GetInt("resort_help_opened") == 0)
        {
            GameObject.Find("resort_minihelp").GetComponent<goTo2>().state = 1;
        }
    }

    public static void cancel_resort_item_selection()
    {
        // Removes the gold highlight from the item that was selected last, hides the buy and sell
        // buttons, and sets use_for_whole_resort on the scrolling background again.
        if (last_selected_resort_item != null)
        {
            last_selected_resort_item.GetComponent<_2dxFX_GoldFX>().enabled = false;
        }
        last_selected_resort_item = null;

        setAllButtonsInMainHangarActive("RB_buy", false);
        setAllButtonsInMainHangarActive("RB_sell", false);
        GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state = 0;
        GameObject.Find("SCREEN_RESORT").transform.Find("bg").transform.Find("SR_ziara 1").GetComponent<posuv_screenov>().use_for_whole_resort = true;

        // Turns colliders back on for every object tagged "building", so any building can be
        // selected again.
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("building"))
        {
            item.GetComponent<BoxCollider>().enabled = true;
        }
    }

    public static void worldparts_craft_refresh()
    {
        WPI_MANAGER.CHECK_PROGRESS_AND_SHOW();
    }

    // ---------------- okna ----------------

    static void ukaz_okno(string okno)
    {
        // Turns blur on and moves the window to x 0, y 0, keeping its z. Setting
        // move_away_when_too_small to false keeps the open window from being moved away. skry_okno
        // does not turn blur off, so the callers do that themselves.
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        GameObject.Find(okno).transform.position = new Vector3(0, 0, GameObject.Find(okno).transform.position.z);
        GameObject.Find(okno).GetComponent<scale_by_state>().state = 1;
        GameObject.Find(okno).GetComponent<scale_by_state>().move_away_when_too_small = false;
    }

    static void skry_okno(string okno)
    {
        GameObject.Find(okno).GetComponent<scale_by_state>().state = 0;
        // Restores move_away_when_too_small so the shrinking window can be moved aside again.
        GameObject.Find(okno).GetComponent<scale_by_state>().move_away_when_too_small = true;
    }

    public static void open_bonus_screen()
    {
        ukaz_okno("bonus_screen");
    }

    public void open_quest_screen()
    {
        // Cancels a pending delayed call, so a direct open and one scheduled by
        // delayed_open_quest_screen do not both run.
        CancelInvoke("open_quest_screen");
        ukaz_okno("quests_screen");
        ALL.QUESTS_MANAGER_LINK.prepare_quests_window_visual_look_openup();
    }

    public void delayed_open_quest_screen()
    {
        Invoke("open_quest_screen", 1f);
    }

    public static void close_quest_screen()
    {
        skry_okno("quests_screen");
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
    }

    public void delayed_daily_bonus_hide()
    {
        Invoke("daily_bonus_hide", 0.75f);
    }

    public void daily_bonus_hide()
    {
        GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state = 0;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
    }

    public static void NEW_TOTAL_OPEN_PURCHACE_SHOP()
    {
        // Opening the shop only pauses auto spin; the remaining count is kept so it can be
        // resumed.
        stop_autospin_if_active_PAUSE();
        SOUND_MANAGER.play_sound("open_purchace", 0.50f);
        ukaz_okno("purchase_screen");
    }

    public static void NEW_TOTAL_OPEN_PURCHACE_SHOP2()
    {
        stop_autospin_if_active_PAUSE();
        SOUND_MANAGER.play_sound("open_purchace", 0.50f);
        ukaz_okno("purchase_screen2");
    }

    static string[] vypredaje = { "200", "300", "400", "1000" };

    // po uspesnom nakupe (true) zavrie aj ponuky vypredaja
    public static void BRUTAL_CLOSE_PURCHASE(bool aj_vypredaje = false)
    {
        skry_okno("purchase_screen");
        skry_okno("purchase_screen2");
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

        // With true, the window state of the four SALE_ offers goes to 0, they hide faster and
        // faster, and their particle emission stops.
        if (aj_vypredaje)
        {
            foreach (string v in vypredaje)
            {
                GameObject.Find("SALE_" + v).GetComponent<scale_by_state>().state = 0;
                GameObject.Find("SALE_" + v).GetComponent<scale_by_state>().hide_faster_and_faster = true;
                GameObject.Find("FX_sale_" + v).GetComponent<ParticleSystem>().enableEmission = false;
            }
        }
    }

    // ponuka druhej hry ked este nebola nainstalovana, inak tretej
    public static void NEW_TOTAL_OPEN_INSTALL_GAME1_POPUP(bool z_obchodu)
    {
        // The install counter picks the offer: 0 shows the offer with no suffix, 1 shows the "2"
        // version, and 2 or more shows nothing.
        ALL.pom_int = PlayerPrefs.GetInt("player_clicked_on_install_other_slots");
        if (ALL.pom_int >= 2) return;

        // Records whether the popup came from the shop.
        ignore_open_next_sale = z_obchodu;
        ALL.pom_string = (ALL.pom_int == 0) ? string.Empty : "2";
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER" + ALL.pom_string).GetComponent<scale_by_state>().state = 1;
        GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER" + ALL.pom_string).GetComponent<scale_by_state>().hide_faster_and_faster = false;
        GameObject.Find("FX_inst" + ALL.pom_string).GetComponent<ParticleSystem>().enableEmission = true;
    }

    public static bool OPEN_INTERNET_WINDOW_if_no_internet()
    {
        // Returns true when it opened the no-internet window, so the caller can stop its action.
        // Otherwise it returns false and shows nothing.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
            GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state = 1;
            GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().hide_faster_and_faster = false;
            return true;
        }
        return false;
    }

    public void not_now_internet()
    {
        GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().hide_faster_and_faster = true;
        // Blur is turned off only when boost_screen's goTo2 state is 0; in any other state it
        // stays on.
        if (GameObject.Find("boost_screen").GetComponent<goTo2>().state == 0)
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        }
    }

    static string[] akcne_okna = { "ACTION_500", "ACTION_XP_BOOST", "ACTION_HYPER_SPINS", "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_FREE_SPINS",
                                   "ACTION_UNLOCK_NEW_WORLD", "ACTION_UNLOCK_MINIGAME", "ACTION_LEVELUP", "ACTION_ANYSPINS", "ACTION_ALL_BONUSES" };

    public static void HIDE_OTHER_ACTIONS()
    {
        // Hides every action offer window and turns blur off in one call.
        foreach (string okno in akcne_okna)
        {
            GameObject.Find(okno).GetComponent<scale_by_state>().state = 0;
            GameObject.Find(okno).GetComponent<scale_by_state>().hide_faster_and_faster = true;
        }
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
    }

    // ---------------- options ----------------

    // SOUND_MANAGER a Soundtrack citaju "sounds" a "music" samy, SLOTS "vibration"
    public static void refresh_options()
    {
        refresh_options_visual();
    }

    // vibration a notifications su zapnute pri 0, music a sounds pri 1 (tak ich cita SLOTS)
    public static void refresh_options_visual()
    {
        // Option buttons are identified by their akciaPoKliknuti. Buttons with any other action
        // are left unchanged. For example, music 0 hides its "on" sprite, while vibration 0 shows
        // it.
        foreach (Button b in GameObject.Find("options_screen").GetComponentsInChildren<Button>())
        {
            switch (b.akciaPoKliknuti)
            {
                case "music":
                case "sounds":
                    b.transform.Find("on").GetComponent<SpriteRenderer>().enabled = PlayerPrefs.GetInt(b.akciaPoKliknuti) == 1;
                    break;
                case "vibration":
                case "notifications":
                    b.transform.Find("on").GetComponent<SpriteRenderer>().enabled = PlayerPrefs.GetInt(b.akciaPoKliknuti) == 0;
                    break;
            }
        }
    }

    // ---------------- rate game ----------------

    public void disable_star_rate_buttons()
    {
        // After a star is chosen, all five stars become unclickable and antibutton becomes
        // clickable.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("star" + i).GetComponent<BoxCollider>().enabled = false;
        }
        GameObject.Find("antibutton").GetComponent<BoxCollider>().enabled = true;
    }

    public void delayed_rate_game_up()
    {
        // Puts the rating window back in its starting state for the next time: stars hidden but
        // clickable again, antibutton off, and both bg_over4 and bg_under4 sprites hidden.
        CancelInvoke("delayed_rate_game_up");
        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("star" + i).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("star" + i).GetComponent<BoxCollider>().enabled = true;
        }
        GameObject.Find("antibutton").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = false;
    }

    // ---------------- pocitadla bonusov ----------------

    void popup_text(string pri_com, string text)
    {
        // Creates the floating text prefab 1 unit in front of the named object and sets its text.
        ALL.pom_obj = Instantiate(ALL.FX_MANAGER_LINK.fx_text_prefab, GameObject.Find(pri_com).transform.position + ALL.newVector3(0, 0, -1f), new Quaternion());
        ALL.pom_obj.GetComponent<TextMesh>().text = text;
    }

    public void free_spins_popup_text()
    {
        popup_text("action_visual_FREE_SPINS", PlayerPrefs.GetInt("FREE SPINS COUNTER") + " FREE SPINS");
    }

    public void hyper_spins_popup_text()
    {
        popup_text("action_visual_HYPER_SPINS", PlayerPrefs.GetInt("HYPER SPINS COUNTER") + " HYPER SPINS");
    }

    public void xp_boost_popup_text()
    {
        popup_text("action_visual_XP_BOOST", PlayerPrefs.GetInt("XP BOOST COUNTER") + " XP BOOST");
    }

    public void luck2x_popup_text()
    {
        popup_text("action_visual_2X_LUCK", PlayerPrefs.GetInt("2X LUCK COUNTER") + " 2X LUCK");
    }

    public void wins2x_popup_text()
    {
        popup_text("action_visual_2X_WINS", PlayerPrefs.GetInt("2X WINS COUNTER") + " 2X WINS");
    }

    // ---------------- reklamne ponuky ----------------

    // spolocna cast ACTION_*_YES: reklama sa naozaj pozrela? potom zavri okno ponuky
    bool reklama_pozreta(string metoda, string okno)
    {
        // Cancels any pending call of the same handler first. If less than 4 s have passed since
        // pom_time (for example pom_time 100 and now 102.5), it shows an error and returns false,
        // and the caller grants nothing.
        CancelInvoke(metoda);
        if (Time.realtimeSinceStartup - pom_time < 4) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red); return false; }

        FX_MANAGER.text_clean_queue();
        // Three explosions appear at random points: x is an integer from -7 to 6 and y is between
        // -4.5 and 4.5.
        for (int a = 0; a < 3; a++) Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, ALL.newVector3(Random.Range(-7, 7), Random.Range(-4.5f, 4.5f), -50), new Quaternion());
        // The next ad time is set 120 to 179 seconds ahead, because Random.Range with integers
        // excludes the upper bound. The next voluntary free-spin ad waits
        // TIME_BETWEEN_FREE_SPIN_ADS.
        SLOTS.adtime = Time.time + Random.Range(120, 180);
        SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

        GameObject.Find(okno).GetComponent<scale_by_state>().state = 0;
        GameObject.Find(okno).GetComponent<scale_by_state>().hide_faster_and_faster = true;
        // Hides the offer window and starts its DateTime_CHECKER countdown with 1.
        GameObject.Find(okno).GetComponent<DateTime_CHECKER>().countdown_next(1);

        ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;
        return true;
    }

    static void pridaj(string pocitadlo, int kolko)
    {
        // Adds to an integer PlayerPrefs key. A key that does not exist reads as 0, and a negative
        // amount subtracts, as enter_current_minigame does with -1.
        PlayerPrefs.SetInt(pocitadlo, PlayerPrefs.GetInt(pocitadlo) + kolko);
    }

    public void ACTION_XP_BOOST_YES()
    {
        if (!reklama_pozreta("ACTION_XP_BOOST_YES", "ACTION_XP_BOOST")) return;
        // XP boost and hyper spins add 20; luck, wins and free spins add 10.
        // ACTION_ALL_BONUSES_YES adds all five amounts.
        pridaj("XP BOOST COUNTER", 20);
        ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+EXPERIENCE BOOSTED SPINS");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_2X_LUCK_YES()
    {
        if (!reklama_pozreta("ACTION_2X_LUCK_YES", "ACTION_2X_LUCK")) return;
        pridaj("2X LUCK COUNTER", 10);
        ALL.FX_MANAGER_LINK.stvorlistok_dazd_z_hora = true;
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 DOUBLE LUCK ON SPINS");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_2X_WINS_YES()
    {
        if (!reklama_pozreta("ACTION_2X_WINS_YES", "ACTION_2X_WINS")) return;
        pridaj("2X WINS COUNTER", 10);
        ALL.FX_MANAGER_LINK.ruby_dazd_z_hora = true;
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 DOUBLE WINS");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_FREE_SPINS_YES()
    {
        if (!reklama_pozreta("ACTION_FREE_SPINS_YES", "ACTION_FREE_SPINS")) return;
        pridaj("FREE SPINS COUNTER", 10);
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+10 FREE SPINS");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_HYPER_SPINS_YES()
    {
        if (!reklama_pozreta("ACTION_HYPER_SPINS_YES", "ACTION_HYPER_SPINS")) return;
        pridaj("HYPER SPINS COUNTER", 20);
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+20 HYPER SPINS");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_ALL_BONUSES_YES()
    {
        if (!reklama_pozreta("ACTION_ALL_BONUSES_YES", "ACTION_ALL_BONUSES")) return;
        pridaj("XP BOOST COUNTER", 20);
        pridaj("2X LUCK COUNTER", 10);
        pridaj("2X WINS COUNTER", 10);
        pridaj("FREE SPINS COUNTER", 10);
        pridaj("HYPER SPINS COUNTER", 20);
        ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+ALL BONUSES");
        SLOTS.refresh_action_bonuses();
    }

    public void ACTION_ANYSPINS_YES()
    {
        if (!reklama_pozreta("ACTION_ANYSPINS_YES", "ACTION_ANYSPINS")) return;
        // This offer gives two any-spin awards.
        SLOTS.AWARD_ANYSPIN();
        SLOTS.AWARD_ANYSPIN();
    }

    public void ACTION_UNLOCK_MINIGAME_YES()
    {
        if (!reklama_pozreta("ACTION_UNLOCK_MINIGAME_YES", "ACTION_UNLOCK_MINIGAME")) return;
        pridaj("SECRET MINIGAME COUNTER", 1);
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW MINIGAME UNLOCKED");
    }

    public void ACTION_UNLOCK_NEW_WORLD_YES()
    {
        if (!reklama_pozreta("ACTION_UNLOCK_NEW_WORLD_YES", "ACTION_UNLOCK_NEW_WORLD")) return;
        pridaj("SECRET WORLD COUNTER", 1);
        ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW SLOT MACHINE UNLOCKED");
    }

    // boost po pozretej reklame (pom_int = cislo boostu)
    public void post_check_skutocne_otvorenie_reklamy()
    {
        // pom_int is the boost number. The same 4-second check applies, and on failure nothing is
        // stored.
        CancelInvoke("post_check_skutocne_otvorenie_reklamy");
        if (Time.realtimeSinceStartup - pom_time < 4f) { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0f, 0f, 0f, Color.red, null, 1f); return; }

        // Marks boost pom_int as obtained and stores it as the current boost.
        PlayerPrefs.SetInt("boost " + pom_int, 1);
        PlayerPrefs.SetInt("current boost", pom_int);
        pridaj("GA_POZRETA_REKLAMA_IN_BOOST", 1);
        ALL.FX_MANAGER_LINK.particle_efekt45 = true;

        // Boost 3 gives reward chest type 2, boost 7 gives type 3, and every other boost gives a
        // random wheel.
        if (pom_int == 3) SLOTS.SPAWN_REWARDING_CHEST(2);
        else if (pom_int == 7) SLOTS.SPAWN_REWARDING_CHEST(3);
        else SLOTS.AWARD_WHEEL_RANDOM();

        refresh_boost();
    }

    // ---------------- minihry ----------------

    static void spusti_minihru(GameObject prefab, string meno)
    {
        // Every minigame start pauses auto spin, creates the prefab, hides the chests button,
        // turns blur off, plays music 3 and sets the button delay.
        stop_autospin_if_active_PAUSE();
        ALL.pom_obj = Instantiate(prefab);
        // Instantiate adds "(Clone)" to the name, so the clone is renamed to a fixed name that
        // GameObject.Find can look up.
        ALL.pom_obj.name = meno;
        GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        Soundtrack.play_music(3);
        min_time_to_press_any_button_again = 60;
    }

    public static void START_MINIGAME_CARDS() { spusti_minihru(ALL.SLOTS_LINK.CARDS_GAME, "CARDS_GAME"); }
    public static void START_MINIGAME_COIN() { spusti_minihru(ALL.SLOTS_LINK.COIN_GAME, "COIN_GAME"); }
    public static void START_MINIGAME_DICE() { spusti_minihru(ALL.SLOTS_LINK.DICE_GAME, "DICE_GAME"); }
    public static void START_MINIGAME_MANY_CHESTS() { spusti_minihru(ALL.SLOTS_LINK.MANY_CHESTS_GAME, "MANY_CHESTS_GAME"); }
    public static void START_MINIGAME_ROLL() { spusti_minihru(ALL.SLOTS_LINK.ROLL_GAME, "ROLL_GAME"); }
    public static void START_MINIGAME_SHELL() { spusti_minihru(ALL.SLOTS_LINK.SHELL_GAME, "SHELL_GAME"); }
    public static void START_MINIGAME_TREASURE() { spusti_minihru(ALL.SLOTS_LINK.HOURLY_REWARD_GAME, "TREASURE_GAME"); }

    static void spusti_koleso(int cislo)
    {
        // The wheel number is stored before the wheel game is created.
        SLOTS.LAST_KOLESO_NUMBER = cislo;
        spusti_minihru(ALL.SLOTS_LINK.WHEEL_OF_FORTUNE_GAME, "WHEEL_OF_FORTUNE_GAME");
    }

    public static void START_MINIGAME_WHEEL1() { spusti_koleso(1); }
    public static void START_MINIGAME_WHEEL2() { spusti_koleso(2); }
    public static void START_MINIGAME_WHEEL3() { spusti_koleso(3); }
    public static void START_MINIGAME_WHEEL4() { spusti_koleso(4); }
    public static void START_MINIGAME_WHEEL5() { spusti_koleso(5); }

    public static void START_RANDOM_MINIGAME()
    {
        // Random.Range(0, 8) gives 0 to 7. Each of the seven minigames has a 1 in 8 chance, and
        // the default case (7) starts wheel 1.
        switch (Random.Range(0, 8))
        {
            case 0: START_MINIGAME_CARDS(); break;
            case 1: START_MINIGAME_COIN(); break;
            case 2: START_MINIGAME_DICE(); break;
            case 3: START_MINIGAME_MANY_CHESTS(); break;
            case 4: START_MINIGAME_ROLL(); break;
            case 5: START_MINIGAME_SHELL(); break;
            case 6: START_MINIGAME_TREASURE(); break;
            default: START_MINIGAME_WHEEL1(); break;
        }
    }

    // minihra, ktoru ukazuje button_mini_game_enter (vyhrata v spine, ulozena vo FREE_MINIGAME_*)
    public static void enter_current_minigame()
    {
        // The countdown on the enter button is ended first. The minigame is chosen by comparing
        // the button's current sprite with each icon. A match uses up one FREE_MINIGAME_ charge.
        // With no match, nothing starts, but the minigame buttons are still refreshed.
        GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().Ukonci();
        Sprite s = GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite;

        if (s == ALL.SLOTS_LINK.minigame_icon_enter_CARDS) { pridaj("FREE_MINIGAME_CARDS", -1); START_MINIGAME_CARDS(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_COIN) { pridaj("FREE_MINIGAME_COIN", -1); START_MINIGAME_COIN(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_DICE) { pridaj("FREE_MINIGAME_DICE", -1); START_MINIGAME_DICE(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS) { pridaj("FREE_MINIGAME_MANY_CHESTS", -1); START_MINIGAME_MANY_CHESTS(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_ROLL) { pridaj("FREE_MINIGAME_ROLL", -1); START_MINIGAME_ROLL(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_SHELL) { pridaj("FREE_MINIGAME_SHELL", -1); START_MINIGAME_SHELL(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE) { pridaj("FREE_MINIGAME_TREASURE", -1); START_MINIGAME_TREASURE(); }
        else if (s == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL) { pridaj("FREE_MINIGAME_WHEEL", -1); START_MINIGAME_WHEEL1(); }

        ALL.SLOTS_LINK.refresh_show_minigames();
    }

    // ---------------- zeus megalinia ----------------

    public void delayed_zeus_closure()
    {
        // Destroys the whole hierarchy this button belongs to.
        Destroy(transform.root.gameObject);
    }

    // vysledok "risk it": blesk, ktory sa trasie, bud zdvojnasobi vyhru, alebo ju zoberie
    public void zeus_result()
    {
        // Checks blesk10 down to blesk0 and acts only on the first bolt whose Zemetras3 is
        // enabled, then stops that bolt shaking. If no bolt is shaking, nothing happens.
        for (int qz = 10; qz >= 0; qz--)
        {
            if (GameObject.Find("blesk" + qz).GetComponent<Zemetras3>().enabled)
            {
                GameObject.Find("blesk" + qz).GetComponent<Zemetras3>().enabled = false;

                // Values 0 to 49 out of 0 to 99 give a 50% chance to win.
                if (Random.Range(0, 100) < 50)
                {
                    // If the shaking bolt is already levitating, the next bolt up (at most
                    // blesk10) starts levitating instead.
                    if (GameObject.Find("blesk" + qz).GetComponent<levitovanie>().enabled) qz = Mathf.Min(qz + 1, 10);
                    GameObject.Find("blesk" + qz).GetComponent<levitovanie>().enabled = true;
                    // The pot becomes double its value, but never less than 10 times the current
                    // stake. For example, with a stake of 50, a pot of 0 becomes 500, then 1000.
                    PlayerPrefs.SetInt("ZEUS_MONEY", Mathf.Max(PlayerPrefs.GetInt("ZEUS_MONEY") * 2, SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) * 10));
                    GameObject.Find("elektricky_efekt_green").GetComponent<ParticleSystem>().Emit(20);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("ZEUS DOUBLED IT!\n" + PlayerPrefs.GetInt("ZEUS_MONEY") + " $");
                    // The button's collider is turned on again, so the player can risk the pot
                    // another time.
                    GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    // A loss clears the pot and closes the whole screen 2.5 s later.
                    PlayerPrefs.SetInt("ZEUS_MONEY", 0);
                    SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("ZEUS TOOK IT ALL!");
                    Invoke("delayed_zeus_closure", 2.5f);
                }
                return;
            }
        }
    }

    // ---------------- odmenova truhla ----------------

    static string[] truhla_bonusy = { "XP BOOST COUNTER|20", "2X LUCK COUNTER|10", "2X WINS COUNTER|10", "FREE SPINS COUNTER|10", "HYPER SPINS COUNTER|20" };

    // odmena je "druh|pocet"
    static string nahodna_odmena_truhly(int typ)
    {
        // Four equally likely reward kinds. Money is (1000 + (level+1)*1000) * (typ+1); for
        // example, level 4 and typ 2 give 18000. The last case picks one of the five bonus
        // counters at random.
        switch (Random.Range(0, 4))
        {
            case 0: return "money|" + (1000 + (PlayerPrefs.GetInt("level") + 1) * 1000) * (typ + 1);
            case 1: return "WHEEL|1";
            case 2: return "RESORT|1";
            default: return truhla_bonusy[Random.Range(0, truhla_bonusy.Length)];
        }
    }

    static string popis_odmeny(string odmena)
    {
        // Turns a "kind|count" string into display text. For example, "2X LUCK COUNTER|10" becomes
        // "+10 2X LUCK" and "money|18000" becomes "+18000 $".
        string[] o = odmena.Split('|');
        if (o[0] == "money") return "+" + o[1] + " $";
        if (o[0] == "WHEEL") return "+" + o[1] + " WHEEL SPIN";
        if (o[0] == "RESORT") return "+" + o[1] + " RESORT ITEM";
        return "+" + o[1] + " " + o[0].Replace(" COUNTER", "");
    }

    static void daj_odmenu(string odmena)
    {
        // Money and bonus counters are added straight to the PlayerPrefs key named by the first
        // part. WHEEL and RESORT call their award method once per unit.
        string[] o = odmena.Split('|');
        int n = int.Parse(o[1]);
        if (o[0] == "money") pridaj("money", n);
        else if (o[0] == "WHEEL") { for (int i = 0; i < n; i++) SLOTS.AWARD_WHEEL_RANDOM(); }
        else if (o[0] == "RESORT") { for (int i = 0; i < n; i++) SLOTS.AWARD_RESORT_RANDOM(); }
        else pridaj(o[0], n);
    }

    public void claim_reward_chest0()
    {
        ALL.FX_MANAGER_LINK.zemetrasenie_one_sec_fx = true;
        SOUND_MANAGER.play_sound("win5", 0.7f);
    }

    public void claim_reward_chest()
    {
        GameObject.Find("fx_implosion2").GetComponent<ParticleSystem>().enableEmission = false;
        Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, ALL.newVector3(0, 0, -30), new Quaternion());

        // The chest type affects only the money amount. Only empty slots get a new reward; slots
        // that are already filled keep theirs, so calling this again shows the same four rewards.
        ALL.pom_int = GameObject.Find("CHEST_REWARDING_ANIMATION").GetComponent<Type_of_rewarding_chest>().type;
        ALL.pom_string = string.Empty;
        for (int i = 1; i <= 4; i++)
        {
            if (PlayerPrefs.GetString("chest_reward_in_slot_" + i) == string.Empty)
            {
                PlayerPrefs.SetString("chest_reward_in_slot_" + i, nahodna_odmena_truhly(ALL.pom_int));
            }
            ALL.pom_string += popis_odmeny(PlayerPrefs.GetString("chest_reward_in_slot_" + i)) + "\n";
        }
        // All four rewards are shown as one text, with the trailing newline removed.
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(ALL.pom_string.TrimEnd('\n'));

        setAllButtonsInMainHangarActive("button_collect2", true);
    }

    // "reward item N": ukaze, co je v N-tom okienku truhly
    public void chest_action_reward_item(bool ukaz_text)
    {
        // The slot number is the third space-separated word of the click action, so "reward item
        // 3" reads slot 3. An action with fewer than three words throws. An empty slot shows no
        // text.
        ALL.pom_string = PlayerPrefs.GetString("chest_reward_in_slot_" + akciaPoKliknuti.Split(' ')[2]);
        if (ukaz_text && ALL.pom_string != string.Empty)
        {
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_FADED(popis_odmeny(ALL.pom_string));
        }
    }

    // pripise vsetky odmeny z truhly a zavrie ju
    public void reward_chest_autopen_collect0()
    {
        // Each filled slot is paid out and then cleared, so a reward cannot be collected twice,
        // and an empty slot is skipped.
        for (int i = 1; i <= 4; i++)
        {
            if (PlayerPrefs.GetString("chest_reward_in_slot_" + i) != string.Empty)
            {
                daj_odmenu(PlayerPrefs.GetString("chest_reward_in_slot_" + i));
                PlayerPrefs.SetString("chest_reward_in_slot_" + i, string.Empty);
            }
        }
        // Money and bonus displays are refreshed after all slots are paid. Then the chest
        // animation is destroyed and blur is turned off.
        SLOTS.refresh_money();
        SLOTS.refresh_action_bonuses();
        ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;

        Destroy(GameObject.Find("CHEST_REWARDING_ANIMATION"));
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
    }
}
