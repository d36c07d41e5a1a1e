using System.Linq;
using UnityEngine;
using Xunit;

// A new game, spinning and getting paid, bet and lines, through the start's taps.
public class JobsSpinsTests : Scene
{
    /// <summary>
    /// The total bet as the screen shows it, as text.
    /// </summary>
    static string TotalBet() { return GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text; }

    // A new player collects the daily bonus first; its quests window then closes.
    static void Enter(string world = "open_world_0")
    {
        Host.Load();
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
        Host.Click(world);
    }

    [Fact]
    public void Each_spin_pays_its_own_win_and_moves_the_counters_and_quests()
    {
        Enter();
        int earned = 0;
        for (int s = 1; s <= 3; s++)
        {
            // Money is read before each spin, so each spin's win is checked on its own against the
            // lowest stake of 10.
            int money = PlayerPrefs.GetInt("money");
            Host.Click("start spin");
            Assert.Equal(money - 10 + SLOTS.post_refresh_total_win_hodnota, PlayerPrefs.GetInt("money"));   // this spin's win only
            earned += SLOTS.post_refresh_total_win_hodnota;
        }
        Assert.Equal(3, PlayerPrefs.GetInt("spin_counter"));
        // At the first level each spin gives one percent. The level-up test shows the 100th spin
        // raising the level.
        Assert.Equal("3%", GameObject.Find("txt_experience").GetComponent<TextMesh>().text);
        // Quest counters are stored under the quest's shown text, spaces and line breaks included,
        // so these keys must match it exactly.
        Assert.Equal(3, PlayerPrefs.GetInt("SPIN 250x \nWITH ANY BET"));
        Assert.Equal(earned, PlayerPrefs.GetInt("Earn 40.000$   \n"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    // 2X WINS (from the collectables' award, the chests and the shop) doubles each item of a win once:
    // the same spin pays twice as much, each item's double rounded by the 1.25 win multiplier (one more at most).
    [Fact]
    public void Two_x_wins_pay_a_spin_twice_its_win()
    {
        int[] paid = new int[2];
        for (int doubled = 0; doubled < 2; doubled++)
        {
            // Each run starts from the same new save, with ten doubled wins in the second run and
            // none in the first.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("2X WINS COUNTER", 10 * doubled);
            UnityEngine.Random.InitState(2);   // a spin that wins on three lines
            Enter();
            int money = PlayerPrefs.GetInt("money");
            Host.Click("start spin");
            // Adding back the stake of 10 leaves only the win.
            paid[doubled] = PlayerPrefs.GetInt("money") - money + 10;
        }
        // Counted from the second run's spin, which has the same seed and the same lines as the
        // first.
        int items = SLOTS.next_winnings_items_list.Sum(line => line.Count);
        Assert.True(paid[0] > 0);
        // Example: a win of 30 made of 9 items pays between 60 and 69 when doubled.
        Assert.InRange(paid[1], 2 * paid[0], 2 * paid[0] + items);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // A spin without wins leaves its reward countdown running; the next spin must not pay from it mid-roll.
    [Fact]
    public void A_new_spin_cancels_the_reward_countdown_of_the_last_one()
    {
        Enter();
        // Spins until one pays nothing, at most 20 times. The s == 0 term makes the first spin
        // always run.
        for (int s = 0; s < 20 && (s == 0 || SLOTS.next_winnings.Count > 0); s++) Host.Click("start spin");
        Assert.Empty(SLOTS.next_winnings);
        Assert.NotEqual(0, ALL.SLOTS_LINK.DE_claim_reward_counter);
        int money = PlayerPrefs.GetInt("money");
        // Starts the spin directly, so nothing waits for it to settle before the checks.
        Button.total_start_spin();
        PlayerLoop.Run(60);     // the reels still roll
        Assert.True(SLOTS.spinning_in_progress);
        // Nothing has been paid from the old countdown while the reels roll.
        Assert.Equal(0, SLOTS.win_index);
        Assert.Equal(money - 10, PlayerPrefs.GetInt("money"));
        // Lets the spin finish so the test ends in a settled game.
        Host.Settle();
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The six modes of the modes screen: a mode button carries its world's setup (mapka_bg=...).
    [Theory]
    [InlineData("valce=3", 3, false)]
    [InlineData("valce=4", 4, false)]
    [InlineData("aktivne_bonusy=,mixage_mod_hry", 5, false)]
    [InlineData("aktivne_bonusy=,collector_mod_hry", 5, true)]
    [InlineData("valce=6;aktivne_bonusy=,collector_mod_hry;vypnute_bonusy=,classic_mod_hry", 6, true)]
    [InlineData("valce=7;aktivne_bonusy=,collector_mod_hry;vypnute_bonusy=,classic_mod_hry", 7, true)]
    public void A_mode_world_spins_its_reels_with_its_strategy_and_pays(string mode, int reels, bool collector)
    {
        Enter("mapka_bg=2;sada_symbolov=2;" + mode);
        Assert.Equal(reels, SPIN_STRATEGY_REELS.current_reels_used);
        Assert.Equal(collector, SPIN_STRATEGY_REELS.collector_mod_hry);
        for (int s = 0; s < 4; s++)
        {
            int money = PlayerPrefs.GetInt("money");
            Host.Click("start spin");
            Assert.Equal(money - 10 + SLOTS.post_refresh_total_win_hodnota, PlayerPrefs.GetInt("money"));
            // Every winning item is a column index, so it must lie between 0 and reels - 1.
            Assert.All(SLOTS.next_winnings_items_list.SelectMany(w => w), column => Assert.InRange(column, 0, reels - 1));
        }
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Auto_spin_spins_on_its_own_until_start_spin_stops_it()
    {
        Enter();
        Host.Click("auto spin 10");   // not on screen until a long press on start spin shows the choices
        Assert.Equal(0, PlayerPrefs.GetInt("spin_counter"));
        Host.Click("hold start spin");   // a spin, then the choices
        Host.Click("auto spin 10");
        // Eleven spins: the held tap's spin plus ten automatic ones. The auto-spin count is back
        // at 0.
        Assert.Equal(11, PlayerPrefs.GetInt("spin_counter"));
        Assert.Equal(0, SLOTS.auto_spin_TODO);
        Host.Click("max bet");      // no bet help pops up at 20 spins then
        Host.Click("max bet");
        Host.Click("max bet");      // back to the lowest
        Host.Click("hold start spin");
        Host.Click("auto spin 500");     // the start's taps wait two minutes at most
        int spins = PlayerPrefs.GetInt("spin_counter");
        Assert.True(spins > 20 && SLOTS.auto_spin_TODO > 0);
        // Twelve spins came before this auto-spin run: the eleven above and the held tap's spin.
        // Example: at 80 spins, 500 - 68 = 432 are still to go.
        Assert.Equal(500 - (spins - 12), SLOTS.auto_spin_TODO);
        Host.Click("start spin");
        Assert.Equal(0, SLOTS.auto_spin_TODO);
        Host.Settle();
        // A spin already rolling when stop is tapped may still finish, so at most one more is
        // counted.
        Assert.InRange(PlayerPrefs.GetInt("spin_counter"), spins, spins + 1);
        Assert.Same(ALL.SLOTS_LINK.start_spin_btn, GameObject.Find("button_start_spin").transform.Find("B3").GetComponent<SpriteRenderer>().sprite);
    }

    // Frames that a spin's reels roll, started in a settled game (bounded: reels that never stop fail).
    static int SpinFrames()
    {
        Host.Settle();
        Button.total_start_spin();
        Assert.Contains(true, SLOTS.line_moving);
        int frames = 0;
        // The 3000-frame cap ends the loop even if the reels never stop, and the next assert then
        // fails.
        while (frames < 3000 && SLOTS.line_moving.Contains(true)) { PlayerLoop.Frame(); frames++; }
        Assert.DoesNotContain(true, SLOTS.line_moving);
        Host.Settle();
        return frames;
    }

    [Fact]
    public void Fast_mode_switches_on_and_off_and_its_spins_are_faster_and_count_for_the_fast_spin_quest()
    {
        Enter();
        // Measured before fast mode is switched on, as the baseline.
        int slow = SpinFrames();
        Host.Click("fast mode");
        Assert.Equal(1, PlayerPrefs.GetInt("fast_mode"));
        Assert.True(SLOTS.fast_mode);
        Host.Click("start spin");
        Assert.Equal(1, PlayerPrefs.GetInt("SPIN FAST 150x  \n "));
        int fast = SpinFrames();
        Assert.True(fast < slow, fast + " frames in fast mode, " + slow + " without");
        Host.Click("fast mode");
        Host.Click("start spin");
        Assert.False(SLOTS.fast_mode);
        Assert.Equal(2, PlayerPrefs.GetInt("SPIN FAST 150x  \n "));
    }

    [Fact]
    public void A_spin_without_the_money_for_its_bet_opens_the_shop_and_takes_nothing()
    {
        Host.Load();
        // Ends and reloads so the game starts from a save with 5, which is below the lowest total
        // bet of 10.
        PlayerPrefs.SetInt("money", 5);
        PlayerLoop.End();
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("start spin");
        Assert.Equal(5, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("spin_counter"));
        // The shop opens instead of a spin: no money is taken and no spin is counted.
        Assert.Equal(1, GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state);
    }

    [Fact]
    public void Bet_and_max_bet_step_between_the_games_minimum_and_maximum()
    {
        Enter();     // 5000: bets 1 .. 7
        var shown = new[] { "bet", "bet", "bet", "bet", "bet", "bet", "bet" }.Select(a => { Host.Click(a); return PlayerPrefs.GetInt("bet") + "=" + TotalBet(); }).ToList();
        // Each pair is the bet number and the total bet. After bet 7 the bet wraps back to 1.
        Assert.Equal(new[] { "2=20", "3=50", "4=100", "5=200", "6=300", "7=400", "1=10" }, shown);
        shown = new[] { "max bet", "max bet", "max bet" }.Select(a => { Host.Click(a); return PlayerPrefs.GetInt("bet") + "=" + TotalBet(); }).ToList();
        // Max bet goes from 1 to 4, then to 7, then wraps to 1.
        Assert.Equal(new[] { "4=100", "7=400", "1=10" }, shown);
    }

    [Fact]
    public void Lines_go_round_1_to_20_and_leave_the_total_bet()
    {
        Enter();
        Host.Click("lines");
        Assert.Equal(1, PlayerPrefs.GetInt("lines"));
        Host.Click("lines");
        Assert.Equal(2, PlayerPrefs.GetInt("lines"));
        Host.Click("max lines");
        Assert.Equal(20, PlayerPrefs.GetInt("lines"));
        // The number of lines leaves the total bet at 10.
        Assert.Equal("10", TotalBet());
    }

    // With max bet on, the bet follows the money after each spin; the next spin stakes the bet it shows.
    [Fact]
    public void A_max_bet_that_follows_the_money_stakes_what_it_shows()
    {
        Host.Load();
        PlayerPrefs.SetInt("money", 5700);
        PlayerLoop.End();
        Enter();      // 6700: maximum bet 9 (750)
        Host.Click("max bet");
        Host.Click("max bet");
        Assert.Equal("750", TotalBet());
        // Spins at bet 9 until the money crosses a step and the maximum moves, at most ten times.
        for (int s = 0; s < 10 && PlayerPrefs.GetInt("bet") == 9; s++) Host.Click("start spin");
        int bet = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet"));
        Assert.NotEqual(750, bet);        // the money passed a step: the maximum bet moved
        int money = PlayerPrefs.GetInt("money");
        Host.Click("start spin");
        // The spin stakes the newly shown bet, not the 750 from before.
        Assert.Equal(bet, SLOTS.last_bet);
        Assert.Equal("" + bet, TotalBet());    // the spin was played and shown at that stake
        Assert.Equal(money - bet + SLOTS.post_refresh_total_win_hodnota, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void A_level_up_raises_the_level_and_pays_its_reward()
    {
        Host.Load();
        // Set to 99 so the next spin is the 100th, which raises the level.
        PlayerPrefs.SetInt("spin_counter", 99);
        PlayerLoop.End();
        Enter();
        Host.Click("start spin");
        Assert.Equal(1, GameObject.Find("level_up").GetComponent<goTo2>().state);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("levelup");
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        // The level-up reward is 2500. The label shows one above the stored level.
        Assert.Equal(money + 2500, PlayerPrefs.GetInt("money"));
        Assert.Equal("2", GameObject.Find("txt_level").GetComponent<TextMesh>().text);
        Assert.Equal(0, GameObject.Find("level_up").GetComponent<goTo2>().state);
    }

    [Fact]
    public void Extra_spin_symbols_give_free_spins_that_take_no_bet()
    {
        Enter("mapka_bg=0;sada_symbolov=0;aktivne_bonusy=,collectable_free_spin;vypnute_bonusy=,");
        // Up to 60 spins for the extra-spin symbol to land.
        for (int s = 0; s < 60 && PlayerPrefs.GetInt("FREE SPINS COUNTER") == 0; s++) Host.Click("start spin");
        int free = PlayerPrefs.GetInt("FREE SPINS COUNTER");
        Assert.True(free > 0);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("start spin");
        Assert.Equal(money + SLOTS.post_refresh_total_win_hodnota, PlayerPrefs.GetInt("money"));
        // A free spin stakes nothing, so money rises by the win alone.
        Assert.Equal(0, SLOTS.last_bet);
        Assert.Equal(free - 1, PlayerPrefs.GetInt("FREE SPINS COUNTER"));
    }

    // SLOTS.Tick.cs awards a giga win (ten times the bet or more, or a full collection) through this window.
    [Fact]
    public void A_giga_win_counts_up_and_pays_when_collected()
    {
        Enter();
        // Sets the FX manager's fields as a giga win would. One frame then opens the window.
        ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = 5000;
        ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
        PlayerLoop.Frame();
        GameObject window = GameObject.FindGameObjectWithTag("giga win");
        Assert.True(window != null);
        Assert.Equal(5000, SLOTS.post_refresh_total_win_hodnota);
        // Speeding up finishes the count, so the text shows the full sum with a thousands
        // separator.
        Host.Click("giga win speedup");
        Assert.Equal("$ 5.000", window.transform.Find("txt").GetComponent<TextMesh>().text);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("giga win collect");
        Assert.Equal(money + 5000, PlayerPrefs.GetInt("money"));
        Assert.True(GameObject.FindGameObjectWithTag("giga win") == null);
    }

    // A jackpot symbol that lands on the reels pays the jackpot shown, when collected.
    [Fact]
    public void A_jackpot_symbol_pays_the_jackpot_shown_when_collected()
    {
        Enter("mapka_bg=0;sada_symbolov=0;aktivne_bonusy=,jackpot_mini;vypnute_bonusy=,");
        // Settles first so the spin starts from a quiet game.
        Host.Settle();
        Button.total_start_spin();
        SLOTS.sem_special[2][2] = 1000;     // the reels bring the mini jackpot into the middle
        Host.Settle();
        GameObject window = GameObject.FindGameObjectWithTag("giga win");
        Assert.True(window != null);
        int jackpot = ALL.FX_MANAGER_LINK.fx_giga_win_collect_money;
        Assert.True(jackpot > 0);
        // The counting text is aimed at the same jackpot that collecting pays.
        Assert.Equal(jackpot, window.transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("jackpot win collect");
        Assert.Equal(money + jackpot, PlayerPrefs.GetInt("money"));
        Assert.True(GameObject.FindGameObjectWithTag("giga win") == null);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // Drawing a new spin's specials forgets the last spin's gigantic spin and 777 symbols (each its own, not the chest's).
    [Fact]
    public void Drawing_a_new_spins_specials_forgets_the_last_gigantic_spin_and_777_symbols()
    {
        Enter();
        GameObject item = GameObject.FindGameObjectsWithTag("item")[0];
        SLOTS.gigantic_spin_this_spin = item;
        SLOTS.gigantic_777_this_spin = item;
        SLOTS.best_result_so_far = 1;     // a winning spin: no special symbol is added
        SLOTS.pridaj_gigantic_spin_do_vyhier();
        SLOTS.pridaj_777_do_vyhier();
        Assert.True(SLOTS.gigantic_spin_this_spin == null);
        Assert.True(SLOTS.gigantic_777_this_spin == null);
    }
}
