using System.Linq;
using UnityEngine;

// Spins, bet and lines: the inspector's symbol sets that the reels draw special symbols
// from (a blank sprite each, as many as the code indexes), and the giga win / jackpot windows that
// a big win opens, each a prefab tagged "giga win" whose count-up (txt) and collect button the
// buttons reach; and the main screen with its buttons.
public static partial class Host
{
    static partial void SceneSpins(SLOTS slots, GameObject all)
    {
        // Each set is one longer than the highest index the code draws from it.
        slots.MEGALINE_collectables = Sprites("megaline_collectable_", 42);   // up to [41]
        slots.tap_experience_fragments = Sprites("tap_experience_fragment_", 4);   // CURRENT_EXP_FRAGMENT_GRAPHIC 0 .. 3
        slots.tap_money_fragments = Sprites("tap_money_fragment_", 4);
        slots.cisla = Sprites("cislo_", 10);                        // % 10
        slots.cisla_do_5 = Sprites("cislo_do_5_", 6);               // % 6
        slots.cisla_do_10 = Sprites("cislo_do_10_", 11);            // % 11

        // Index 0 throws when the scene holds no FX_MANAGER; inactive ones count.
        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.fx_giga_win_collect_prefab = WinWindow("giga_win_collect", "giga win collect");
        fx.fx_jackpot_win_collect_prefab = WinWindow("jackpot_win_collect", "jackpot win collect");

        // The main screen: game_screen, whose pictures, colliders and buttons the code switches
        // off on the title screen (SLOTS.Start, the return to the menu) and on in a world (prepare_world).
        // Its own collider tells the code that a world is open; STREDNE shows the world's picture. It holds
        // the main screen's buttons: those the code names, with the parts it reads (the start button's
        // picture B3, its press and the count of auto spins left; the auto spin choices on auto_spin_bg1 in
        // spin_options, which a long press on start spin brings down; max bet's and fast mode's lights; the
        // timewarp, shown (goTo2 state 1) while a timewarp world can give a bet back), and bet, lines, max
        // lines and return to menu, which it does not name. Their row below the reels is the start's choice.
        GameObject screen = Real(all, "game_screen", typeof(BoxCollider));
        screen.transform.localPosition = new Vector3(0, 0, 20);   // behind the windows; its own (goTo2) come to the middle
        Real(screen, "STREDNE", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = Blank("STREDNE");
        string[][] row = { new[] { "button_start_spin", "start spin" }, new[] { "button_bet", "bet" }, new[] { "button_max_bet", "max bet" },
            new[] { "button_lines", "lines" }, new[] { "button_max_lines", "max lines" }, new[] { "button_fast_mode", "fast mode" },
            new[] { "button_return_to_menu", "return to menu" } };
        // x = 2i - 6 spreads the seven buttons from -6 to 6, two units apart, at y -6.
        for (int i = 0; i < row.Length; i++) Child(screen, row[i][0], new Vector3(2 * i - 6, -6, 0), row[i][1]);
        GameObject start = screen.transform.Find("button_start_spin").gameObject;
        // Indexes 0 and 1 are written straight after AddComponent, so the component must already
        // hold an array of at least two scales.
        scale_by_state press = start.AddComponent<scale_by_state>();
        press.list_of_scales[0] = Vector3.one;
        press.list_of_scales[1] = 1.1f * Vector3.one;
        Real(start, "B3", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = slots.start_spin_btn;
        Real(Real(start, "auto_spin_bg2", typeof(SpriteRenderer)), "auto_spin_txt", typeof(TextMesh));
        GameObject options = Real(screen, "spin_options", typeof(goTo2));
        // spin_options is in the middle only at goTo2 state 1.
        Shown(options, 1);
        GameObject choices = Real(options, "auto_spin_bg1", typeof(SpriteRenderer));
        // x = -2, 0 and 2 give "auto spin 10", "auto spin 100" and "auto spin 500".
        for (int k = 0; k < 3; k++) Child(choices, "auto_spin_" + k, new Vector3(2 * k - 2, 0, 0), "auto spin " + new[] { 10, 100, 500 }[k]);
        // The swipe script starts off.
        Real(options, "auto_spin_swipe_selected", typeof(SpriteRenderer), typeof(goTo2), typeof(autospin_swipe)).GetComponent<autospin_swipe>().enabled = false;
        Real(screen.transform.Find("button_max_bet").gameObject, "max_bet_on", typeof(SpriteRenderer));
        Real(screen.transform.Find("button_max_bet").gameObject, "mid_bet_on", typeof(SpriteRenderer));
        Real(screen.transform.Find("button_fast_mode").gameObject, "on", typeof(SpriteRenderer));
        GameObject timewarp = Child(screen, "button_player_timewarp", Vector3.zero, "timewarp_get_bet_back").gameObject;
        timewarp.AddComponent<goTo2>();
        Shown(timewarp, 1);
        Real(timewarp, "txt", typeof(TextMesh));

        // The top right offer of a rewarded ad, which the game shows for 20 s after 75 spins: apart from
        // game_screen, whose switching on would show it in every world.
        GameObject adv = Real(all, "button_forced_bonus_adv", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(forced_bonus_adv_textovy_odpocet));
        adv.GetComponent<Button>().akciaPoKliknuti = "forced bonus adv";
        Real(adv, "txt", typeof(TextMesh));
    }

    static Sprite[] Sprites(string name, int count)
    {
        // count blanks named name + index, e.g. "cislo_0" to "cislo_9" for a count of 10.
        return Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();
    }

    // A win window: tapping it speeds the count-up, its button collects the win.
    static GameObject WinWindow(string name, string collect)
    {
        GameObject window = Prefab(name, typeof(BoxCollider), typeof(Button), typeof(FX_CONTINUITY));
        window.tag = "giga win";
        // Off the camera's middle at x = -2000 until the code moves it.
        window.transform.position = new Vector3(-2000, 0, 0);
        window.GetComponent<Button>().akciaPoKliknuti = "giga win speedup";
        Still(window.GetComponent<FX_CONTINUITY>());
        // The count-up text is a child, so it moves and goes with the window.
        Prefab("txt", typeof(TextMesh), typeof(money_anim_napocitavanie)).transform.SetParent(window.transform);
        GameObject button = Prefab("button", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(FX_CONTINUITY));
        button.GetComponent<Button>().akciaPoKliknuti = collect;
        Still(button.GetComponent<FX_CONTINUITY>());
        button.transform.SetParent(window.transform);
        // Three units below the window's centre, at z -1 from it.
        button.transform.localPosition = new Vector3(0, -3, -1);
        return window;
    }

    // An effect with no steps that stays until the code removes its window.
    static void Still(FX_CONTINUITY fx)
    {
        fx.dont_destroy = true;
        Steps(fx, new int[0]);
    }
}
