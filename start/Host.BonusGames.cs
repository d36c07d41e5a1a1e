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
            if (m < 0 || SLOTS.sem_special == null || ReferenceEquals(SLOTS.sem_special, drawn)) return;
            bool one = m == 13 || m == 24;   // one wide symbol: its neighbour reel kept clear
            foreach (var row in SLOTS.sem_special) for (int c = 0; c < row.Count; c++) row[c] = 0;   // no other award, as a megaline's spin (SLOTS.Spinning.cs)
            for (int linia = 0; linia < (one ? 2 : SPIN_STRATEGY_REELS.current_reels_used); linia++)
            {
                SLOTS.sem_special[1][linia] = 41;
                SLOTS.sem_special[2][linia] = one && linia == 1 ? 41 : MEGALINE_IDS[m];
                SLOTS.sem_special[3][linia] = 41;
            }
            m = -1;
        }
    }

    // "megaline m": the next spin brings megaline m; the player then taps start spin.
    public static void Megaline(int m)
    {
        ReelLuck luck = camera.GetComponent<ReelLuck>();
        if (luck == null) luck = camera.AddComponent<ReelLuck>();
        luck.m = m;
        luck.drawn = SLOTS.sem_special;
        Click("start spin");
    }

    // The win ladder that the card-like games show (vyhry_txt1..5).
    static readonly string[] VYHRY = { "1000", "2500", "5000", "10000", "25000" };

    static partial void SceneBonusGames2(SLOTS slots, GameObject all);

    static partial void SceneBonusGames(SLOTS slots, GameObject all)
    {
        SceneBonusGames2(slots, all);
        if (slots.MEGALINE_sprites == null || slots.MEGALINE_sprites.Length == 0)
            slots.MEGALINE_sprites = Enumerable.Range(0, 50).Select(m => Blank("MEGALINE_" + m)).ToArray();
        // the collectables of the bonus worlds' megalines (pyramids, lamps, tickets...), SLOTS.Tick.cs up to [41]
        if (slots.MEGALINE_collectables == null || slots.MEGALINE_collectables.Length == 0)
            slots.MEGALINE_collectables = Enumerable.Range(0, 42).Select(m => Blank("MEGALINE_collectable_" + m)).ToArray();
        // and the pictures that show their count (SLOTS.Tick.cs: cisla_do_3[k % 4], _5[k % 6], _10[k % 11]) on their backgrounds
        if (slots.cisla_do_3 == null) slots.cisla_do_3 = Enumerable.Range(0, 4).Select(m => Blank("cislo_" + m)).ToArray();
        if (slots.cisla_do_5 == null) slots.cisla_do_5 = Enumerable.Range(0, 6).Select(m => Blank("cislo_" + m)).ToArray();
        if (slots.cisla_do_10 == null) slots.cisla_do_10 = Enumerable.Range(0, 11).Select(m => Blank("cislo_" + m)).ToArray();
        FX_MANAGER fxm = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        if (fxm.collectable_backgrounds == null) fxm.collectable_backgrounds = Enumerable.Range(0, 4).Select(m => Blank("collectable_bg_" + m)).ToArray();
        if (slots.MEGALINE_EVENTS == null || slots.MEGALINE_EVENTS.Length == 0)
            slots.MEGALINE_EVENTS = new GameObject[slots.MEGALINE_sprites.Length];
        GameObject[] ev = slots.MEGALINE_EVENTS;

        // comet run: the anticomets fly in from the right (FX_CONTINUITY from list_of_positions[0] to [1])
        ev[3] = Event("MEGALINIA_EVENT_COMETRUN_GAME", typeof(ML_COMETRUN_MANAGER));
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
        Part(ev[16], "gunmieritko", new Vector3(0, 1, 0), typeof(SpriteRenderer), typeof(Zemetras3)).GetComponent<Zemetras3>().time = int.MaxValue;
        Part(ev[16], "gunstred", new Vector3(0, 1, 0), typeof(SpriteRenderer));
        Ladder(ev[16], 5);
        Cover(Btn(ev[16], "button_red", "circusgun shot", -3), false);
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
        Part(ev[21], "table", new Vector3(0, -30.05f, 0), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(1000, 1, 1000);
        GameObject coin = Part(ev[21], "coin", new Vector3(0, -29.5f, 0), typeof(Rigidbody), typeof(BoxCollider));
        coin.GetComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
        coin.GetComponent<Rigidbody>().mass = 3;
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
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        return go;
    }

    // A button of the event; its slot is one of `count` places in a row above the middle of the screen
    // (a tap brings the button to the middle: there it is the only one).
    static GameObject Tap(GameObject parent, string name, string action, int slot, int count, params Type[] more)
    {
        GameObject go = Part(parent, name, Slot(slot, count), new[] { typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button) }.Concat(more).ToArray());
        go.GetComponent<Button>().akciaPoKliknuti = action;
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

    static Vector3 Slot(int slot, int count) { return new Vector3(3 * (slot - (count - 1) / 2f), 6, 0); }

    // An animation of its object: states of these lengths (in fixed updates), nothing else animated.
    static FX_CONTINUITY Fx(GameObject go, params int[] timers) { return Steps(go.AddComponent<FX_CONTINUITY>(), timers); }

    // An animation's states of these lengths, nothing else animated.
    static FX_CONTINUITY Steps(FX_CONTINUITY fx, int[] timers)
    {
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
        fx.deactivate_on_state = 2;
        fx.enabled = false;
        Part(t, "txt", Vector3.zero, typeof(TextMesh));
    }

    // The wins shown beside the game (vyhry_txt1..n), which the game pays by its state.
    static void Ladder(GameObject ev, int n)
    {
        for (int i = 1; i <= n; i++) Part(ev, "vyhry_txt" + i, new Vector3(-7, -4 + i, 0), typeof(TextMesh)).GetComponent<TextMesh>().text = VYHRY[i - 1];
    }

    // The guess-the-colour games: five covered cards, each uncovered by its animation, which ends by removing the cover.
    static GameObject Cards(string name, Type manager, string red, string black, string end)
    {
        GameObject ev = Event(name, manager);
        manager.GetField("cards").SetValue(ev.GetComponent(manager), Enumerable.Range(0, 4).Select(i => Blank("card_" + i)).ToArray());
        for (int i = 1; i <= 5; i++)
        {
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
            shell.GetComponent<scale_by_state>().list_of_scales = new[] { Vector3.one, Vector3.zero, Vector3.zero };
            goTo2 place = shell.GetComponent<goTo2>();
            place.state = i - 1;
            for (int p = 0; p < count; p++) place.list_of_pos[p] = Slot(p, count);
        }
        Part(ev, "win_txt", new Vector3(0, -4, 0), typeof(TextMesh)).GetComponent<TextMesh>().text = "WIN 0";
    }
}
