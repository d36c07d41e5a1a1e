using System;
using System.Linq;
using UnityEngine;

// The lobby, menus, help, options, rating and exit part of the scene: the objects whose
// scripts must run or whose buttons the code reaches through their parent, and the scene values
// the code reads before any script writes them. All sit away from the camera's middle (x = -2000),
// or are windows that the code moves off the screen or into its middle (goTo2); Click brings the
// tapped button in front of the rest.
public static partial class Host
{
    static partial void SceneWorlds(SLOTS slots, GameObject all)
    {
        // The lobby world buttons: each has its "buy this world" button below it (priced by buy_sprites).
        SLOT_WORLDS_MANAGER worlds = all.GetComponentsInChildren<SLOT_WORLDS_MANAGER>(true)[0];
        // One blank per price, in price order, named like "buy_2000"; the index into buy_sprites
        // follows this order.
        worlds.buy_sprites = new[] { 2000, 10000, 25000, 50000, 100000, 250000, 750000, 2000000, 5000000 }.Select(c => Blank("buy_" + c)).ToArray();
        // The new buttons' action is "buy this world", which does not start with "open_world_", so
        // none of them gets a button of its own.
        foreach (Button world in worlds.GetComponentsInChildren<Button>(true).Where(b => b.akciaPoKliknuti.StartsWith("open_world_")).ToList())
            Child(world.gameObject, "buy this world", new Vector3(0, -1.5f, 0), "buy this world");

        // The scene opens at the title screen: the menu's screens are hidden (goTo2 state 1, shown at 0),
        // and so is the menu's tab bar (its subwindow, shown at 1), which the code finds both by name and under NEW_MENU.
        foreach (string screen in new[] { "SCREEN_CAMPAIGN", "SCREEN_ACTIONS", "SCREEN_WORLDS", "SCREEN_CHESTS", "SCREEN_RESORT" })
            GameObject.Find(screen).GetComponent<goTo2>().state = 1;
        Real(Real(all, "NEW_MENU"), "subwindow", typeof(goTo2));

        // The fake loading screen that prepare_world shows while a world opens.
        GameObject loading = Real(all, "fake_loading", typeof(goTo2), typeof(FAKE_LOADING_MANAGER));
        // State 1 puts the loading screen at z -100; the list must already hold at least two
        // positions.
        loading.GetComponent<goTo2>().list_of_pos[1] = new Vector3(0, 0, -100);

        // The modes screen: six map buttons, each open from the level written under it (req/txt), each
        // a world played in one of the reel strategies besides the classic five reels.
        string[] mody = { "valce=3", "valce=4", "aktivne_bonusy=,mixage_mod_hry", "aktivne_bonusy=,collector_mod_hry",
            "valce=6;aktivne_bonusy=,collector_mod_hry;vypnute_bonusy=,classic_mod_hry",
            "valce=7;aktivne_bonusy=,collector_mod_hry;vypnute_bonusy=,classic_mod_hry" };
        GameObject modes = Real(all, "SCREEN_MODES", typeof(goTo2));
        // The screen starts hidden at state 1 and is shown only at state 0.
        modes.GetComponent<goTo2>().state = 1;
        Shown(modes, 0);
        for (int i = 1; i <= 6; i++)
        {
            // Buttons sit at x = 3, 6 ... 18. For i = 3 the action is
            // "mapka_bg=30;sada_symbolov=30;aktivne_bonusy=,mixage_mod_hry".
            Button mode = Child(modes, "bg_" + i, new Vector3(3 * i, 0, 0),
                "mapka_bg=" + (10 * i) + ";sada_symbolov=" + (10 * i) + ";" + mody[i - 1]);
            // The level that opens each mode, e.g. "15" for bg_4.
            Real(Real(mode.gameObject, "req"), "txt", typeof(TextMesh), typeof(MeshRenderer)).GetComponent<TextMesh>().text = "" + new[] { 1, 5, 10, 15, 20, 25 }[i - 1];
        }

        // The wheels screen (shown at goTo2 state 0, as the other menu screens), which holds the wheel buttons (start/Host.Minigames.cs).
        GameObject wheels = Real(all, "SCREEN_WHEELS", typeof(goTo2));
        wheels.GetComponent<goTo2>().state = 1;
        Shown(wheels, 0);

        // The collectables' award window and its button; hidden until five collectables are gathered.
        GameObject award = Offer(all, "AWARD_COLLECTABLES");
        Real(award, "bg", typeof(SpriteRenderer));
        // With its collider off, taps miss the button until the code turns the collider back on.
        Child(award, "button_award", Vector3.zero, "AWARD COLLECTABLES").GetComponent<BoxCollider>().enabled = false;

        // The popup that a level up shows when it unlocks a world.
        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.new_world_unlocked_prefab = Prefab("new_world_unlocked", typeof(SpriteRenderer), typeof(BoxCollider), typeof(goTo2), typeof(Button));
        fx.new_world_unlocked_prefab.tag = "new_world_unlocked";
        fx.new_world_unlocked_prefab.transform.position = new Vector3(-2000, 0, 0);
        fx.new_world_unlocked_prefab.GetComponent<Button>().akciaPoKliknuti = "new world unlocked bonus2";
        // It is made at state 1 and shown at state 1, so it appears in the middle as soon as it is
        // made.
        fx.new_world_unlocked_prefab.GetComponent<goTo2>().state = 1;   // comes into the middle; its tap sends it off (state 0)
        Shown(fx.new_world_unlocked_prefab, 1);
        Prefab("tittle", typeof(SpriteRenderer)).transform.SetParent(fx.new_world_unlocked_prefab.transform);

        // The level up window's arrow, which the level up sets to the newly unlocked world's place.
        FX_CONTINUITY arrow = GameObject.Find("levelup_progress").transform.Find("selector_sipka").GetComponent<FX_CONTINUITY>();
        // An existing list is kept; only a missing one gets two positions.
        if (arrow.list_of_positions == null) arrow.list_of_positions = new Vector3[2];

        // The help popups that the first games show; each closes (fades out and goes) by its button.
        slots.napoveda_change_bet = Help("napoveda_change_bet", "close napoveda bet");
        slots.napoveda_fast_spin = Help("napoveda_fast_spin", "close napoveda spin");
        slots.napoveda_get_coins = Help("napoveda_get_coins", "close napoveda get coins");
        slots.napoveda_max_bet = Help("napoveda_max_bet", "close napoveda max bet");
        slots.napoveda_use_only_1finger = Help("napoveda_use_only_1finger", "close napoveda");
        // The resort's help chain: RESORT_HELP opens the first, each close opens the next.
        slots.napoveda_resort_kupovanie_chestiek = Help("napoveda_resort_kupovanie_chestiek", "close napoveda resort1");
        slots.napoveda_resort2 = Help("napoveda_resort2", "close napoveda resort2");
        slots.napoveda_resort3 = Help("napoveda_resort3", "close napoveda resort3");


        // The options window (shown at scale_by_state 1) with its four switches, each showing "on" by its
        // setting, and its buttons, named as Button.OptionsShopAndBoost.cs switches them with the options (the service code's
        // and the notifications' names, which the code never gives, and the layout are the start's choice).
        GameObject options = Offer(all, "options_screen");
        string[][] switches = { new[] { "button_music_mute", "music" }, new[] { "button_sounds_mute", "sounds" },
            new[] { "button_music_vibration", "vibration" }, new[] { "notifications", "notifications" } };
        for (int i = 0; i < switches.Length; i++)
            Real(Child(options, switches[i][0], new Vector3(0, -1.5f * i, 0), switches[i][1]).gameObject, "on", typeof(SpriteRenderer));
        string[][] buttons = { new[] { "button_close_options", "close options" }, new[] { "button_rate_game_btn", "options rate game" },
            new[] { "button_shop_store", "options shop" }, new[] { "button_credits", "options credits open" },
            new[] { "button_facebook", "options facebook" }, new[] { "service_code", "options service code open" } };
        // The buttons form a column at x = 3, from y 0 down to -7.5.
        for (int i = 0; i < buttons.Length; i++) Child(options, buttons[i][0], new Vector3(3, -1.5f * i, 0), buttons[i][1]);
        // The game's page, opened by "options facebook" (the scene's own address is unknown): the
        // game's kind of address, named by its identifier, as SLOTS gives RATE_GAME_URL.
        slots.FACEBOOK_URL = "https://www.facebook.com/" + Application.identifier;
        // The credits: the background fades in and out (its tap closes them), the text scrolls up.
        GameObject credits = Real(all, "credits_bg", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(fade_in_out_by_state));
        credits.GetComponent<Button>().akciaPoKliknuti = "options credits close";
        // The collider is off, so the credits cannot be tapped while hidden; the code turns it on
        // when it opens them.
        credits.GetComponent<BoxCollider>().enabled = false;
        Real(all, "credits_text", typeof(TextMesh), typeof(MeshRenderer), typeof(credits_move_up));
        // The chests that a service code gives show their pictures (bronze, epic, legendary).
        if (slots.chest_preview == null) slots.chest_preview = new[] { Blank("chest_bronze"), Blank("chest_epic"), Blank("chest_legendary") };
        // The service code field shows this until the player types a code (the code writes it back).
        GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().text = "ENTER_CODE_HERE";

        // The rate game window: up (hidden) at state 0, down at state 1; its stars and buttons.
        GameObject rate = Real(all, "rate_game_window", typeof(goTo2), typeof(DateTime_CHECKER), typeof(RATE_GAME_SCRIPT));
        Shown(rate, 1);
        // Stars sit at x = 1.5 to 7.5 with actions "rate game star 1" to "rate game star 5".
        for (int i = 1; i <= 5; i++) Child(rate, "star" + i, new Vector3(1.5f * i, 0, 0), "rate game star " + i);
        Child(rate, "bg_over4", new Vector3(0, -2, 0), "open google play for rate game");
        Child(rate, "not_now", new Vector3(0, -4, 0), "not rate game now");

        // The exit window that the second back at the title shows (scale_by_state 1), with its yes and no (named by the start).
        GameObject exit = Offer(all, "exit_okno");
        Child(exit, "yes", new Vector3(-2, 0, 0), "exit confirm yes");
        Child(exit, "no", new Vector3(2, 0, 0), "exit confirm no");

        // The goodbye window after "exit confirm yes", whose countdown ends the game.
        Offer(all, "ACTION_END_RETURN", typeof(GAME_ENDING_LAST_SECS));
        all.AddComponent<ALL_screenshot>();
    }

