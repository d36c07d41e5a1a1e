using System;
using System.Linq;
using UnityEngine;

// The minigames and the wheel of fortune. Button.spusti_minihru clones SLOTS's CARDS_GAME, COIN_GAME,
// DICE_GAME, HOURLY_REWARD_GAME (treasure), ROLL_GAME, SHELL_GAME, MANY_CHESTS_GAME and
// WHEEL_OF_FORTUNE_GAME: each a prefab tagged "minigame" carrying its manager, the fading that the
// manager starts at the end, and those parts that the manager needs real (its buttons, the texts it
// reads, the animated parts it waits for, the coin and dice with the table they are tossed onto).
// Also the risk menu (minigame_risk: its three stakes option1..3 and the minigame's picture), the offers of
// an extra try (ACTION_EXTRA_CHEST, _DICE, _WOF_SPIN) and the wheels menu's buttons.
public static partial class Host
{
    const float TABLE = -100;   // the top of the table of the coin and dice, away from the screen

    static partial void SceneMinigames(SLOTS slots, GameObject all)
    {
        // cards: four covered cards, each uncovered by its animation, which ends by removing the cover
        slots.CARDS_GAME = MgGame("CARDS_GAME", typeof(CARD_MANAGER));
        slots.CARDS_GAME.GetComponent<CARD_MANAGER>().cards = Enumerable.Range(0, 4).Select(i => Blank("card_" + i)).ToArray();
        for (int i = 1; i <= 4; i++)
        {
            // The four decks sit at x = -5 + 2i, which gives -3, -1, 1 and 3, two units apart
            // around the middle.
            GameObject deck = Part(slots.CARDS_GAME, "CARD_DECK_" + i, new Vector3(-5 + 2 * i, 0, 0), typeof(SpriteRenderer));
            // The effect is made switched off, so it runs only when something enables it.
            Fx(deck, new[] { 60 }).enabled = false;
            Part(deck, "undercard", Vector3.zero, typeof(SpriteRenderer));
        }
        MgLadder(slots.CARDS_GAME);
        MgButton(slots.CARDS_GAME, "button_red", "card game red", "button_red_dark");
        MgButton(slots.CARDS_GAME, "button_black", "card game black", "button_black_dark");
        MgButton(slots.CARDS_GAME, "button_cards_end", "card game end", "button_stop_dark", true);   // no win to take yet

        // coin and dice: tossed onto the table, read by the side that ends up highest
        slots.COIN_GAME = MgGame("COIN_GAME", typeof(COIN_MANAGER));
        MgTable(slots.COIN_GAME);
        // The coin's centre is 0.05 above the table top and its collider is 0.1 thick, so it
        // starts lying flat on the table.
        GameObject coin = Part(slots.COIN_GAME, "coin", new Vector3(0, TABLE + 0.05f, 0), typeof(Rigidbody), typeof(BoxCollider));
        coin.GetComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
        coin.GetComponent<Rigidbody>().mass = 3;
        // The two sides sit on the coin's two faces, at half its thickness.
        Part(coin, "side1", new Vector3(0, 0.05f, 0));
        Part(coin, "side2", new Vector3(0, -0.05f, 0));
        MgLadder(slots.COIN_GAME);
        MgButton(slots.COIN_GAME, "button_odd_numbers", "coin game odd", "button_odd_numbers_dark");
        MgButton(slots.COIN_GAME, "button_even_numbers", "coin game even", "button_even_numbers_dark");
        MgButton(slots.COIN_GAME, "button_dice_end", "coin game end", "button_dice_end_dark", true);

        slots.DICE_GAME = MgGame("DICE_GAME", typeof(DICE_MANAGER));
        MgTable(slots.DICE_GAME);
        // The order pairs opposite faces so that their side numbers add up to 7: side1 up with
        // side6 down, side2 right with side5 left, and side3 forward with side4 back.
        Vector3[] faces = { Vector3.up, Vector3.right, Vector3.forward, Vector3.back, Vector3.left, Vector3.down };   // opposite sides make 7
        for (int k = 1; k <= 2; k++)
        {
            // The dice stand at x = -1 and 1. Their centres are half a unit above the table top,
            // so with the default unit collider they rest on it.
            GameObject dice = Part(slots.DICE_GAME, "dice" + k, new Vector3(2 * k - 3, TABLE + 0.5f, 0), typeof(Rigidbody), typeof(BoxCollider));
            dice.GetComponent<Rigidbody>().mass = 3;
            // Each side sits at the centre of its face of the unit cube, half a unit out along
            // that face's direction.
            for (int s = 1; s <= 6; s++) Part(dice, "side" + s, faces[s - 1] * 0.5f);
        }
        MgLadder(slots.DICE_GAME);
        MgButton(slots.DICE_GAME, "button_odd_numbers", "dice game odd", "button_odd_numbers_dark");
        MgButton(slots.DICE_GAME, "button_even_numbers", "dice game even", "button_even_numbers_dark");
        MgButton(slots.DICE_GAME, "button_dice_end", "dice game end", "button_dice_end_dark", true);

        // treasure: three chests, one with the gold
        slots.HOURLY_REWARD_GAME = MgGame("TREASURE_GAME", typeof(TREASURE_MANAGER_SCRIPT));
        TREASURE_MANAGER_SCRIPT treasure = slots.HOURLY_REWARD_GAME.GetComponent<TREASURE_MANAGER_SCRIPT>();
        treasure.chest_opened_gold_prefab = Blank("chest_opened_gold");
        treasure.chest_opened_nothing_prefab = Blank("chest_opened_nothing");
        for (int i = 1; i <= 3; i++) MgButton(slots.HOURLY_REWARD_GAME, "chest" + i, "chest" + i);
        Part(slots.HOURLY_REWARD_GAME, "win_txt", Vector3.zero, typeof(TextMesh));

        // roll: five chests on a rotor that the manager spins
        slots.ROLL_GAME = MgGame("ROLL_GAME", typeof(ROLL_MANAGER));
        ROLL_MANAGER roll = slots.ROLL_GAME.GetComponent<ROLL_MANAGER>();
        roll.chest_closed_prefab = Blank("chest_closed");
        roll.chest_opened_gold_prefab = Blank("chest_opened_gold");
        roll.chest_opened_nothing_prefab = Blank("chest_opened_nothing");
        // The rotor starts at x = -1000, out of sight.
        GameObject rotor = Part(slots.ROLL_GAME, "rotor", new Vector3(-1000, 0, 0), typeof(rotateThis));
        for (int i = 1; i <= 5; i++)
        {
            GameObject chest = MgButton(rotor, "rollchest" + i, "open rollchest" + i);
            // The chests are spaced 72 degrees apart on a circle of radius 3. Chest 5 turns 360
            // degrees and so lands at the top, (0, 3, 0).
            chest.transform.localPosition = Quaternion.Euler(0, 0, 72 * i) * new Vector3(0, 3, 0);
            Part(chest, "heart", Vector3.zero, typeof(SpriteRenderer));
        }
        MgButton(slots.ROLL_GAME, "button_shuffle", "start roll game");
        Part(slots.ROLL_GAME, "win_txt", Vector3.zero, typeof(TextMesh));

        // shells: the ball lies under shell2, which lifts to show it; the buttons pick a place
        slots.SHELL_GAME = MgGame("SHELL_GAME", typeof(SHELL_MANAGER));
        for (int i = 1; i <= 3; i++)
        {
            // The shells stand at x = -4.59, 0 and 4.59, with shell2 in the middle.
            float x = 4.59f * (i - 2);
            GameObject shell = Part(slots.SHELL_GAME, "shell" + i, new Vector3(x, 0.25f, -0.7f), typeof(SpriteRenderer));
            FX_CONTINUITY lift = Fx(shell, new[] { 50, 50 });
            // The lift goes up to y 2.18 and then back down to the shell's resting height of 0.25.
            lift.list_of_positions = new[] { new Vector3(x, 2.18f, -0.7f), new Vector3(x, 0.25f, -0.7f) };
            lift.list_of_positions_SPEED = new[] { 10f, 10f };
            // This keeps the lift alive after it finishes, so the same shell can be lifted again.
            lift.dont_destroy = true;
            lift.enabled = false;
            MgButton(slots.SHELL_GAME, "button_shell_" + i, "shell" + i);
        }
        MgButton(slots.SHELL_GAME, "button_shuffle", "start shell game");
        Part(slots.SHELL_GAME, "win_txt", Vector3.zero, typeof(TextMesh));

        // many chests: twelve chests to open nine of
        slots.MANY_CHESTS_GAME = MgGame("MANY_CHESTS_GAME", typeof(MANY_CHESTS_MANAGER));
        slots.MANY_CHESTS_GAME.GetComponent<MANY_CHESTS_MANAGER>().chest_opened_prefab = Blank("chest_opened");
        for (int i = 1; i <= 12; i++) MgButton(slots.MANY_CHESTS_GAME, "chestky_" + i, "chestky " + i);
        Part(slots.MANY_CHESTS_GAME, "win_txt", Vector3.zero, typeof(TextMesh));

        // wheel of fortune: the wheel that turns to the angle of its win, the spin and collect buttons
        // (collect shown by the first spin)
        slots.WHEEL_OF_FORTUNE_GAME = MgGame("WHEEL_OF_FORTUNE_GAME", typeof(WHEEL_OF_FORTUNE_MANAGER));
        Part(slots.WHEEL_OF_FORTUNE_GAME, "koleso", new Vector3(0, 0, 5), typeof(SpriteRenderer), typeof(KOLESO_ROTATION_SCRIPT));
        Part(slots.WHEEL_OF_FORTUNE_GAME, "koleso_sipka", new Vector3(0, 4, 5), typeof(SpriteRenderer));
        Part(slots.WHEEL_OF_FORTUNE_GAME, "win_txt", Vector3.zero, typeof(TextMesh));
        MgButton(slots.WHEEL_OF_FORTUNE_GAME, "button_wheel_start_spin", "wheel of fortune spin", "button_wheel_start_spin_dark");
        GameObject collect = MgButton(slots.WHEEL_OF_FORTUNE_GAME, "button_wheel_collect", "wheel of fortune 5 COLLECT", "button_wheel_collect_dark");
        // The collect button is made invisible and untappable until the first spin shows it.
        collect.GetComponent<SpriteRenderer>().enabled = false;
        collect.GetComponent<BoxCollider>().enabled = false;

        // the minigame offer that a spin brings: the minigame's picture on a button that comes into the
        // screen for its countdown (goTo2 state 1, or 2 a little lower beside the timewarp button) and
        // goes up off it (state 0); its tap opens the risk menu
        GameObject enter = Real(all, "button_mini_game_enter", typeof(SpriteRenderer), typeof(BoxCollider), typeof(goTo2), typeof(minigame_countdown), typeof(Button));
        Shown(enter, 1);
        // This is the position for state 2, the lower place beside the timewarp button.
        enter.GetComponent<goTo2>().list_of_pos[2] = new Vector3(0, -2, 10);
        enter.GetComponent<Button>().akciaPoKliknuti = "minigame risk choose popup";

        // the risk menu, a window that grows when the popup opens: three stakes, whose texts the
        // popup writes and the chosen button reads, and the minigame's picture, which the popup
        // writes from the offer and which enters it ("minigame enter", the start's choice of its control)
        GameObject risk = MgNew("minigame_risk", all.transform, typeof(scale_by_state));
        // At state 0 the window has zero scale and cannot be seen. States 1 and 2 show it at full
        // size.
        risk.GetComponent<scale_by_state>().list_of_scales = new[] { Vector3.zero, Vector3.one, Vector3.one };
        Child(risk, "minigame_type_icon", new Vector3(0, 2, 0), "minigame enter");
        for (int i = 1; i <= 3; i++)
        {
            GameObject option = MgNew("option" + i, risk.transform, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
            option.GetComponent<Button>().akciaPoKliknuti = "minigame risk choose " + i;
            MgNew("txt", option.transform, typeof(TextMesh));
        }

        // the offers of one more try for a video, shown by a missed chest (treasure, roll, many chests,
        // the bonus games' chests), a missed toss (coin, dice, paradise coin, dragons) or a small wheel
        // win: the window's `button` takes the video, its `bg` (beside it) declines (the start's choice)
        foreach (string extra in new[] { "CHEST", "DICE", "WOF_SPIN" })
        {
            GameObject window = Offer(all, "ACTION_EXTRA_" + extra);
            // For the wheel, the action names use "SPIN" rather than "WOF_SPIN".
            string action = "ACTION EXTRA " + (extra == "WOF_SPIN" ? "SPIN" : extra);
            Child(window, "bg", new Vector3(0, 0, 1), action + " NOT NOW");
            Child(window, "button", new Vector3(0, -2, 0), action + " YES");
        }

        // the wheels menu: a button for each wheel, named by its number (the button reads WHEEL_<n>_SPINS by its name)
        Transform wheels = all.transform.Find("SCREEN_WHEELS");   // the window (start/Host.Worlds.cs)
        for (int i = 1; i <= 5; i++)
            MgNew("wheel_" + i, wheels, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button)).GetComponent<Button>().akciaPoKliknuti = "OPEN_WHEEL_" + i;
    }

