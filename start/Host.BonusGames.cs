using System;
using System.Linq;
using UnityEngine;

// The bonus games (MEGALINIA events): SLOTS spawns MEGALINE_EVENTS[m] when a megaline of
// MEGALINE_sprites[m] comes in (SLOTS.Tick.cs), m by the world's megaline ids of SLOTS.Megalines.cs (10000 + 10 *
// world + k). Each event is a prefab carrying its game's ML_* manager and those parts of it that the
// manager needs real: its buttons, the texts it reads, the animated parts whose end it waits for.
// This part's events: 3 comet run, 5 cosmos, 6 fire woman, 11 djin, 16 circus gun, 20 dragon,
// 21 dragons, 25..30 egypt gods 1..6, 31..35 pharaohs 1..5, 41 bar girl.
// Spins bring megalines by themselves in a world of five reels, by the world's theme (BIG_MODE_*,
// SLOT_WORLDS_MANAGER.vyber6modov). The start's action "megaline m" is a spin's luck only: the next
// spin lands megaline m's symbols on a line of the reels, and SLOTS's own detection starts the event.
public static partial class Host
{
    // SLOTS.Tick.cs's megaline ids (sem_special) by m: 10000 + 10 * theme + k, m = 49 the vegas one.
    static readonly int[] MEGALINE_IDS = new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 150 }
        .SelectMany(t => Enumerable.Range(0, t == 20 || t == 50 ? 2 : t == 90 ? 6 : t == 100 ? 5 : t == 150 ? 4 : 3).Select(k => 10000 + t + k))
        .Concat(new[] { 10140 }).ToArray();

    // The luck of the next spin: once its outcome is drawn (SLOTS.sem_special made anew), megaline m's
    // symbols are on the middle row, as SLOTS.PRIDAJ_MEGALINIU_PODLA_HASHU_A_PORADIA_LEVELU puts them
    // (13 and 24 one symbol, as it puts those).
    public class ReelLuck : MonoBehaviour
    {
        public int m = -1;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> drawn;

        void LateUpdate()
        {
            // Waits until SLOTS replaces sem_special with a new list, compared by reference. The
            // grid that was current when the luck was armed is left alone; only the next drawn
            // outcome is changed.
            if (m < 0 || SLOTS.sem_special == null || ReferenceEquals(SLOTS.sem_special, drawn)) return;
            bool one = m == 13 || m == 24;   // one wide symbol: its neighbour reel kept clear
            // Every cell is zeroed first, so only the megaline can score on this spin.
            foreach (var row in SLOTS.sem_special) for (int c = 0; c < row.Count; c++) row[c] = 0;   // no other award, as a megaline's spin (SLOTS.Spinning.cs)
            // Single megalines fill two columns, the others fill every reel in use. sem_special
            // needs at least four rows with that many columns.
            for (int linia = 0; linia < (one ? 2 : SPIN_STRATEGY_REELS.current_reels_used); linia++)
            {
                SLOTS.sem_special[1][linia] = 41;
                // The middle row takes the megaline's id, e.g. m = 25 gives MEGALINE_IDS[25] =
                // 10090. For 13 and 24, column 1 takes 41 like the rows around it, so only column
                // 0 holds the id.
                SLOTS.sem_special[2][linia] = one && linia == 1 ? 41 : MEGALINE_IDS[m];
                SLOTS.sem_special[3][linia] = 41;
            }
            // One shot: the luck disarms after it has changed a single outcome.
            m = -1;
        }
    }

    // "megaline m": the next spin brings megaline m; the player then taps start spin.
    public static void Megaline(int m)
    {
        ReelLuck luck = camera.GetComponent<ReelLuck>();
        // One component is reused; arming again replaces a pending m.
        if (luck == null) luck = camera.AddComponent<ReelLuck>();
        luck.m = m;
        // Recorded before the spin is tapped, so the outcome already on the reels is not the one
        // that gets changed.
        luck.drawn = SLOTS.sem_special;
        Click("start spin");
    }

    // The win ladder that the card-like games show (vyhry_txt1..5).
    static readonly string[] VYHRY = { "1000", "2500", "5000", "10000", "25000" };

    static partial void SceneBonusGames(SLOTS slots, GameObject all)
    {
        // This runs first because it creates MEGALINE_sprites and MEGALINE_EVENTS when they are
        // absent, and ev below indexes them up to 41.
        SceneOtherBonusGames(slots, all);
        // the collectables of the bonus worlds' megalines (pyramids, lamps, tickets...), SLOTS.Tick.cs up to [41]
        if (slots.MEGALINE_collectables == null || slots.MEGALINE_collectables.Length == 0)
            slots.MEGALINE_collectables = Enumerable.Range(0, 42).Select(m => Blank("MEGALINE_collectable_" + m)).ToArray();
        // and the pictures that show their count (SLOTS.Tick.cs: cisla_do_3[k % 4], _5[k % 6], _10[k % 11]) on their backgrounds
        if (slots.cisla_do_3 == null) slots.cisla_do_3 = Enumerable.Range(0, 4).Select(m => Blank("cislo_" + m)).ToArray();
        if (slots.cisla_do_5 == null) slots.cisla_do_5 = Enumerable.Range(0, 6).Select(m => Blank("cislo_" + m)).ToArray();
        if (slots.cisla_do_10 == null) slots.cisla_do_10 = Enumerable.Range(0, 11).Select(m => Blank("cislo_" + m)).ToArray();
        // The true argument also finds an inactive FX_MANAGER. With none under all, [0] throws.
        FX_MANAGER fxm = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        if (fxm.collectable_backgrounds == null) fxm.collectable_backgrounds = Enumerable.Range(0, 4).Select(m => Blank("collectable_bg_" + m)).ToArray();
        // A scene array that is non-empty but shorter than 42 is kept as it is, and then the
        // indices below fail.
        GameObject[] ev = slots.MEGALINE_EVENTS;

        // comet run: the anticomets fly in from the right (FX_CONTINUITY from list_of_positions[0] to [1])
        ev[3] = Event("MEGALINIA_EVENT_COMETRUN_GAME", typeof(ML_COMETRUN_MANAGER));
        // Each anticomet is built at x = 20, off to the right, and is then moved from 12 to -12.
        // It turns off after its second state and stays disabled until the manager starts it.
        for (int i = 0; i < 8; i++)
        {
            FX_CONTINUITY fx = Fx(Part(ev[3], "anticomet_" + i, new Vector3(20, 0, 0), typeof(SpriteRenderer)), 20, 60);
            fx.list_of_positions = new[] { new Vector3(12, 0, 0), new Vector3(-12, 0, 0) };
            fx.list_of_positions_SPEED = new[] { 1f, 8f };
            fx.deactivate_on_state = 2;
            fx.enabled = false;
        }
        PopText(ev[3]);
        Btn(ev[3], "comet_button", "comet end collect", 0);

        ev[5] = Cards("MEGALINIA_EVENT_COSMOS_GAME", typeof(ML_COSMOS_MANAGER), "cosmos game day", "cosmos game night", "cosmos game end");
        ev[6] = Cards("MEGALINIA_EVENT_FIREWOMAN_GAME", typeof(ML_FIREWOMEN_MANAGER), "firewoman fire", "firewoman ice", "firewoman game end");
        // Pharaohs 1..5 take ev[31] .. ev[35].
        for (int k = 1; k <= 5; k++)
            ev[30 + k] = Cards("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME" + k, typeof(ML_EGYPTPHARAONS_MANAGER), "pharaohs game day", "pharaohs game night", "pharaohs game end");

        // djin: seven chests, each with its lamp cost
        ev[11] = Event("MEGALINIA_EVENT_DJIN_GAME", typeof(ML_DJIN1_MANAGER));
        ML_DJIN1_MANAGER djin = ev[11].GetComponent<ML_DJIN1_MANAGER>();
        djin.island_sprites = Enumerable.Range(0, 12).Select(i => Blank("island_" + i)).ToArray();
        djin.island_rewards = new int[12];
        djin.island_rewards[11] = 2500;   // the island of money; the others give wheels, chests, resorts
        djin.island_scales = Enumerable.Repeat(1f, 12).ToArray();
        djin.skull = Blank("skull");
        djin.vulcano = Blank("vulcano");
        for (int i = 1; i <= 7; i++)
        {
            // Seven places of Slot put chest1 at x = -9 through chest7 at 9. The action carries
            // the chest's number, "djin_chestky 1" .. "7".
            GameObject chest = Tap(ev[11], "chest" + i, "djin_chestky " + i, i - 1, 7, typeof(levitovanie));
            Fx(chest, 30, 30).cyclic = true;
            Part(chest, "lamp_cost_" + i, Vector3.zero, typeof(TextMesh));
        }
        PopText(ev[11]);
        Cover(Btn(ev[11], "button_end", "djin game end", 0), false);

        // circus gun: three bullets, the sight shaking around the middle of the target
        ev[16] = Event("MEGALINIA_EVENT_CIRCUSGUN_GAME", typeof(ML_CIRCUSGUN_MANAGER));
        ev[16].GetComponent<ML_CIRCUSGUN_MANAGER>().shot_hit = Prefab("shot_hit", typeof(SpriteRenderer));
        for (int i = 1; i <= 3; i++) Part(ev[16], "ammo" + i, new Vector3(-6 + i, -4, 0), typeof(SpriteRenderer));
        // int.MaxValue as the time keeps the sight shaking for the whole game.
        Part(ev[16], "gunmieritko", new Vector3(0, 1, 0), typeof(SpriteRenderer), typeof(Zemetras3)).GetComponent<Zemetras3>().time = int.MaxValue;
        Part(ev[16], "gunstred", new Vector3(0, 1, 0), typeof(SpriteRenderer));
        Ladder(ev[16], 5);
        Cover(Btn(ev[16], "button_red", "circusgun shot", -3), false);
        // The cover goes by button_stop_dark rather than button_cards_end_dark.
        Cover(Btn(ev[16], "button_cards_end", "circusgun collect end", 3), true).name = "button_stop_dark";   // until the first hit

        // dragon: the shields that rise when the knight defends
        ev[20] = Event("MEGALINIA_EVENT_DRAGON_GAME", typeof(ML_DRAGON_MANAGER));
        for (int i = 1; i <= 5; i++) Fx(Part(ev[20], "DEFEND_" + i, new Vector3(4, 0, 0), typeof(SpriteRenderer)), 60).enabled = false;
        Ladder(ev[20], 5);
        Cover(Btn(ev[20], "button_red", "dragon game attack", -3), false);
        Cover(Btn(ev[20], "button_black", "dragon game defend", 0), false);
        Cover(Btn(ev[20], "button_cards_end", "dragon game collect", 3), true).name = "button_stop_dark";   // no win to take yet

        // dragons: the coin on its table (down under the screen, where the game reads it landed: y < -29.1),
        // tossed by physics; the marker of wins
        ev[21] = Event("MEGALINIA_EVENT_DRAGONS_GAME", typeof(ML_DRAGONS_MANAGER));
        // The table's top is at -30.05 + 0.5 = -29.55, exactly where the coin's lower face (-29.5
        // - 0.05) lies, so the coin starts at rest on it. At 1000 units wide it cannot roll off.
        Part(ev[21], "table", new Vector3(0, -30.05f, 0), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(1000, 1, 1000);
        GameObject coin = Part(ev[21], "coin", new Vector3(0, -29.5f, 0), typeof(Rigidbody), typeof(BoxCollider));
        coin.GetComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
        coin.GetComponent<Rigidbody>().mass = 3;
        // The two markers sit on the coin's faces, half of its 0.1 thickness from the centre.
        Part(coin, "side1", new Vector3(0, 0.05f, 0));
        Part(coin, "side2", new Vector3(0, -0.05f, 0));
        Part(ev[21], "dicewin_selected", Vector3.zero, typeof(SpriteRenderer), typeof(goTo2));
        Ladder(ev[21], 4);
        Cover(Btn(ev[21], "button_odd_numbers", "dragon coin game odd", -3), false);
        Cover(Btn(ev[21], "button_even_numbers", "dragon coin game even", 0), false);
        Cover(Btn(ev[21], "button_dice_end", "dragon coin game end", 3), true);   // no win to take yet

        // the shell games: the gods of egypt (one god each) and the bar girl
        for (int k = 1; k <= 6; k++)
        {
            // Gods 1..6 take ev[25] .. ev[30].
            ev[24 + k] = Event("MEGALINIA_EVENT_EGYPTGODS_GAME" + k, typeof(ML_EGYPTGODS_MANAGER));
            Part(ev[24 + k], "egyptgod" + k, new Vector3(0, 3, 0), typeof(SpriteRenderer));
            Shells(ev[24 + k], "god_shell_", 6);
            Btn(ev[24 + k], "button_shuffle", "start egyptgods game", 0);
        }
        ev[41] = Event("MEGALINIA_EVENT_BARGIRL_GAME", typeof(ML_BARGIRL_MANAGER));
        Shells(ev[41], "bargirl_shell_", 5);
        Btn(ev[41], "button_shuffle", "start bargirl game", 0);
    }

    // An event's prefab: its manager, and the fading of all its sprites that the manager starts at the end.
    static GameObject Event(string name, Type manager)
    {
        GameObject go = Prefab(name, manager, typeof(colorGoTo_all_sprites_inside));
        go.GetComponent<colorGoTo_all_sprites_inside>().enabled = false;
        return go;
    }

    static GameObject Part(GameObject parent, string name, Vector3 at, params Type[] components)
    {
        GameObject go = Prefab(name, components);
        // Passing false keeps local values, so localPosition below places the child relative to
        // its parent.
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        return go;
    }

    // A button of the event; its slot is one of `count` places in a row above the middle of the screen
    // (a tap brings the button to the middle: there it is the only one).
    static GameObject Tap(GameObject parent, string name, string action, int slot, int count, params Type[] more)
    {
        // The three button components come first, then any extras.
        GameObject go = Part(parent, name, Slot(slot, count), new[] { typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button) }.Concat(more).ToArray());
        go.GetComponent<Button>().akciaPoKliknuti = action;
        // The 3×3 collider matches the three-unit spacing of Slot, so neighbouring places do not
        // overlap.
        go.GetComponent<BoxCollider>().size = new Vector3(3, 3, 1);
        return go;
    }

    // A button of the event in the row below the game.
    static GameObject Btn(GameObject parent, string name, string action, float x)
    {
        GameObject go = Part(parent, name, new Vector3(x, -6, 0), typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
        go.GetComponent<Button>().akciaPoKliknuti = action;
        return go;
    }

    // The dark cover in front of a button ("<button>_dark"), which stops taps on it while it is on.
    static GameObject Cover(GameObject button, bool on)
    {
        GameObject go = Part(button, button.name + "_dark", new Vector3(0, 0, -1), typeof(SpriteRenderer), typeof(BoxCollider));
        go.GetComponent<SpriteRenderer>().enabled = on;
        go.GetComponent<BoxCollider>().enabled = on;
        return go;
    }

    /// <summary>
    /// Places are centred on x = 0, three units apart, at y = 6. Four places give -4.5, -1.5, 1.5
    /// and 4.5; seven give -9 .. 9. The 2f keeps even counts centred.
    /// </summary>
    static Vector3 Slot(int slot, int count) { return new Vector3(3 * (slot - (count - 1) / 2f), 6, 0); }

    // An animation of its object: states of these lengths (in fixed updates), nothing else animated.
    static FX_CONTINUITY Fx(GameObject go, params int[] timers) { return Steps(go.AddComponent<FX_CONTINUITY>(), timers); }

    // An animation's states of these lengths, nothing else animated.
    static FX_CONTINUITY Steps(FX_CONTINUITY fx, int[] timers)
    {
        // Every list is set, empty where unused, so only the state timers drive the animation.
        fx.list_of_state_timer = timers;
        fx.list_of_positions = new Vector3[0];
        fx.list_of_positions_SPEED = new float[0];
        fx.list_of_scales = new Vector3[0];
        fx.list_of_scales_SPEED = new float[0];
        fx.list_of_rotations = new Vector3[0];
        fx.list_of_rotations_SPEED = new float[0];
        fx.list_of_colors = new Color[0];
        return fx;
    }

    // The text that pops up to praise or scold ("megaline_text_0"): two states, then it rests.
    static void PopText(GameObject ev)
    {
        GameObject t = Part(ev, "megaline_text_0", new Vector3(0, -3, 0), typeof(SpriteRenderer));
        FX_CONTINUITY fx = Fx(t, 50, 50);
        // It stops after both 50-step states, and stays disabled until the manager starts it.
        fx.deactivate_on_state = 2;
        fx.enabled = false;
        Part(t, "txt", Vector3.zero, typeof(TextMesh));
    }

    // The wins shown beside the game (vyhry_txt1..n), which the game pays by its state.
    static void Ladder(GameObject ev, int n)
    {
        // n may be at most 5, the length of VYHRY. Rows run upward from y = -3 at x = -7.
        for (int i = 1; i <= n; i++) Part(ev, "vyhry_txt" + i, new Vector3(-7, -4 + i, 0), typeof(TextMesh)).GetComponent<TextMesh>().text = VYHRY[i - 1];
    }

    // The guess-the-colour games: five covered cards, each uncovered by its animation, which ends by removing the cover.
    static GameObject Cards(string name, Type manager, string red, string black, string end)
    {
        GameObject ev = Event(name, manager);
        // This is set by reflection, so the manager type needs a public field named cards.
        // Otherwise GetField returns null and SetValue throws.
        manager.GetField("cards").SetValue(ev.GetComponent(manager), Enumerable.Range(0, 4).Select(i => Blank("card_" + i)).ToArray());
        for (int i = 1; i <= 5; i++)
        {
            // The decks sit at x = -4 .. 4, two apart.
            GameObject deck = Part(ev, "CARD_DECK_" + i, new Vector3(-6 + 2 * i, 0, 0), typeof(SpriteRenderer), typeof(_2dxFX_Shiny_Reflect));
            Fx(deck, 60).enabled = false;
            Part(deck, "undercard", Vector3.zero, typeof(SpriteRenderer));
        }
        Ladder(ev, 5);
        PopText(ev);
        Cover(Btn(ev, "button_red", red, -3), false);
        Cover(Btn(ev, "button_black", black, 0), false);
        Cover(Btn(ev, "button_cards_end", end, 3), true).name = "button_stop_dark";   // no win to take yet
        return ev;
    }

    // The shell games: the shells (buttons) that swap places, and the win so far ("WIN 0").
    static void Shells(GameObject ev, string action, int count)
    {
        for (int i = 1; i <= count; i++)
        {
            GameObject shell = Tap(ev, "shell" + i, action + i, i - 1, count, typeof(scale_by_state), typeof(goTo2));
            Fx(shell, 30, 30).cyclic = true;
            // There is one scale per state: full size in state 0, hidden in states 1 and 2.
            shell.GetComponent<scale_by_state>().list_of_scales = new[] { Vector3.one, Vector3.zero, Vector3.zero };
            goTo2 place = shell.GetComponent<goTo2>();
            // Each shell starts in its own place, i - 1. It moves to another place when its state
            // changes.
            place.state = i - 1;
            // goTo2's list_of_pos must hold at least count places.
            for (int p = 0; p < count; p++) place.list_of_pos[p] = Slot(p, count);
        }
        Part(ev, "win_txt", new Vector3(0, -4, 0), typeof(TextMesh)).GetComponent<TextMesh>().text = "WIN 0";
    }

    // The other bonus games: the MEGALINIA events that SLOTS spawns from
    // MEGALINE_EVENTS[m] (see the top of this file), m by the world's megaline ids of SLOTS.Megalines.cs
    // (10000 + 10 * world + k): 0 zeus, 1 the spartan tap game, 2 poseidon (greece), 4 superwoman (cosmos),
    // 7 the inferno phoenix tap game, 8 underwater roll chests, 10 underwater pearls, 13 the queen tap game
    // (djins), 14 masquarade, 15 masks, 17 oracle (circus: its tickets, LISTKY, come in the circus world
    // alone, SLOTS.Megalines.cs), 23 tiki, 24 world tree (amazon tribe), 37 pirate cannon, 38 treasure hunt (pirates),
    // 42 paradise coin, 44 the disco tap game (cruise), 45 pony shells, 46 ponies roll chests, 47 and 48
    // the pony tap game (ponies); and the tap events that five fragments start (SLOTS.TAP_MONEY_EVENT,
    // TAP_EXP_EVENT). Each is a prefab carrying its game's script and those of its parts that the script
    // needs real. The indices of the tap games and of the oracle are the start's choice, by the world
    // whose theme the game's name tells (the scene's own array is absent). The megalines 9, 12, 18, 19,
    // 22, 36, 39, 40, 43 and 49 open a bonus world (SLOTS.Tick.cs) under button_bonus_game2, built here too.
    static void SceneOtherBonusGames(SLOTS slots, GameObject all)
    {
        if (slots.MEGALINE_sprites == null || slots.MEGALINE_sprites.Length == 0)
            slots.MEGALINE_sprites = Enumerable.Range(0, 50).Select(m => Blank("MEGALINE_" + m)).ToArray();
        // The events array follows the sprites' length, which is 50 when made here.
        if (slots.MEGALINE_EVENTS == null || slots.MEGALINE_EVENTS.Length == 0)
            slots.MEGALINE_EVENTS = new GameObject[slots.MEGALINE_sprites.Length];
        GameObject[] ev = slots.MEGALINE_EVENTS;

        slots.MEGALINE_sprites[13].name = "MEGA_LINES_2_2";    // the two single megalines that SLOTS.Tick.cs knows by name
        slots.MEGALINE_sprites[24].name = "MEGA_LINES_2_26";

        // zeus: the lightnings blesk0..10 from the bottom up, each lit (levitovanie) once zeus doubles the
        // win on it and shaking (Zemetras3) while he decides; "risk it" and "collect"
        ev[0] = Prefab("MEGALINIA_EVENT_ZEUS_GAME");
        for (int i = 0; i <= 10; i++)
        {
            // The lightnings step up and to the right: blesk0 at (-5, -3), blesk10 at (5, 2).
            GameObject blesk = Part(ev[0], "blesk" + i, new Vector3(-5 + i, -3 + 0.5f * i, 0), typeof(SpriteRenderer), typeof(levitovanie), typeof(Zemetras3));
            blesk.GetComponent<levitovanie>().enabled = false;
            blesk.GetComponent<Zemetras3>().enabled = false;
            blesk.GetComponent<Zemetras3>().time = int.MaxValue;   // it shakes until zeus_result stops it
        }
        Part(ev[0], "elektricky_efekt_green", new Vector3(0, 3, 0), typeof(ParticleSystem));
        Part(ev[0], "elektricky_efekt_yellow", Vector3.zero, typeof(ParticleSystem));
        Btn(ev[0], "button_risk", "megalinia zeus risk it", -3);
        Btn(ev[0], "button_collect", "megalinia zeus collect", 3);

        // the tap games of the megalines: tap while the time runs (ML_TAP_AWAKE: money, 100 a tap;
        // ML_TAP_AWAKE_EXP: spins), then the event pays and fades away
        GameObject spartan = ev[1] = TapEvent("MEGALINIA_EVENT_SPARTAN_TAP_GAME", typeof(ML_TAP_AWAKE), "tap spartan speedup");
        // This relies on TapEvent having just built inside/bg.
        GameObject shield = Part(spartan.transform.Find("inside/bg").gameObject, "shield", new Vector3(0, 0, -1), typeof(SpriteRenderer));
        shield.GetComponent<SpriteRenderer>().enabled = false;   // up at times: a tap on it costs ten
        Fx(shield, 10, 10).enabled = false;
        Part(spartan, "damage", Vector3.zero, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        ev[13] = TapEvent("MEGALINIA_EVENT_QUEEN_TAP_GAME", typeof(ML_TAP_AWAKE), "tap queen speedup");
        ev[44] = TapEvent("MEGALINIA_EVENT_DISCO_TAP_GAME", typeof(ML_TAP_AWAKE_EXP), "tap disco speedup");
        Part(ev[44], "bg_tanecnik_lavy", new Vector3(-6, 0, 0), typeof(SpriteRenderer), typeof(rotateThis));
        Part(ev[44], "bg_tanecnik_pravy", new Vector3(6, 0, 0), typeof(SpriteRenderer), typeof(rotateThis));
        // Both megalines share one prefab object.
        ev[47] = ev[48] = TapEvent("MEGALINIA_EVENT_PONY2_TAP_GAME", typeof(ML_TAP_AWAKE), "tap pony speedup");

        // oracle: four fortune cards, one ticket (LISTKY) each; the last of the twelve pictures is money
        ev[17] = Event("MEGALINIA_EVENT_ORACLE_GAME", typeof(ML_ORACLE_MANAGER));
        Islands(ev[17], 12, 0);
        // Islands left all twelve rewards at zero (win 0), so only the last picture pays.
        ev[17].GetComponent<ML_ORACLE_MANAGER>().island_rewards[11] = 2500;
        for (int i = 1; i <= 4; i++)
            Part(Tap(ev[17], "chest" + i, "oracle_chestky " + i, i - 1, 4, typeof(levitovanie)), "lamp_cost_" + i, Vector3.zero, typeof(TextMesh));
        Part(ev[17], "life_lamps", new Vector3(-6, 3, 0), typeof(TextMesh));
        Part(ev[17], "pirate_win_txt", new Vector3(0, 3, 0), typeof(TextMesh));
        PopText(ev[17]);
        Cover(Btn(ev[17], "button_end", "oracle game end", 0), true);

        // the collected megaline symbol's flight to its counter (SLOTS.Tick.cs): its icon, moving by four
        // positions, on its background
        FX_MANAGER fxm = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fxm.fx_b_collectables_GENERICKE_prefab = Prefab("fx_b_collectables_GENERICKE", typeof(FX_CONTINUITY));
        Steps(fxm.fx_b_collectables_GENERICKE_prefab.GetComponent<FX_CONTINUITY>(), new[] { 90 });
        // The flight's four states add up to 20 + 20 + 20 + 30 = 90 steps, the length of the
        // prefab's single state set just above.
        FX_CONTINUITY flight = Fx(Part(fxm.fx_b_collectables_GENERICKE_prefab, "icon", Vector3.zero, typeof(SpriteRenderer)), 20, 20, 20, 30);
        flight.list_of_positions = new[] { Vector3.zero, new Vector3(0, 2, 0), new Vector3(4, 4, 0), new Vector3(8, 6, 0) };
        flight.list_of_positions_SPEED = new[] { 5f, 5f, 5f, 5f };
        Part(fxm.fx_b_collectables_GENERICKE_prefab, "bg", Vector3.zero, typeof(SpriteRenderer));

        // the bonus games' buttons above the reels: button_bonus_game2 shows while a bonus world runs
        // (its countdown then leaves the world), button_bonus_game while a bonus game offer stands
        // (SLOTS.show_new_bonusgame sets its action); each comes down (state 1) from above the screen
        foreach (string name in new[] { "button_bonus_game", "button_bonus_game2" })
        {
            GameObject b = new GameObject(name);
            // The button is built in the scene at y = 20, above the screen. State 0 keeps it
            // there; state 1 brings it down to y = 4 at the same x.
            b.transform.position = new Vector3(name.EndsWith("2") ? 6 : -6, 20, 0);
            b.AddComponent<SpriteRenderer>();
            b.AddComponent<BoxCollider>();
            b.AddComponent<Button>().akciaPoKliknuti = name.EndsWith("2") ? "return from bonus game to normal game" : "";
            goTo2 place = b.AddComponent<goTo2>();
            place.list_of_pos[0] = b.transform.position;
            place.list_of_pos[1] = new Vector3(b.transform.position.x, 4, 0);
            b.AddComponent<bonusgame_countdown>();
        }

        // poseidon: three wheels, each a wheel of fortune
        ev[2] = Event("MEGALINIA_EVENT_POSEIDON_GAME", typeof(ML_POSEIDON_MANAGER));
        // The wheels sit at x = -3, 0 and 3.
        for (int i = 1; i <= 3; i++) Btn(ev[2], "ML_KOLESO" + i, "poseidon koleso " + i, 3 * i - 6);

        // superwoman: attack or defend five times; each move's animation ends by removing its picture
        ev[4] = Event("MEGALINIA_EVENT_SUPERWOMAN_GAME", typeof(ML_SUPERWOMAN_MANAGER));
        for (int i = 1; i <= 5; i++)
        {
            Fx(Part(ev[4], "ATTACK_" + i, new Vector3(-4, 0, 0), typeof(SpriteRenderer)), 60).enabled = false;
            Fx(Part(ev[4], "DEFEND_" + i, new Vector3(4, 0, 0), typeof(SpriteRenderer)), 60).enabled = false;
        }
        Ladder(ev[4], 5);
        Cover(Btn(ev[4], "button_red", "superwoman game attack", -3), false);
        Cover(Btn(ev[4], "button_black", "superwoman game defend", 0), false);
        Cover(Btn(ev[4], "button_cards_end", "superwoman game collect", 3), true).name = "button_stop_dark";   // no win to take yet

        // the inferno tap game: tap the phoenix while the time runs, then one of three chests multiplies the taps
        ev[7] = Prefab("MEGALINIA_EVENT_INFERNO_TAP_GAME", typeof(ML_TAP_AWAKE_PHOENIX));
        GameObject inside = Part(ev[7], "inside", Vector3.zero, typeof(scale_by_state), typeof(goTo2));
        inside.GetComponent<scale_by_state>().enabled = false;
        inside.GetComponent<goTo2>().enabled = false;
        TapBg(inside, "tap inferno speedup");
        GameObject inside2 = Part(ev[7], "inside2", Vector3.zero, typeof(scale_by_state), typeof(goTo2));
        inside2.GetComponent<scale_by_state>().enabled = false;
        inside2.GetComponent<goTo2>().enabled = false;
        Part(inside2, "txt_time", new Vector3(0, 4, 0), typeof(TextMesh));
        Part(inside2, "txt_info", new Vector3(0, -4, 0), typeof(TextMesh));
        Part(ev[7], "win_txt", new Vector3(0, 4, 0), typeof(TextMesh));
        GameObject chests = Part(ev[7], "chests", new Vector3(0, -2, 0));
        for (int i = 1; i <= 3; i++)
        {
            // Chests sit at x = -4, 0 and 4, with their opened pictures and tap areas on the same
            // spots.
            GameObject chest = Part(chests, "phoenix_chest" + i, new Vector3(4 * i - 8, 0, 0), typeof(SpriteRenderer), typeof(scale_by_state));
            chest.transform.localScale = Vector3.zero;   // until the chests pop up
            // State 0 grows the chest from zero to full size.
            chest.GetComponent<scale_by_state>().list_of_scales[0] = Vector3.one;
            chest.GetComponent<scale_by_state>().enabled = false;
            GameObject opened = Part(chests, "phoenix_chest" + i + "_opened", new Vector3(4 * i - 8, 0, 0), typeof(SpriteRenderer));
            opened.GetComponent<SpriteRenderer>().enabled = false;
            GameObject bonus = Part(opened, "bonus", Vector3.zero, typeof(SpriteRenderer));
            bonus.GetComponent<SpriteRenderer>().sprite = Blank("phoenix_bonus_" + i);
            bonus.GetComponent<SpriteRenderer>().enabled = false;
            GameObject b = Part(chests, "button_phoenix_chest_" + i, new Vector3(4 * i - 8, 0, 0), typeof(BoxCollider), typeof(Button));
            b.GetComponent<BoxCollider>().enabled = false;   // until the chests pop up
            b.GetComponent<Button>().akciaPoKliknuti = "phoenix" + i;
        }

        // underwater: the roll chests, and the pearls in one of three shells
        ev[8] = Roll("MEGALINIA_EVENT_UNDERWATER1_GAME", typeof(ML_UNDERWATER1_MANAGER), "underwater");
        ev[10] = Event("MEGALINIA_EVENT_UNDERWATER2_GAME", typeof(ML_UNDERWATER2_MANAGER));
        Pearls(ev[10], "underwater pearl ");
        Ladder(ev[10], 5);
        PopText(ev[10]);
        Cover(Btn(ev[10], "button_cards_end", "underwater pearl collect", 6), false).name = "button_stop_dark";

        // masquarade: whose mask is it (three masks to choose, five rounds); the masks to pick on the left
        ev[14] = Event("MEGALINIA_EVENT_MASQUARADE_GAME", typeof(ML_MASQUARADE_MANAGER));
        ev[14].GetComponent<ML_MASQUARADE_MANAGER>().cards = Enumerable.Range(0, 7).Select(i => Blank("mask_" + i)).ToArray();
        for (int i = 1; i <= 5; i++)
        {
            // The decks sit at x = -4 .. 4, two apart, at y = 2.
            GameObject deck = Part(ev[14], "CARD_DECK_" + i, new Vector3(2 * i - 6, 2, 0), typeof(SpriteRenderer), typeof(destroyed_fx_animator));
            deck.GetComponent<destroyed_fx_animator>().enabled = false;
            Fx(deck, 60).enabled = false;   // the drawn card's animation, which ends by removing it
        }
        Pearls(ev[14], "masquarade ");
        // These are found by name, so Pearls must run first.
        for (int i = 1; i <= 3; i++) Part(ev[14].transform.Find("button_pearl" + i).gameObject, "bg", Vector3.zero, typeof(SpriteRenderer));
        Ladder(ev[14], 5);
        GameObject collect = Btn(ev[14], "button_cards_end", "masquarade collect", 6);
        collect.GetComponent<BoxCollider>().enabled = false;   // until the first mask is found
        Cover(collect, false).name = "button_stop_dark";

        // the chest games: twelve chests, three lives, the win so far
        ev[15] = Chests("MEGALINIA_EVENT_MASKY_GAME", typeof(ML_MASKY_MANAGER), "masky_chestky ", "masky game end");
        ev[23] = Chests("MEGALINIA_EVENT_TIKY_GAME", typeof(ML_TIKY_MANAGER), "tiky_chestky ", "tiky game end");
        ev[24] = Chests("MEGALINIA_EVENT_WORLDTREE_GAME", typeof(ML_WORLDTREE_MANAGER), "worldtree_chestky ", "worldtree game end");
        ev[38] = Chests("MEGALINIA_EVENT_TREASUREHUNT_GAME", typeof(ML_TREASUREHUNT_MANAGER), "p_chestky ", "treasurehunt game end");

        // pirate cannon: each shot fires three balls at three ships (2, 2 and 1 hits); the sight shakes about them
        ev[37] = Event("MEGALINIA_EVENT_PIRATECANNON_GAME", typeof(ML_PIRATECANNON_MANAGER));
        ev[37].GetComponent<ML_PIRATECANNON_MANAGER>().shot_hit = Prefab("shot_hit", typeof(SpriteRenderer));
        for (int i = 1; i <= 3; i++) Part(ev[37], "ammo" + i, new Vector3(-6 + i, -4, 0), typeof(SpriteRenderer));
        Part(ev[37], "gunmieritko", new Vector3(0, 1, 0), typeof(SpriteRenderer), typeof(Zemetras3)).GetComponent<Zemetras3>().time = int.MaxValue;
        // Three aim points surround the sight: left and right at y = 1.4, the middle one higher at
        // 1.9.
        Part(ev[37], "gunstred1", new Vector3(-1.2f, 1.4f, 0));
        Part(ev[37], "gunstred2", new Vector3(0, 1.9f, 0));
        Part(ev[37], "gunstred3", new Vector3(1.2f, 1.4f, 0));
        Ladder(ev[37], 5);
        Cover(Btn(ev[37], "button_red", "piratecannon shot", -3), false);
        Cover(Btn(ev[37], "button_cards_end", "gunshot collect end", 3), true).name = "button_stop_dark";   // until the first hit

        // paradise coin: odd or even, the coin tossed on the table (side1 up), four wins
        ev[42] = Event("MEGALINIA_EVENT_PARADISE2COIN_GAME", typeof(ML_PARADISECOIN_MANAGER));
        GameObject coin = Part(ev[42], "coin", new Vector3(0, -29.5f, 0), typeof(Rigidbody), typeof(BoxCollider));
        coin.GetComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
        Part(coin, "side1", new Vector3(0, 0.05f, 0));
        Part(coin, "side2", new Vector3(0, -0.05f, 0));
        // This top is at -29.55 as well, under the coin built above, but this table is only 200
        // units wide.
        Part(ev[42], "table", new Vector3(0, -30.05f, 0), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(200, 1, 200);
        Part(ev[42], "dicewin_selected", Vector3.zero, typeof(SpriteRenderer), typeof(goTo2));
        Ladder(ev[42], 4);
        Cover(Btn(ev[42], "button_odd_numbers", "paradise coin game odd", -3), false);
        Cover(Btn(ev[42], "button_even_numbers", "paradise coin game even", 0), false);
        Cover(Btn(ev[42], "button_dice_end", "paradise coin game end", 3), true);   // no win to take yet

        // ponies: find the ponies under the five shells (four rounds, three lives), and the roll chests
        ev[45] = Event("MEGALINIA_EVENT_PONY1_GAME", typeof(ML_PONY1_MANAGER));
        Shells(ev[45], "pony1_shell_", 5);
        for (int i = 1; i <= 3; i++) Part(ev[45], "shell_ball" + i, new Vector3(0, 6, -1), typeof(SpriteRenderer));
        Btn(ev[45], "button_shuffle", "start pony1 game", 0);
        ev[46] = Roll("MEGALINIA_EVENT_PONIESROLL_GAME", typeof(ML_PONIESROLL_MANAGER), "ponies");
        Part(ev[46], "character1", new Vector3(-6, 0, 0), typeof(SpriteRenderer));
        Part(ev[46], "character2", new Vector3(-6, 0, 0), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;

        // the tap events of five fragments: tap while the time runs, the event then pays and fades away
        slots.TAP_MONEY_EVENT = TapEvent("TAP_MONEY_EVENT", typeof(ML_TAP_AWAKE), "tap money speedup");
        slots.TAP_EXP_EVENT = TapEvent("TAP_EXP_EVENT", typeof(ML_TAP_AWAKE_EXP), "tap exp speedup");
    }

    // The start's action for what comes in on the reels by chance (a slot world must be open):
    // "megaline N": the next spin lands the megaline MEGALINE_sprites[N] on a line of the reels, and
    // SLOTS.Tick.cs starts its event as after any spin that brings it (Host.Megaline).
    static bool ReelsChance(string action)
    {
        // Returning false means the action is not one of these.
        if (!action.StartsWith("megaline ")) return false;
        // The text after "megaline " is parsed as a number, "megaline 13" giving 13. int.Parse
        // throws on anything else.
        Megaline(int.Parse(action.Substring(9)));
        camera.GetComponent<ReelLuck>().m = -1;   // no spin tapped (start spin not on screen): the luck goes
        return true;
    }

    // The pictures under a chest game's chests, the win of each, and the pictures of the blow.
    static void Islands(GameObject ev, int n, int win)
    {
        // The manager has to be the object's first MonoBehaviour; Event passes it before the
        // fading script.
        MonoBehaviour manager = ev.GetComponents<MonoBehaviour>()[0];
        Type t = manager.GetType();
        t.GetField("island_sprites").SetValue(manager, Enumerable.Range(0, n).Select(i => Blank("island_" + i)).ToArray());
        // The reward of picture i is win * (i + 1), so a win of 0 leaves every reward at zero.
        t.GetField("island_rewards").SetValue(manager, Enumerable.Range(0, n).Select(i => win * (i + 1)).ToArray());
        t.GetField("island_scales").SetValue(manager, Enumerable.Repeat(1f, n).ToArray());
        t.GetField("vulcano").SetValue(manager, Blank("vulcano"));
        // skull is optional and is set only when the manager type declares it.
        if (t.GetField("skull") != null) t.GetField("skull").SetValue(manager, Blank("skull"));
    }

    static GameObject Chests(string name, Type manager, string action, string end)
    {
        GameObject ev = Event(name, manager);
        Islands(ev, 6, 250);   // 250 .. 1500
        // Twelve places three apart put chest1 at x = -16.5 through chest12 at 16.5.
        for (int i = 1; i <= 12; i++) Tap(ev, "chest" + i, action + i, i - 1, 12, typeof(levitovanie));
        // The lives sit at x = 7, 8 and 9.
        for (int i = 1; i <= 3; i++) Part(ev, "p_life" + i, new Vector3(6 + i, 4, 0), typeof(SpriteRenderer));
        Part(ev, "pirate_win_txt", new Vector3(0, 3, 0), typeof(TextMesh));
        PopText(ev);
        Cover(Btn(ev, "button_end", end, 0), true);   // until the first chest is opened
        return ev;
    }

    // Five chests on a rotor: one shows the treasure, then they spin and stop.
    static GameObject Roll(string name, Type manager, string action)
    {
        GameObject ev = Event(name, manager);
        foreach (string s in new[] { "chest_closed_prefab", "chest_opened_gold_prefab", "chest_opened_nothing_prefab" })
            manager.GetField(s).SetValue(ev.GetComponent(manager), Blank(s));
        GameObject rotor = Part(ev, "rotor", Vector3.zero, typeof(rotateThis));
        for (int i = 1; i <= 5; i++)
        {
            // The angles step by 72°. i = 5 gives 2π, which puts that chest straight up at (0, 4);
            // i = 1 sits near (3.80, 1.24).
            float a = i * Mathf.PI * 2 / 5;
            GameObject chest = Part(rotor, "rollchest" + i, new Vector3(4 * Mathf.Sin(a), 4 * Mathf.Cos(a), 0), typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
            // For example, "open underwater rollchest1".
            chest.GetComponent<Button>().akciaPoKliknuti = "open " + action + " rollchest" + i;
            Part(chest, "heart", Vector3.zero, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        }
        Btn(ev, "button_shuffle", "start " + action + " roll game", 0).AddComponent<_2dxFX_Shiny_Reflect>();
        Part(ev, "txt_choose_is_ready", new Vector3(0, 5, 0), typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
        Part(ev, "win_txt", new Vector3(0, -4, 0), typeof(TextMesh));
        return ev;
    }

    // Three shells to pick (button_pearl1..3), each with its pearl, its dark cover and its light.
    static void Pearls(GameObject ev, string action)
    {
        for (int i = 1; i <= 3; i++)
        {
            GameObject b = Btn(ev, "button_pearl" + i, action + i, 3 * i - 9);
            Part(b, "pearl", Vector3.zero, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
            Cover(b, false);
            Part(b, b.name + "_light", Vector3.zero, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    // The tapped picture (inside/bg), above the middle of the screen: it pulses and tilts at each tap.
    static void TapBg(GameObject inside, string action)
    {
        GameObject bg = Part(inside, "bg", new Vector3(0, 5, 0), typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(rotateThis));
        bg.GetComponent<BoxCollider>().size = new Vector3(4, 4, 1);
        bg.GetComponent<Button>().akciaPoKliknuti = action;
        FX_CONTINUITY fx = Fx(bg, 5, 5);
        fx.list_of_scales = new[] { Vector3.one, Vector3.one };
        fx.list_of_scales_SPEED = new[] { 2f, 2f };
        fx.cyclic = true;
    }

    static GameObject TapEvent(string name, Type manager, string action)
    {
        GameObject ev = Prefab(name, manager);
        Fx(ev, 30).enabled = false;   // the event's fading out when the time is up
        // inside gets no components of its own; TapBg adds inside/bg, the path the spartan shield
        // is found under.
        TapBg(Part(ev, "inside", Vector3.zero), action);
        Part(ev, "txt_time", new Vector3(0, 4, 0), typeof(TextMesh));
        Part(ev, "txt_info", new Vector3(0, -4, 0), typeof(TextMesh));
        return ev;
    }
}
