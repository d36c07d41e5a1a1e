using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Quests, the resort, chests, daily and timed bonuses, boosts and offers, and moving the clock,
// each through the game as the start runs it.
public class JobsQuestsResortTests : Scene
{
    // A new player collects the first daily bonus (the window is up at the start) and closes the
    // quest screen that it opens, so that the game is calm again.
    static void NewPlayer()
    {
        Host.Load();
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
    }

    // Offers that play a video ad: tapped again until a video really played (the code says "TRY AGAIN.." else).
    static void UntilAd(string action, Func<bool> done)
    {
        for (int i = 0; i < 30 && !done(); i++) Host.Click(action);
        Assert.True(done(), action);
    }

    // A timer's countdown has these seconds left (the clock runs on meanwhile).
    static void Left(int seconds, string timer)
    {
        Assert.InRange((ALL.load_date("DateTime_CHECKER_" + timer) - ALL.DATETIME_NOW).TotalSeconds, seconds - 5, seconds);
    }

    [Fact]
    public void A_finished_quest_pays_its_reward_and_the_quest_screen_shows_three_quests()
    {
        NewPlayer();
        PlayerPrefs.SetInt("SPIN 250x \nWITH ANY BET", 249);   // one spin left of "SPIN 250x WITH ANY BET" (10000 $)
        Host.Click("open_world_0");
        int money = PlayerPrefs.GetInt("money");
        Host.Click("start spin");
        Assert.Equal("", PlayerPrefs.GetString("player_quest1"));
        Assert.Equal(money - 10 + SLOTS.post_refresh_total_win_hodnota + 10000, PlayerPrefs.GetInt("money"));

        Host.Click("open quests");   // a new quest comes in the empty place (the first one is scripted)
        Assert.Equal(new[] { "40", "35", "31" }, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString("player_quest" + i)));
        Assert.Equal(new[] { "Earn 40.000$", "SPIN FAST 150x", "Bet 100.000$" },
            new[] { 1, 2, 3 }.Select(i => GameObject.Find("openup_quest" + i).transform.Find("txt_nadpis").GetComponent<TextMesh>().text.Trim()));