    // A minigame's prefab: its manager, and the fading of all its sprites that the manager starts at the end.
    static GameObject MgGame(string name, Type manager)
    {
        GameObject go = Event(name, manager);
        go.tag = "minigame";
        return go;
    }


    // A button of the minigame, out of sight until the start taps it, and its dark cover, which the
    // manager switches on over it while the button may not be pressed.
    static GameObject MgButton(GameObject parent, string name, string action, string dark = null, bool covered = false)
    {
        // Every button starts at x = -1000, out of sight, until something moves it in.
        GameObject go = Part(parent, name, new Vector3(-1000, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
        go.GetComponent<Button>().akciaPoKliknuti = action;
        if (dark != null)
        {
            // The cover sits 0.1 nearer the camera than the button, directly over it.
            GameObject cover = Part(go, dark, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider));
            // The cover's sprite and collider are switched on together, and only for a button that
            // starts covered.
            cover.GetComponent<SpriteRenderer>().enabled = covered;
            cover.GetComponent<BoxCollider>().enabled = covered;
        }
        return go;
    }

    // A real object of the scene under the window that holds it.
    static GameObject MgNew(string name, Transform parent, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // The object stays inactive while its components are added. Unity then runs their Awake
        // only after the object has been parented and placed.
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        // Passing false keeps the local transform, so the position below is relative to the
        // parent.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(-1000, 0, 0);
        go.SetActive(true);
        return go;
    }

    // The wins by the number of right guesses (vyhry_txt1..4), which the manager writes.
    static void MgLadder(GameObject game)
    {
        // The four lines are stacked at y = -2, -1, 0 and 1, at x -7.
        for (int i = 1; i <= 4; i++) Part(game, "vyhry_txt" + i, new Vector3(-7, i - 3, 0), typeof(TextMesh));
    }

    // The table that the coin or dice land on, under them and away from the screen.
    static void MgTable(GameObject game)
    {
        // The collider is 1 thick and centred half a unit under TABLE, so its top face is at
        // exactly TABLE. It is 1000 wide each way so a toss does not land off it.
        Part(game, "table", new Vector3(0, TABLE - 0.5f, 0), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(1000, 1, 1000);
    }
}