    // A real scene object under a parent (created inactive, so its Awake runs when the scene starts).
    static GameObject Real(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        go.transform.SetParent(parent.transform);
        // A child of a root object is put at x = -2000, away from the camera's middle; deeper
        // objects sit on their parent.
        go.transform.localPosition = parent.transform.parent == null ? new Vector3(-2000, 0, 0) : Vector3.zero;
        go.SetActive(true);
        return go;
    }

    // A window that the code shows by its goTo2 state: in the middle at that state (behind the place
    // where Click holds the tapped button), up off the screen at the others.
    static void Shown(GameObject window, int state)
    {
        goTo2 g = window.GetComponent<goTo2>();
        // Only the given state is at (0, 0, 10). For state 1 of three: (0, 20, 10), (0, 0, 10),
        // (0, 20, 10).
        for (int i = 0; i < g.list_of_pos.Length; i++) g.list_of_pos[i] = new Vector3(0, i == state ? 0 : 20, 10);
    }

    // A button of the scene under a parent.
    static Button Child(GameObject parent, string name, Vector3 at, string action)
    {
        GameObject go = Real(parent, name, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
        // Set after Real, so it replaces the -2000 that Real gives children of a root object.
        go.transform.localPosition = at;
        go.GetComponent<Button>().akciaPoKliknuti = action;
        return go.GetComponent<Button>();
    }

    // A help popup prefab: it is its own close button and goes when faded out.
    static GameObject Help(string name, string action)
    {
        GameObject help = Prefab(name, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(FX_FADE_IN_OUT_ALL));
        // The tag lets the code find open help popups.
        help.tag = "napoveda";
        help.transform.position = new Vector3(-2000, 0, 0);
        help.GetComponent<Button>().akciaPoKliknuti = action;
        // Once faded out, the popup is destroyed, not just hidden.
        help.GetComponent<FX_FADE_IN_OUT_ALL>().FADE_OUT_also_destroy_object = true;
        return help;
    }

    // Keys and typing, as the device gives them: "key P" presses a key for a frame,
    // "type TEXT" writes into the text field (the game has one: the service code's),
    // "network on"/"network off" connects or cuts the device (off at first), "two fingers"
    // touches the screen with two fingers for a frame, "wait N" leaves the game to itself for N seconds.
    static bool Keys(string action)
    {
        if (action.StartsWith("wait "))
        {
            // Seconds times 60 frames, so "wait 2" runs 120. A count that is not a number throws.
            PlayerLoop.Run(int.Parse(action.Substring(5)) * 60);
            return true;
        }
        if (action.StartsWith("type "))
        {
            // The field's text is replaced whole; no keystrokes reach the game.
            GameObject.Find("player_name_input").GetComponent<UnityEngine.UI.Text>().text = action.Substring(5);
            return true;
        }
        if (action == "network on" || action == "network off")
        {
            Application.internetReachability = action == "network on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            // One frame passes so scripts see the new reachability.
            PlayerLoop.Frame();
            return true;
        }
        if (action == "two fingers")
        {
            // Two fingers at the screen's left and right edge, where no button of the game is.
            Input.SetPointer(new Vector3(10, Screen.height / 2), true);
            Input.SetSecondTouch(new Vector3(Screen.width - 10, Screen.height / 2), true);
            PlayerLoop.Frame();
            Input.SetPointer(new Vector3(10, Screen.height / 2), false);
            Input.SetSecondTouch(new Vector3(Screen.width - 10, Screen.height / 2), false);
            PlayerLoop.Frame();
            Settle();
            return true;
        }
        // False leaves the action to other handlers.
        if (!action.StartsWith("key ")) return false;
        // The name must match a KeyCode name exactly, case included.
        if (!Enum.GetNames(typeof(KeyCode)).Contains(action.Substring(4)))
        {
            Console.WriteLine("key " + action.Substring(4) + ": not a key this game reads (" + string.Join(", ", Enum.GetNames(typeof(KeyCode)).Skip(1)) + ")");
            // The action counts as handled even though no key is pressed.
            return true;
        }
        KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), action.Substring(4));
        // The key is held for one frame and released on the next.
        Input.SetKey(key, true);
        PlayerLoop.Frame();
        Input.SetKey(key, false);
        PlayerLoop.Frame();
        Settle();
        return true;
    }
}
