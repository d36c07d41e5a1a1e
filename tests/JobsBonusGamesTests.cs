using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The bonus games: each opened in a world by its megaline as SLOTS opens it (the start's "megaline m":
// the next spin brings it; the fifth fragment starts a tap event), played by its buttons, paying by its
// own rules.
public class JobsBonusGamesTests : Scene
{
    /// <summary>
    /// The money as the save holds it, read back after each click.
    /// </summary>
    static int Money { get { return PlayerPrefs.GetInt("money"); } }
    static int Bet { get { return int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text); } }
    static int Ladder(int i) { return int.Parse(GameObject.Find("vyhry_txt" + i).GetComponent<TextMesh>().text); }

    /// <summary>
    /// Shadowed by a local of the same name in the tests that open through Open(string).
    /// </summary>
    static int before;   // the money once the spin that brought the megaline has paid

    // A world is open and a spin has brought the megaline m: its event is up.
    static T Open<T>(int m) where T : MonoBehaviour
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("megaline " + m);
        // Read after the megaline click, so whatever that spin paid is left out of each expected
        // sum.
        before = Money;
        // If no such event is up, this can come back as a placeholder that equals null, not as a
        // null reference.
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    // A shell game's round: the player watches the relics go under their shells, follows the shuffle
    // (the test reads where they went) and taps those shells once the shuffle is over.
    static void Round(MonoBehaviour game, string start)
    {
        Host.Click(start);
        // win_items is private; the test reads it to know which shells hide the relics.
        var relics = (List<GameObject>)game.GetType().GetField("win_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        while (!relics[0].GetComponent<BoxCollider>().enabled) PlayerLoop.Frame();
        Host.Settle();
        // The loop runs over a copy, because a List changed during foreach throws, and a click may
        // change win_items.
        foreach (GameObject shell in relics.ToList()) Host.Click(shell.GetComponent<Button>().akciaPoKliknuti);
    }

    // The guess games: the cards (moves) are dealt face down; the test knows the deck.
    static void Guess(MonoBehaviour game, string red, string black, bool right = true)
    {
        // farby holds the dealt cards and state the turn; an even card means red. With right false
        // the other button is tapped: card 4 gives red, or black when wrong.
        var deck = (List<int>)game.GetType().GetField("farby").GetValue(game);
        int turn = (int)game.GetType().GetField("state").GetValue(game);
        Host.Click((deck[turn] % 2 == 0) == right ? red : black);
    }

    [Fact]
    public void Egypt_gods_four_rounds_of_relics_add_up_their_wins()
    {
        var game = Open<ML_EGYPTGODS_MANAGER>(25);
        Assert.Equal("WIN " + Bet / 2, GameObject.Find("win_txt").GetComponent<TextMesh>().text);
        for (int round = 1; round <= 4; round++) Round(game, "start egyptgods game");
        PlayerLoop.Run(240);
        // Bet / 2 is integer division. With a bet of 10 this is before + 5 + 100 + 10000.
        Assert.Equal(before + Bet / 2 + (1 + 2 + 3 + 4) * Bet + 4 * 2500, Money);
        Assert.True(UnityEngine.Object.FindObjectOfType<ML_EGYPTGODS_MANAGER>() == null);   // the event has closed
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Bar_girl_five_rounds_of_drinks_add_up_their_wins()
    {
        var game = Open<ML_BARGIRL_MANAGER>(41);
        for (int round = 1; round <= 5; round++) Round(game, "start bargirl game");
        PlayerLoop.Run(240);
        // With a bet of 10: before + 10 + 5 * 2 + 15000, since 10 / 4 is 2.
        Assert.Equal(before + Bet + 5 * (Bet / 4) + 1000 * (1 + 2 + 3 + 4 + 5), Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Comet_run_collected_in_time_pays_the_money_run_up_so_far()
    {
        Open<ML_COMETRUN_MANAGER>(3);
        PlayerLoop.Run(300);
        Host.Click("comet end collect");
        // "$" and "." are stripped before parsing, so "$1.250" reads as 1250.
        int shown = int.Parse(GameObject.Find("comet_text").GetComponent<TextMesh>().text.Replace("$", "").Replace(".", "").Trim());
        Assert.True(shown > 1000);
        Assert.Equal(before + shown, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Comet_run_left_too_long_meets_an_anticomet_and_ends_unpaid()
    {
        // Stderr is captured to check the log for a call that could not be made, and is restored
        // in finally even if a run throws.
        var err = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        int runs = 0;
        try
        {
            // an anticomet comes by chance: a run that outlasts them all is collected at its end, so play again (a few runs)
            do
            {
                Open<ML_COMETRUN_MANAGER>(3);
                PlayerLoop.Run(60 * 25);
            } while (Money != before && ++runs < 5);
        }
        finally { Console.SetError(err); }
        Assert.Equal(before, Money);
        Assert.True(UnityEngine.Object.FindObjectOfType<ML_COMETRUN_MANAGER>() == null);
        Assert.DoesNotContain("couldn't be called", log.ToString());   // its last step, delayed_end2, is there
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Cosmos_five_right_guesses_then_end_pay_the_top_win()
    {
        var game = Open<ML_COSMOS_MANAGER>(5);
        for (int i = 0; i < 5; i++) Guess(game, "cosmos game day", "cosmos game night");
        int top = Ladder(5);
        Host.Click("cosmos game end");
        Assert.Equal(before + top, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Pharaohs_two_right_guesses_then_end_pay_the_second_win()
    {
        var game = Open<ML_EGYPTPHARAONS_MANAGER>(33);
        Guess(game, "pharaohs game day", "pharaohs game night");
        Guess(game, "pharaohs game day", "pharaohs game night");
        int second = Ladder(2);
        Host.Click("pharaohs game end");
        Assert.Equal(before + second, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Fire_woman_wrong_guess_loses_all_and_end_pays_nothing()
    {
        var game = Open<ML_FIREWOMEN_MANAGER>(6);
        Guess(game, "firewoman fire", "firewoman ice");
        Guess(game, "firewoman fire", "firewoman ice", false);
        Host.Click("firewoman game end");   // off after a wrong guess: the game ends by itself
        PlayerLoop.Run(240);
        Assert.Equal(before, Money);
        Assert.True(UnityEngine.Object.FindObjectOfType<ML_FIREWOMEN_MANAGER>() == null);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Dragon_three_right_moves_then_collect_pay_the_third_win()
    {
        var game = Open<ML_DRAGON_MANAGER>(20);
        for (int i = 0; i < 3; i++) Guess(game, "dragon game attack", "dragon game defend");
        int third = Ladder(3);
        Host.Click("dragon game collect");
        Assert.Equal(before + third, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Dragons_coin_called_right_then_collected_pays_the_first_win()
    {
        // the coin flies by physics: a player who calls it wrong loses all, so plays again (a few games) until the first call is right
        bool right = false;
        // At most eight games; a wrong call must leave the money unchanged.
        for (int game = 0; game < 8 && !right; game++)
        {
            Open<ML_DRAGONS_MANAGER>(21);
            Host.Click("dragon coin game odd");
            // A state of 1 on dicewin_selected means the call was right.
            right = GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 1;
            if (!right) Assert.Equal(before, Money);
        }
        Assert.True(right);
        int first = Ladder(1);
        Host.Click("dragon coin game end");
        Assert.Equal(before + first, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Djin_chests_opened_with_lamps_pay_their_islands_on_end()
    {
        Open<ML_DJIN1_MANAGER>(11);
        // The lamps are set after the event has opened, so the chests can be opened.
        PlayerPrefs.SetInt("LAMPS", 10);
        for (int i = 1; i <= 3; i++) Host.Click("djin_chestky " + i);
        int found = int.Parse(GameObject.Find("pirate_win_txt").GetComponent<TextMesh>().text);
        Host.Click("djin game end");
        Assert.Equal(before + found, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Circus_gun_hits_collected_are_paid_once_and_the_game_closes()
    {
        var game = Open<ML_CIRCUSGUN_MANAGER>(16);
        Host.Click("circusgun shot");
        Host.Click("circusgun shot");
        int hits = game.state;
        // With no hits nothing is paid and the ladder is not read.
        int win = hits == 0 ? 0 : Ladder(hits);
        Host.Click("circusgun collect end");
        PlayerLoop.Run(60 * 20);   // past the game's own time
        Assert.Equal(before + win, Money);
        Assert.True(UnityEngine.Object.FindObjectOfType<ML_CIRCUSGUN_MANAGER>() == null);
        Assert.Empty(PlayerLoop.exceptions);
    }
    // A world's spins bring megalines by themselves: world 0 (underwater) at max bet, spins (a bounded
    // number, the chance seeded) until one brings a megaline of its theme, whose event SLOTS starts.
    [Fact]
    public void Spins_in_a_world_bring_a_megaline_of_its_theme_that_starts_its_event()
    {
        // A fixed seed keeps the spins, and so the megaline that comes, the same on each run.
        UnityEngine.Random.InitState(3);
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("max bet");
        GameObject[] events = Host.camera.GetComponent<SLOTS>().MEGALINE_EVENTS;
        GameObject ev = null;
        for (int spin = 0; spin < 100 && ev == null; spin++)
        {
            Host.Click("start spin");
            // Megalines 8 and 10 are the ones checked. An event that is not up comes back from
            // Find as a placeholder, which the overloaded != counts as null.
            ev = new[] { 8, 10 }.Select(m => GameObject.Find(events[m].name)).FirstOrDefault(e => e != null);
        }
        Assert.True(ev != null);
        Assert.InRange(SLOTS.id_type, 10030, 10032);   // the underwater megalines (SLOTS.Megalines.cs)
        Assert.Empty(PlayerLoop.exceptions);
    }

    // A bonus world that a megaline brings (9, underwater) ends back in the world that brought it, with
    // that world's own setup: by its button, or by its countdown (60 s) with no tap.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void A_bonus_world_ends_back_in_the_world_that_brought_it(bool tap)
    {
        Host.Load();
        Host.Click("open_world_0");
        // The world's setup is taken before the megaline replaces it, so the return can be checked
        // against it.
        string world0 = Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP;
        Host.Click("megaline 9");
        goTo2 shown = GameObject.Find("button_bonus_game2").GetComponent<goTo2>();
        Assert.Equal(1, shown.state);
        Assert.Equal(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[6], Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        if (tap) Host.Click("return from bonus game to normal game");
        else PlayerLoop.Run(60 * 62);
        Assert.Equal(0, shown.state);
        Assert.Equal(world0, Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        Assert.Equal(0, SLOTS.current_world);
        Assert.True(GameObject.Find("game_screen").GetComponent<BoxCollider>().enabled);   // still playing, not on the title
        Assert.Equal(0, GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // A bonus game of the resort ("RA bonusgame 1") plays its world for 120 s under button_bonus_game2,
    // whose countdown then leaves it (no world before it: offline, the no-internet window).
    [Fact]
    public void A_resort_bonus_game_ends_when_its_countdown_runs_out()
    {
        Host.Load();
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
        // Set, saved and then loaded again, so that the next load reads building 15 from the save.
        PlayerPrefs.SetInt("RESORT_items_15_TYPE", 212);   // the save's building 15 is the action item BONUS GAME 1
        PlayerPrefs.Save();
        Host.Load();
        Host.Click("NEW_MENU_resort");
        Host.Click("building_15");
        Host.Click("resort use action");
        goTo2 shown = GameObject.Find("button_bonus_game2").GetComponent<goTo2>();
        Assert.Equal(1, shown.state);
        Assert.StartsWith("ACTION_LEVEL", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        // 110 s in the game is still on; after 15 s more (125 s) its 120 s countdown is over.
        PlayerLoop.Run(60 * 110);
        Assert.Equal(1, shown.state);
        PlayerLoop.Run(60 * 15);
        Assert.Equal(0, shown.state);
        Assert.StartsWith("ACTION_LEVEL", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        Assert.Equal(1, GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state);
        Assert.Empty(PlayerLoop.exceptions);
    }

    static int Number(string name) { return int.Parse(GameObject.Find(name).GetComponent<TextMesh>().text); }

    static GameObject Open(string chance)
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click(chance);
        // "megaline " is nine characters, so "megaline 17" gives index 17.
        return GameObject.Find(Host.camera.GetComponent<SLOTS>().MEGALINE_EVENTS[int.Parse(chance.Substring(9))].name);
    }

    // From a save at this level holding four fragments of this kind: the world opened, spins (a bounded
    // number) until the fifth fragment starts the tap event.
    static GameObject Fragments(string key, int level, int world, string ev)
    {
        // The first load makes the save, the prefs are written over it, and the second load reads
        // them.
        Host.Load();
        PlayerPrefs.SetInt(key, 4);
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.Save();
        Host.Load();
        Host.Click("open_world_" + world);
        // At most 150 spins; a tap event that is not up is found as a placeholder equal to null.
        for (int spin = 0; spin < 150 && GameObject.Find(ev) == null; spin++) Host.Click("start spin");
        return GameObject.Find(ev);
    }

    // What the player sees on the screen and the manager keeps to itself (where the treasure went).
    static object Seen(MonoBehaviour game, string field)
    {
        return game.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
    }

    [Theory]
    [InlineData(15, "masky_chestky ", "masky game end")]
    [InlineData(23, "tiky_chestky ", "tiky game end")]
    [InlineData(24, "worldtree_chestky ", "worldtree game end")]
    [InlineData(38, "p_chestky ", "treasurehunt game end")]
    public void A_chest_game_ended_pays_the_islands_found(int m, string chest, string end)
    {
        GameObject ev = Open("megaline " + m);
        int before = Money;
        for (int i = 1; i <= 3; i++) Host.Click(chest + i);
        int win = Number("pirate_win_txt");
        Host.Click(end);
        Assert.True(win > 0);
        Assert.Equal(before + win, Money);
        Host.Settle(600);
        // A destroyed object compares equal to null, so ev turns null once the event is gone.
        Assert.True(ev == null);   // faded away
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_chest_game_lost_with_its_three_lives_pays_nothing()
    {
        GameObject ev = Open("megaline 38");
        int before = Money;
        // Chests are tapped until the event closes, at most twelve.
        for (int i = 1; i <= 12 && ev != null; i++) Host.Click("p_chestky " + i);
        Assert.True(ev == null);
        Assert.Equal(before, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_oracle_takes_a_ticket_a_card_and_pays_the_money_card()
    {
        // the card turned is the money card at least every other time: a few games until it is
        int before = 0;
        // The first game always runs; the following ones only while the card turned is not the
        // money card, ten games at most.
        for (int game = 0; game < 10 && (game == 0 || Number("pirate_win_txt") != 2500); game++)
        {
            Open("megaline 17");
            before = Money;
            Assert.Equal(1, PlayerPrefs.GetInt("LISTKY"));   // the ticket that the oracle gives
            Host.Click("oracle_chestky 2");
            Assert.Equal(0, PlayerPrefs.GetInt("LISTKY"));
        }
        Assert.Equal(2500, Number("pirate_win_txt"));
        Host.Click("oracle game end");
        Assert.Equal(before + 2500, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // After the fifth right move her moves are off and only the collect is left.
    [Theory]
    [InlineData(2)]
    [InlineData(5)]
    public void Superwoman_collects_the_win_of_her_right_moves(int moves)
    {
        ML_SUPERWOMAN_MANAGER game = Open("megaline 4").GetComponent<ML_SUPERWOMAN_MANAGER>();
        int before = Money;
        // A card of 0 in farby calls for attack, any other for defend.
        for (int i = 0; i < moves; i++) Host.Click(game.farby[i] == 0 ? "superwoman game attack" : "superwoman game defend");
        int win = Number("vyhry_txt" + moves);
        Host.Click("superwoman game collect");
        Assert.Equal(before + win, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_phoenix_pays_75_a_tap_times_its_chest()
    {
        Open("megaline 7");
        int before = Money;
        for (int i = 0; i < 3; i++) Host.Click("tap inferno speedup");
        Assert.Equal(3, PlayerPrefs.GetInt("tap_money"));
        PlayerLoop.Run(900);   // the time runs out, the chests pop up
        Host.Click("phoenix2");
        Host.Settle(300);
        int taps = PlayerPrefs.GetInt("tap_money");
        // The float products are cut to int: 3.75, 4.5 and 5.25 give 3, 4 and 5.
        Assert.Contains(taps, new[] { (int)(3 * 1.25f), (int)(3 * 1.5f), (int)(3 * 1.75f) });
        // With 4 taps this is before + 375.
        Assert.Equal(before + 75 * (1 + taps), Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Theory]
    [InlineData(8, "underwater")]
    [InlineData(46, "ponies")]
    public void The_roll_chest_with_the_treasure_pays_5000_and_the_bet(int m, string name)
    {
        // The event's first MonoBehaviour is taken as its manager.
        MonoBehaviour game = Open("megaline " + m).GetComponents<MonoBehaviour>()[0];
        int before = Money;
        // 5000 plus a bet of 10.
        Assert.Equal(5000 + 10, Number("win_txt"));
        Host.Click("start " + name + " roll game");
        PlayerLoop.Run(600);   // the rotor spins and stops
        // treasure_at_index is private; it names the chest that holds the treasure.
        Host.Click("open " + name + " rollchest" + Seen(game, "treasure_at_index"));
        Host.Settle(300);
        Assert.Equal(before + 5010, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_pearl_found_is_collected_by_the_first_win()
    {
        Open("megaline 10");
        int before = Money;
        int win = Number("vyhry_txt1");
        Host.Click("underwater pearl 3");
        PlayerLoop.Run(200);
        Host.Click("underwater pearl collect");
        Assert.Equal(before + win, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_mask_found_is_collected_by_the_first_win()
    {
        // a wrong mask ends the game: a few games until the first mask is found
        ML_MASQUARADE_MANAGER game = null;
        int before = 0;
        for (int round = 0; round < 10 && (game == null || GameObject.Find("vyhry_txt1") == null); round++)
        {
            game = Open("megaline 14").GetComponent<ML_MASQUARADE_MANAGER>();
            before = Money;
            Host.Click("masquarade 1");
            PlayerLoop.Run(300);   // the card is drawn and taken away
        }
        Assert.Equal(1, game.state);
        int win = Number("vyhry_txt1");
        Host.Click("masquarade collect");
        Assert.Equal(before + win, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The fifth round pays only for the right mask (the test deals the card that each round draws).
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void The_fifth_mask_pays_the_top_win_only_when_it_is_right(bool right)
    {
        ML_MASQUARADE_MANAGER game = Open("megaline 14").GetComponent<ML_MASQUARADE_MANAGER>();
        int before = Money, win = Number("vyhry_txt5");
        FieldInfo deck = typeof(ML_MASQUARADE_MANAGER).GetField("cards2", BindingFlags.NonPublic | BindingFlags.Instance);
        for (int round = 1; round <= 5; round++)
        {
            Sprite mask = GameObject.Find("button_pearl1").transform.Find("bg").GetComponent<SpriteRenderer>().sprite;
            List<Sprite> others = new List<Sprite>(game.cards);
            others.Remove(mask);
            deck.SetValue(game, round < 5 || right ? new List<Sprite> { mask } : others);
            Host.Click("masquarade 1");
            PlayerLoop.Run(300);
        }
        Assert.Equal(5, game.state);
        Assert.Equal(before + (right ? win : 0), Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_pirate_cannon_pays_the_win_of_its_hits()
    {
        ML_PIRATECANNON_MANAGER game = Open("megaline 37").GetComponent<ML_PIRATECANNON_MANAGER>();
        int before = Money;
        Host.Click("piratecannon shot");   // three balls
        Assert.InRange(game.state, 1, 3);
        int win = Number("vyhry_txt" + game.state);
        Host.Click("gunshot collect end");
        Assert.Equal(before + win, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_paradise_coin_guessed_pays_its_win_and_a_wheel()
    {
        // the coin flies by physics: a few games until the call is right
        int before = 0, wheels = 0;
        for (int game = 0; game < 10 && (game == 0 || GameObject.Find("dicewin_selected").GetComponent<goTo2>().state != 1); game++)
        {
            Open("megaline 42");
            before = Money;
            wheels = PlayerPrefs.GetInt("WHEEL_1_SPINS");
            Host.Click("paradise coin game odd");
            PlayerLoop.Run(400);   // the coin flies, lands and settles on a side
        }
        GameObject coin = GameObject.Find("coin");
        Assert.Equal(1, GameObject.Find("dicewin_selected").GetComponent<goTo2>().state);
        // Equal to two decimal places.
        Assert.Equal(-29.5f, coin.transform.localPosition.y, 2);
        Assert.True(coin.transform.Find("side1").position.y > coin.transform.Find("side2").position.y);   // side 1 (odd) up
        int win = Number("vyhry_txt1");
        Host.Click("paradise coin game end");
        Assert.Equal(before + win, Money);
        Assert.Equal(wheels + 1, PlayerPrefs.GetInt("WHEEL_1_SPINS"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_ponies_found_in_four_rounds_pay_their_win()
    {
        ML_PONY1_MANAGER game = Open("megaline 45").GetComponent<ML_PONY1_MANAGER>();
        int before = Money;
        for (int phase = 1; phase <= 4; phase++)
        {
            Host.Click("start pony1 game");
            PlayerLoop.Run(900);   // the shells are shuffled
            foreach (GameObject shell in (List<GameObject>)Seen(game, "win_items"))
                Host.Click("pony1_shell_" + shell.name.Substring(5));
        }
        Host.Settle(300);
        // With a bet of 10: 5010 + 4 * 2 + 10000, as 10 / 4 is 2.
        Assert.Equal(before + 5000 + 10 + 4 * (10 / 4) + 1000 * (1 + 2 + 3 + 4), Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_poseidon_wheel_pays_its_spin_and_the_back_button_ends_the_game()
    {
        GameObject ev = Open("megaline 2");
        int before = Money;
        Host.Click("poseidon koleso 3");
        Assert.Equal(2, SLOTS.LAST_KOLESO_NUMBER);
        WHEEL_OF_FORTUNE_MANAGER wheel = UnityEngine.Object.FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>();
        Host.Click("wheel of fortune spin");
        PlayerLoop.Run(600);
        Assert.Equal(5000, wheel.total_koleso_vyhra);
        Assert.Equal(before + 5000, Money);
        Host.Click("STEP BACK");
        Host.Settle(300);
        Assert.True(ev == null);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_money_tap_event_pays_100_a_tap()
    {
        Assert.True(Fragments("money fragment", 20, 4, "FX_X_TAP_MONEY_CLAIM") != null);   // world 4: extra_tap_money
        int before = Money;
        for (int i = 0; i < 2; i++) Host.Click("tap money speedup");   // its 10 s are partly gone by now
        Assert.Equal(2, PlayerPrefs.GetInt("tap_money"));
        PlayerLoop.Run(600);
        // One hundred for the claim and one hundred for each of the two taps: 300.
        Assert.Equal(before + 100 * (1 + 2), Money);
        Assert.True(GameObject.Find("FX_X_TAP_MONEY_CLAIM") == null);
        Assert.Equal(0, PlayerPrefs.GetInt("money fragment"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_experience_tap_event_gives_a_spin_a_tap()
    {
        Assert.True(Fragments("experience fragment", 80, 16, "FX_X_TAP_EXP_CLAIM") != null);   // world 16: extra_tap_experience
        int before = PlayerPrefs.GetInt("spin_counter");
        for (int i = 0; i < 3; i++) Host.Click("tap exp speedup");
        PlayerLoop.Run(900);
        // One spin for the claim and one for each of the three taps.
        Assert.Equal(before + 1 + 3, PlayerPrefs.GetInt("spin_counter"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The tap games of the megalines: each tap counts in the event, which pays when its time is up.
    [Theory]
    [InlineData(1, "tap spartan speedup", "tap_money", "3 TAP = 600x")]   // two a tap (ten off a tap on the shield), shown halved
    [InlineData(13, "tap queen speedup", "tap_money", "3 TAP = 225x")]
    [InlineData(47, "tap pony speedup", "tap_money", "3 TAP = 225x")]
    [InlineData(44, "tap disco speedup", "tap_exp", "3 TAP = 3x")]
    public void A_megaline_tap_game_counts_its_taps_and_pays_them(int m, string tap, string counter, string shown)
    {
        GameObject ev = Open("megaline " + m);
        int money = Money, spins = PlayerPrefs.GetInt("spin_counter");
        for (int i = 0; i < 3; i++) Host.Click(tap);
        Assert.Equal(shown, ev.transform.Find("txt_info").GetComponent<TextMesh>().text);
        int taps = PlayerPrefs.GetInt(counter);
        PlayerLoop.Run(1000);   // the time runs out, the event pays and fades away
        Assert.True(ev == null);
        if (counter == "tap_money") Assert.Equal(money + 100 * (1 + taps), Money);
        else Assert.Equal(spins + 1 + taps, PlayerPrefs.GetInt("spin_counter"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    // Zeus: "risk it" lets him decide on the lowest lightning (zeus_result, 2 s later): double the win
    // (at least ten bets) or take it all; "collect" pays what he left and closes the event. Each game
    // starts from no win: two games in one run pay each its own, and a collect before any risk pays nothing.
    [Fact]
    public void Zeus_doubles_the_win_on_risk_and_collect_pays_it()
    {
        Host.Load();
        Host.Click("open_world_0");
        // Ten times the current bet: the least a doubled win can be.
        int ten = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) * 10;
        for (int won = 0; won < 2; won++)
        {
            GameObject ev = null;
            int before = 0;
            // A game that leaves no win is opened again, up to ten games.
            for (int game = 0; game < 10 && (game == 0 || PlayerPrefs.GetInt("ZEUS_MONEY") == 0); game++)
            {
                Host.Click("megaline 0");
                ev = GameObject.Find(Host.camera.GetComponent<SLOTS>().MEGALINE_EVENTS[0].name);
                before = Money;
                Assert.Equal(0, PlayerPrefs.GetInt("ZEUS_MONEY"));
                // At most twenty risks, stopping once the event is gone or holds money.
                for (int tap = 0; tap < 20 && ev != null && PlayerPrefs.GetInt("ZEUS_MONEY") == 0; tap++)
                {
                    Host.Click("megalinia zeus risk it");
                    PlayerLoop.Run(200);
                }
            }
            Assert.Equal(ten, PlayerPrefs.GetInt("ZEUS_MONEY"));
            Assert.True(GameObject.Find("blesk0").GetComponent<levitovanie>().enabled);   // the lightning he lit
            Host.Click("megalinia zeus collect");
            PlayerLoop.Run(200);
            Assert.Equal(before + ten, Money);
            Assert.True(ev == null);
        }
        // A fresh game with no risk taken: collect must pay nothing.
        Host.Click("megaline 0");
        int left = Money;
        Host.Click("megalinia zeus collect");
        PlayerLoop.Run(200);
        Assert.Equal(left, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }
}