        Host.Click("abadon quest0");   // the first one shown, "Earn 40.000$", is replaced (by the second scripted quest)
        Assert.Equal(35, PlayerPrefs.GetInt("last abadonned quest id"));
        Assert.Equal(new[] { "40", "39", "31" }, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString("player_quest" + i)));
        Assert.Equal("Bet 50.000$", GameObject.Find("openup_quest1").transform.Find("txt_nadpis").GetComponent<TextMesh>().text.Trim());

        // later quests are drawn by their weights: no one quest comes in most of the draws
        var draws = Enumerable.Range(0, 1000).Select(_ => ALL.QUESTS_MANAGER_LINK.random_quest_number());
        Assert.InRange(draws.GroupBy(q => q).Max(g => g.Count()), 1, 499);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Selling_a_resort_item_pays_half_its_price_and_buying_its_plan_back_costs_the_price()
    {
        NewPlayer();
        Host.Click("NEW_MENU_resort");
        Assert.Equal(28, GameObject.FindGameObjectsWithTag("building").Length);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("resort_item");   // building_0: PLECIE, a small item (1000 $), bought
        Host.Click("resort sell button");
        Host.Click("resort sell button CONFIRM");
        Assert.Equal(money + 500, PlayerPrefs.GetInt("money"));
        Assert.Equal("owned", PlayerPrefs.GetString("RESORT_items_0_STATUS"));

        Host.Click("resort_item");   // now a plan: its sell button is off, the window closed
        Host.Click("resort sell button");
        Host.Click("resort sell button CONFIRM");
        Host.Click("resort buy button");
        Host.Click("resort buy button CONFIRM");
        Assert.Equal(money - 500, PlayerPrefs.GetInt("money"));
        Assert.Equal("bought", PlayerPrefs.GetString("RESORT_items_0_STATUS"));
        Assert.Equal(20, PlayerPrefs.GetInt("spin_counter"));   // the first purchase of an item gives experience

        Host.Click("resort zoom in");
        Assert.Equal(105, UnityEngine.Object.FindObjectOfType<resort_zooming>().zoom_goto_vyska);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_resort_action_item_pays_when_its_timer_allows()
    {
        NewPlayer();
        Host.Click("NEW_MENU_resort");
        Host.Click("building_15");   // the new player's RESORT TAX (purple timer), ready
        Assert.Equal(1, GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state);
        int money = PlayerPrefs.GetInt("money");
        Host.Click("resort use action");
        Assert.Equal(money + 2000, PlayerPrefs.GetInt("money"));   // 1000 + (level + 1) * 1000
        Left(5 * 3600, "CD_PURPLE");

        Host.Click("NEW_MENU_resort");
        Host.Click("building_15");   // not ready: its countdown shows, no offer
        Assert.Equal(0, GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state);
        Host.Click("resort use action");
        Assert.Equal(money + 2000, PlayerPrefs.GetInt("money"));
        Assert.Matches(@"^(5:00:00|4:59:\d\d)$", GameObject.Find("building_15").transform.Find("txt").GetComponent<TextMesh>().text);
        Host.Click("building_15");
        for (int h = 0; h < 5; h++) Host.Click("posun cas 1 hod");
        Host.Click("building_15");
        Assert.Equal(1, GameObject.Find("RESORT_ACTION_START").GetComponent<goTo2>().state);
    }

    [Fact]
    public void An_owned_chest_opens_into_four_rewards_that_its_collect_pays()
    {
        NewPlayer();
        Host.Click("OPEN PLAYER CHEST 1");   // none owned: nothing opens
        Assert.True(GameObject.Find("CHEST_REWARDING_ANIMATION") == null);
        PlayerLoop.End();
        Host.Load();   // the game's second start offers a legendary chest, a few seconds in
        PlayerLoop.Run(60 * 5);
        Host.Click("SECOND DAY RETURN");
        Assert.Equal(1, PlayerPrefs.GetInt("OWNED_CHEST_3"));
        Host.Click("OPEN PLAYER CHEST 3");
        Assert.Equal(0, PlayerPrefs.GetInt("OWNED_CHEST_3"));
        Assert.Equal(2, GameObject.Find("CHEST_REWARDING_ANIMATION").GetComponent<Type_of_rewarding_chest>().type);

        Host.Click("collect summary chest2");   // not before the chest is open
        Assert.Equal("", PlayerPrefs.GetString("chest_reward_in_slot_1"));
        Host.Click("collect summary chest");
        Host.Click("reward item 1");
        string[] slots = new[] { 1, 2, 3, 4 }.Select(i => PlayerPrefs.GetString("chest_reward_in_slot_" + i)).ToArray();
        Assert.All(slots, s => Assert.NotEqual("", s));
        int money = PlayerPrefs.GetInt("money");
        int wheels = Enumerable.Range(1, 5).Sum(w => PlayerPrefs.GetInt("WHEEL_" + w + "_SPINS"));
        Host.Click("collect summary chest2");
        Assert.Equal(money + slots.Where(s => s.StartsWith("money|")).Sum(s => int.Parse(s.Split('|')[1])), PlayerPrefs.GetInt("money"));
        Assert.Equal(wheels + slots.Count(s => s == "WHEEL|1"), Enumerable.Range(1, 5).Sum(w => PlayerPrefs.GetInt("WHEEL_" + w + "_SPINS")));
        Assert.True(GameObject.Find("CHEST_REWARDING_ANIMATION") == null);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_daily_bonus_comes_once_a_day_and_a_watched_ad_doubles_it()
    {
        Host.Load();
        Assert.Equal(1, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
        int money = PlayerPrefs.GetInt("money");
        UntilAd("DAILY DOUBLE AWARD", () => PlayerPrefs.GetInt("daily bonus 1") == 1);
        Assert.Equal(money + 2 * 1000, PlayerPrefs.GetInt("money"));
        Host.Click("close bonus");

        Host.Click("posun cas 1 hod");
        Host.Click("daily bonus");   // not before its day
        Assert.Equal(0, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
        Host.Click("posun cas 1 den");
        Host.Click("daily bonus");
        Assert.Equal(1, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
        Assert.Equal("daily bonus 2", GameObject.Find("daily_bonus_window").transform.Find("bg").GetComponent<Button>().akciaPoKliknuti);
        Host.Click("daily bonus 2");
        Assert.Equal(money + 2000 + 2000, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void The_hourly_bonus_and_the_12h_levelup_wait_for_their_time()
    {
        NewPlayer();
        Host.Click("12h levelup");
        Assert.Equal(100, PlayerPrefs.GetInt("spin_counter"));   // the spins of the next level
        Left(12 * 3600, "level_up");
        Host.Click("hourly bonus");
        Left(3600, "hourly_bonus");
        Host.Click("posun cas 1 min");
        Host.Click("hourly bonus");
        Left(3540, "hourly_bonus");   // not again before its hour
        Host.Click("posun cas 1 hod");
        Host.Click("hourly bonus");
        Left(3600, "hourly_bonus");
        Left(11 * 3600 - 60, "level_up");
    }

    [Fact]
    public void A_boost_pays_once_its_ad_played_and_an_offer_put_off_comes_back_twice_as_late()
    {
        NewPlayer();
        Host.Click("open boost");
        Assert.Equal(1, GameObject.Find("boost_screen").GetComponent<goTo2>().state);
        Left(24 * 3600, "boost_screen_reseter");
        UntilAd("boost 1", () => PlayerPrefs.GetInt("boost 1") == 1);
        Assert.Equal(1, PlayerPrefs.GetInt("current boost"));
        Assert.Equal(1, Enumerable.Range(1, 5).Sum(w => PlayerPrefs.GetInt("WHEEL_" + w + "_SPINS")));
        Host.Click("close boost");

        PlayerPrefs.SetInt("spin_counter", 75);   // the top right button comes for 20 s after 75 spins
        for (int s = 0; s < 180 && !GameObject.Find("button_forced_bonus_adv").GetComponent<BoxCollider>().enabled; s++) Frames(60);
        Host.Click("forced bonus adv");   // the first offer of the top right button
        Host.Click("ACTION XP BOOST NOT NOW");
        Left(2 * 3600, "ACTION_XP_BOOST");
        Assert.Equal(0, GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state);
    }

    // The taps that the game refuses by its screen: a button whose window is closed or whose collider
    // the code switched off (an offer not up, a day's bonus out of turn, a level up not due, a bonus
    // game's button with no bonus game, an abandon within the hour of the last).
    [Fact]
    public void Buttons_of_closed_windows_and_switched_off_buttons_give_nothing()
    {
        Host.Load();
        // On the title screen: the main screen's buttons (game_screen off), the top right offer before
        // its 75 spins, a timewarp outside a timewarp world.
        PlayerPrefs.SetInt("TIMEWARP", 1);
        var title = PlayerPrefs.Snapshot();
        foreach (string tap in new[] { "start spin", "forced bonus adv", "timewarp_get_bet_back" }) Host.Click(tap);
        Assert.Empty(Host.Changes(title, PlayerPrefs.Snapshot()));
        Host.Click("daily bonus 3");   // the window offers day 1
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
        var before = PlayerPrefs.Snapshot();
        foreach (string tap in new[] { "daily bonus 2", "ACTION XP BOOST YES", "levelup", "comet end collect", "SECOND DAY RETURN" }) Host.Click(tap);
        Assert.Empty(Host.Changes(before, PlayerPrefs.Snapshot()).Where(k => !k.StartsWith("secs_spend_in_game")));
        Assert.Equal(new[] { 1, 0, 0 }, new[] { 1, 2, 3 }.Select(d => PlayerPrefs.GetInt("daily bonus " + d)));
        // Controls whose window is closed on the title screen: the wheels menu, the options, the exit
        // question, a sale's YES with no sale up, the shop, the reconnect with its window never shown.
        before = PlayerPrefs.Snapshot();
        foreach (string tap in new[] { "OPEN_WHEEL_5", "options facebook", "options credits open", "options rate game", "options service code open", "exit confirm yes",
            "SALE 1000 YES", "purchace 2", "action no internet refresh" }) Host.Click(tap);
        Assert.Empty(Host.Changes(before, PlayerPrefs.Snapshot()).Where(k => !k.StartsWith("secs_spend_in_game")));

        // The resort's buy, sell and confirm with nothing selected, and on the boost screen a boost not
        // yet due (its blocker bdb takes the tap).
        Host.Click("open boost");
        before = PlayerPrefs.Snapshot();
        foreach (string tap in new[] { "resort sell button", "resort buy button", "resort buy button CONFIRM", "resort sell button CONFIRM", "boost 7" }) Host.Click(tap);
        Assert.Empty(Host.Changes(before, PlayerPrefs.Snapshot()).Where(k => !k.StartsWith("secs_spend_in_game")));
        Host.Click("close boost");

        Host.Click("open quests");
        Host.Click("abadon quest0");
        int abandoned = PlayerPrefs.GetInt("last abadonned quest id");
        string quests = PlayerPrefs.GetString("player_quest1");
        Host.Click("abadon quest0");   // the abandon timer runs: its button is off
        Assert.Equal(abandoned, PlayerPrefs.GetInt("last abadonned quest id"));
        Assert.Equal(quests, PlayerPrefs.GetString("player_quest1"));
        Host.Click("posun cas 1 hod");
        Host.Click("open quests");
        Host.Click("abadon quest0");
        Assert.NotEqual(abandoned, PlayerPrefs.GetInt("last abadonned quest id"));

        // no extra-try offer and no risk menu up: their buttons leave a running treasure game be
        Host.Click("hourly bonus");
        before = PlayerPrefs.Snapshot();
        foreach (string tap in new[] { "ACTION EXTRA CHEST NOT NOW", "ACTION EXTRA CHEST YES", "ACTION EXTRA DICE NOT NOW", "ACTION EXTRA DICE YES", "ACTION EXTRA SPIN NOT NOW", "minigame enter" }) Host.Click(tap);
        Assert.Empty(Host.Changes(before, PlayerPrefs.Snapshot()).Where(k => !k.StartsWith("secs_spend_in_game")));
        Assert.False(UnityEngine.Object.FindObjectOfType<TREASURE_MANAGER_SCRIPT>().GetComponent<colorGoTo_all_sprites_inside>().enabled);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_resort_help_chain_ends_paying_the_resort_tax()
    {
        NewPlayer();
        Host.Click("NEW_MENU_resort");
        Host.Click("RESORT_HELP");
        int money = PlayerPrefs.GetInt("money");
        Host.Click("close napoveda resort1");
        Host.Click("close napoveda resort2");
        Assert.Equal(1, PlayerPrefs.GetInt("napoveda_resort123"));
        Host.Click("close napoveda resort3");
        Assert.Equal(money + 1000 + 1000, PlayerPrefs.GetInt("money"));   // 1000 + (level + 1) * 1000
        Assert.True(GameObject.FindGameObjectWithTag("napoveda") == null);
        Host.Click("close napoveda resort3");   // gone with its help
        Assert.Equal(money + 2000, PlayerPrefs.GetInt("money"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Moving_the_clock_and_a_timewarp_giving_the_last_bet_back()
    {
        NewPlayer();
        Host.Click("posun cas 1 min");
        Host.Click("posun cas 1 hod");
        Host.Click("posun cas 1 den");
        Assert.Equal(60 + 3600 + 86400, PlayerPrefs.GetInt("DATETIME_PLUS"));
        Assert.Equal(60 + 3600 + 86400, (ALL.DATETIME_NOW - DateTime.Now).TotalSeconds, 0);

        PlayerPrefs.SetInt("TIMEWARP", 1);
        Host.Click("buy this world");
        Host.Click("buy this world");   // world 1, whose modes give a bet back (timewarp_return_bet)
        Host.Click("open_world_1");
        Host.Click("start spin");
        int money = PlayerPrefs.GetInt("money");
        Host.Click("timewarp_get_bet_back");
        Assert.Equal(0, PlayerPrefs.GetInt("TIMEWARP"));
        Host.Click("giga win collect");
        Assert.Equal(money + 10, PlayerPrefs.GetInt("money"));
        Host.Click("timewarp_get_bet_back");   // none left
        Assert.True(GameObject.FindGameObjectWithTag("giga win") == null);
    }

    [Fact]
    public void A_found_treasure_map_is_claimed_once_and_shrinks_away()
    {
        NewPlayer();
        ALL.FX_MANAGER_LINK.fx_a_map = true;   // five maps in a spin
        Host.Settle();
        Host.Click("collect map reward");
        GameObject button = UnityEngine.Object.FindObjectsOfType<Button>().First(b => b.akciaPoKliknuti == "collect map reward").gameObject;
        Assert.False(button.GetComponent<BoxCollider>().enabled);
        Assert.InRange(button.transform.localScale.x, 0, 0.01f);
        Assert.True(button.transform.parent.Find("map").GetComponent<SpriteRenderer>().color.a <= 0);
        Assert.Empty(PlayerLoop.exceptions);
    }
}
