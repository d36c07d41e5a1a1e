using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The bonus games (issue 9, first part): each opened in a world by its megaline as SLOTS opens it
// (the start's "megaline m": the next spin brings it), played by its buttons, paying by its own rules.
public class JobsBonusGamesTests : Scene
{
    static int Money { get { return PlayerPrefs.GetInt("money"); } }
    static int Bet { get { return int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text); } }
    static int Ladder(int i) { return int.Parse(GameObject.Find("vyhry_txt" + i).GetComponent<TextMesh>().text); }

    static int before;   // the money once the spin that brought the megaline has paid

    // A world is open and a spin has brought the megaline m: its event is up.
    static T Open<T>(int m) where T : MonoBehaviour
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("megaline " + m);
        before = Money;
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    // A shell game's round: the player watches the relics go under their shells, follows the shuffle
    // (the test reads where they went) and taps those shells once the shuffle is over.
    static void Round(MonoBehaviour game, string start)
    {
        Host.Click(start);
        var relics = (List<GameObject>)game.GetType().GetField("win_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        while (!relics[0].GetComponent<BoxCollider>().enabled) PlayerLoop.Frame();
        Host.Settle();
        foreach (GameObject shell in relics.ToList()) Host.Click(shell.GetComponent<Button>().akciaPoKliknuti);
    }

    // The guess games: the cards (moves) are dealt face down; the test knows the deck.
    static void Guess(MonoBehaviour game, string red, string black, bool right = true)
    {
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
        Assert.Equal(before + Bet + 5 * (Bet / 4) + 1000 * (1 + 2 + 3 + 4 + 5), Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Comet_run_collected_in_time_pays_the_money_run_up_so_far()
    {
        Open<ML_COMETRUN_MANAGER>(3);
        PlayerLoop.Run(300);
        Host.Click("comet end collect");
        int shown = int.Parse(GameObject.Find("comet_text").GetComponent<TextMesh>().text.Replace("$", "").Replace(".", "").Trim());
        Assert.True(shown > 1000);
        Assert.Equal(before + shown, Money);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Comet_run_left_too_long_meets_an_anticomet_and_ends_unpaid()
    {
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
        for (int game = 0; game < 8 && !right; game++)
        {
            Open<ML_DRAGONS_MANAGER>(21);
            Host.Click("dragon coin game odd");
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
        UnityEngine.Random.InitState(3);
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("max bet");
        GameObject[] events = Host.camera.GetComponent<SLOTS>().MEGALINE_EVENTS;
        GameObject ev = null;
        for (int spin = 0; spin < 100 && ev == null; spin++)
        {
            Host.Click("start spin");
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
        PlayerPrefs.SetInt("RESORT_items_15_TYPE", 212);   // the save's building 15 is the action item BONUS GAME 1
        PlayerPrefs.Save();
        Host.Load();
        Host.Click("NEW_MENU_resort");
        Host.Click("building_15");
        Host.Click("resort use action");
        goTo2 shown = GameObject.Find("button_bonus_game2").GetComponent<goTo2>();
        Assert.Equal(1, shown.state);
        Assert.StartsWith("ACTION_LEVEL", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        PlayerLoop.Run(60 * 110);
        Assert.Equal(1, shown.state);
        PlayerLoop.Run(60 * 15);
        Assert.Equal(0, shown.state);
        Assert.StartsWith("ACTION_LEVEL", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        Assert.Equal(1, GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state);
        Assert.Empty(PlayerLoop.exceptions);
    }
}
