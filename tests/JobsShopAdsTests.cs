using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

// Shop purchases through the billing stand-in and ads through the ad stand-in, run by
// their buttons from the start. The store answers unpaid unless a test sets the next purchase paid.
public class JobsShopAdsTests : Scene
{
    /// <summary>
    /// For scale_by_state, state 1 means the window is up and 0 means it is closed.
    /// </summary>
    static int State(string window) { return GameObject.Find(window).GetComponent<scale_by_state>().state; }
    static int Money() { return PlayerPrefs.GetInt("money"); }

    // Taps an ad offer's button until a video plays (a tap without one shows no ad); the reward
    // waits for the video: before it, nothing may be given.
    static int TapUntilVideo(string action, System.Func<bool> rewarded)
    {
        // Counts videos shown so far; a new entry in Advertisement.shown means this tap played
        // one.
        int shown = Advertisement.shown.Count, taps = 0;
        // At most 30 taps. taps is not incremented once a video played, so it returns the number
        // of taps made.
        while (Advertisement.shown.Count == shown && taps++ < 30)
        {
            Host.Click(action);
            // A tap that played no video must not have rewarded anything.
            if (Advertisement.shown.Count == shown) Assert.False(rewarded());
        }
        Assert.True(rewarded());
        return taps;
    }

    [Fact]
    public void An_unpaid_purchase_credits_nothing_and_the_shop_stays_open_until_closed()
    {
        Host.Load();
        Host.Click("BANNER REMOVE ADS");
        Assert.Equal(1, State("purchase_screen"));
        Host.Click("purchace 2");
        // 4000 is the start money; the unpaid purchase added nothing to it.
        Assert.Equal(4000, Money());
        Assert.Equal(0, PlayerPrefs.GetInt("OWNED_CHEST_3"));
        Assert.Equal(0, PlayerPrefs.GetInt("player has previously purchased"));
        Assert.Equal(1, State("purchase_screen"));
        Host.Click("close purchace");
        Assert.Equal(0, State("purchase_screen"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_paid_purchase_credits_the_product_and_closes_the_shop()
    {
        Host.Load();
        Host.Click("open options");
        Host.Click("options shop");
        // The flag covers the next purchase only, so later purchases in this test are unpaid
        // again.
        UnityPurchasing.nextPurchasePaid = true;
        Host.Click("purchace 3");   // the product "purchace2"
        // The product pays 625000 and a legendary chest.
        Assert.Equal(4000 + 625000, Money());
        Assert.Equal(1, PlayerPrefs.GetInt("OWNED_CHEST_3"));   // a legendary chest
        Assert.Equal(1, PlayerPrefs.GetInt("player has previously purchased"));
        Assert.Equal(0, State("purchase_screen"));
        Host.Click("open purchace");
        Host.Click("purchace 3");   // the next one is unpaid again
        Assert.Equal(4000 + 625000, Money());
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Paid_spins_from_the_second_shop_show_in_the_wheels_menu()
    {
        Host.Load();
        Host.Click("open purchace2");
        Assert.Equal(1, State("purchase_screen2"));
        UnityPurchasing.nextPurchasePaid = true;
        Host.Click("purchace2 1");   // "spins1": ten spins of any wheel
        // The one spin held from the start plus the ten bought.
        Assert.Equal(1 + 10, PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        Assert.Equal(4000, Money());
        // Paying does not open the wheels screen.
        Assert.Equal(0, GameObject.Find("SCREEN_WHEELS").GetComponent<goTo2>().state);
        Assert.Equal(0, State("purchase_screen2"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The sale button shows the current sale and starts the first sale period (SALE_START, SALE_END); each
    // period's sale comes by itself once its first day is over: the idle player's offer of the other
    // slots, put off, brings the sale's banner, and an hour later its popup; the next period the next sale.
    [Fact]
    public void The_sale_button_opens_the_current_sale_offer_and_the_sales_come_by_their_timers()
    {
        Host.Load();
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
        Host.Click("purchace sale");
        Assert.Equal(1, State("SALE_200"));   // sale event 0 of the four
        Assert.Equal(0, State("SALE_300"));
        Assert.Equal(1, PlayerPrefs.GetInt("CURRENT_SALE_EVENT"));
        Host.Click("SALE 200 NOT NOW");
        Host.Click("close purchace");
        // Runs the game idle, then puts off the offer of the other slots, which brings the sale.
        System.Action idle = () => { PlayerLoop.Run(60 * 181); Host.Click("INSTALL MY OTHER SLOTS NOT NOW"); };
        foreach (string sale in new[] { "300", "400", "1000" })
        {
            Host.Click("posun cas 1 den");
            idle();
            Assert.Equal(1, GameObject.Find("limited_new_purchase_sale").GetComponent<goTo2>().state);
            Host.Click("posun cas 1 hod");
            idle();
            Assert.Equal(1, State("SALE_" + sale));
            Host.Click("SALE " + sale + " YES");   // unpaid
            Assert.Equal(0, State("SALE_" + sale));
            // 1000 is the last sale, so there is no further period to check.
            if (sale == "1000") break;
            Host.Click("posun cas 1 den");   // the period is over: the next one
            idle();
            Assert.Equal(0, GameObject.Find("limited_new_purchase_sale").GetComponent<goTo2>().state);
        }
        Assert.Equal(3, PlayerPrefs.GetInt("CURRENT_SALE_EVENT"));
        // Only day 1 paid 1000; every sale's YES was unpaid and credited nothing.
        Assert.Equal(4000 + 1000, Money());   // the daily bonus
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_ninth_tap_on_purchace_0_starts_a_new_game_in_the_same_run()
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("start spin");
        Host.Click("open purchace");   // the shop's button
        for (int i = 0; i < 8; i++) Host.Click("purchace 0");
        // Each tap is counted in reset_secret; the spin counter stays at the one spin made.
        Assert.Equal(8, PlayerPrefs.GetInt("reset_secret"));
        Assert.Equal(1, PlayerPrefs.GetInt("spin_counter"));
        Host.Click("purchace 0");   // the save is wiped and the scene loaded again
        // The wipe removes the counter too, so a later run starts counting from zero again.
        Assert.False(PlayerPrefs.HasKey("reset_secret"));
        Assert.Equal(0, PlayerPrefs.GetInt("spin_counter"));
        Assert.Equal(4000, Money());
        Host.Click("open_world_0");
        Host.Click("start spin");
        Assert.Equal(1, PlayerPrefs.GetInt("spin_counter"));
        // The new game plays like a fresh one: 4000, minus the bet of 10, plus the win.
        Assert.Equal(4000 - 10 + SLOTS.post_refresh_total_win_hodnota, Money());
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The offer of the maker's other slots (the second game's after the first is installed), from
    // the second shop, and its yes: the store opens.
    static void InstallOtherSlots(string second = "")
    {
        Host.Click("open purchace2");
        Host.Click("purchace2 6");
        Assert.Equal(0, State("purchase_screen2"));
        Assert.Equal(1, State("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER" + second));
        Host.Click("INSTALL MY OTHER SLOTS" + second + " YES");
        PlayerLoop.Run(120);   // the game looks 3 s after the tap
    }

    [Fact]
    public void Installing_the_other_slots_pays_only_when_the_player_stayed_in_the_store()
    {
        Host.Load();
        // How many seconds the store stays in front after opening a URL; 5 s is too short to pay.
        // The finally puts back 30 for the steps that follow.
        Application.urlSeconds = 5;   // back from the store at once
        try { InstallOtherSlots(); }
        finally { Application.urlSeconds = 30; }
        Assert.Equal(0, PlayerPrefs.GetInt("player_clicked_on_install_other_slots"));
        Assert.Equal(4000, Money());
        InstallOtherSlots();   // the store stays in front for 30 s
        Assert.Equal(1, PlayerPrefs.GetInt("player_clicked_on_install_other_slots"));
        Assert.Equal(4000 + 100000, Money());
        // The first game pays 100000 and three legendary chests.
        Assert.Equal(3, PlayerPrefs.GetInt("OWNED_CHEST_3"));
        InstallOtherSlots("2");   // the second game pays more
        Assert.Equal(4000 + 100000 + 200000, Money());
        // The second game adds 200000 and three more chests, six in all.
        Assert.Equal(6, PlayerPrefs.GetInt("OWNED_CHEST_3"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_rewarded_offer_pays_only_after_its_video_played()
    {
        Host.Load();
        PlayerPrefs.SetInt("spin_counter", 75);   // the top right button comes for 20 s after 75 spins
        for (int s = 0; s < 180 && !GameObject.Find("button_forced_bonus_adv").GetComponent<BoxCollider>().enabled; s++) Frames(60);
        Host.Click("forced bonus adv");
        Assert.Equal(1, State("ACTION_XP_BOOST"));   // the first offer of the top right button
        int taps = TapUntilVideo("ACTION XP BOOST YES", () => PlayerPrefs.GetInt("XP BOOST COUNTER") > 0);
        Assert.True(taps > 1);   // taps without a video came first and gave nothing
        // A watched video gives an XP boost counter of 20.
        Assert.Equal(20, PlayerPrefs.GetInt("XP BOOST COUNTER"));
        Assert.Equal(0, State("ACTION_XP_BOOST"));
        Assert.Equal(1, PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_video_for_an_extra_chest_gives_one_more_opening()
    {
        Host.Load();
        TREASURE_MANAGER_SCRIPT treasure = null;
        // At most 20 rounds, each one hour later with a fresh treasure game.
        for (int i = 0; i < 20 && State("ACTION_EXTRA_CHEST") == 0; i++)   // a missed chest offers one more now and then
        {
            Host.Click("posun cas 1 hod");
            Host.Click("hourly bonus");   // the treasure game
            treasure = Object.FindObjectOfType<TREASURE_MANAGER_SCRIPT>();
            Host.Click("chest1");
        }
        Assert.Equal(0, treasure.number_of_openings);
        TapUntilVideo("ACTION EXTRA CHEST YES", () => treasure.number_of_openings > 0);
        Assert.Equal(1, treasure.number_of_openings);
        Assert.Equal(0, State("ACTION_EXTRA_CHEST"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Interstitials_are_asked_for_at_start_and_again_while_none_is_ready()
    {
        // The call list is shared by every load, so only calls made after this point count.
        var calls = admob.Admob.Instance().calls;
        int before = calls.Count;
        Host.Load();
        // The first three calls of this start, in this order.
        Assert.Equal(new[] { "initAdmob", "isInterstitialReady", "loadInterstitial" }, calls.Skip(before).Take(3));
        int loads = calls.Count(c => c == "loadInterstitial");
        PlayerLoop.Run(60 * 11);
        // While no interstitial is ready, running on asks for another load.
        Assert.True(calls.Count(c => c == "loadInterstitial") > loads);
        Host.Click("open_world_ACTION_LOBBY_500");   // the lobby's reward with an ad
        // The lobby's 500 place pays its reward.
        Assert.Equal(4000 + 500, Money());
        Host.Click("open_world_ACTION_LOBBY_750");   // the lobby's ad places wait for their hour
        Host.Click("open_world_ACTION_LOBBY_500");
        // After one lobby reward, both places give nothing until an hour has passed.
        Assert.Equal(4000 + 500, Money());
        Host.Click("posun cas 1 hod");
        Host.Click("open_world_ACTION_LOBBY_500");
        Assert.Equal(4000 + 500 + 500, Money());
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Without_internet_the_offer_shows_and_reconnecting_pays_a_spin_once()
    {
        // Set before Load so that the game starts offline.
        Application.internetReachability = NetworkReachability.NotReachable;
        Host.Load();
        Host.Click("open boost");
        Assert.Equal(1, State("ACTION_NO_INTERNET"));
        Host.Click("action no internet refresh");   // still offline
        Assert.Equal(1, State("ACTION_NO_INTERNET"));
        Host.Click("action no internet not now");
        Assert.Equal(0, State("ACTION_NO_INTERNET"));
        int spins = Enumerable.Range(1, 5).Sum(i => PlayerPrefs.GetInt("WHEEL_" + i + "_SPINS"));
        try
        {
            Host.Click("open boost");
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Host.Click("action no internet refresh");
            // Reconnecting while the offer is up closes it.
            Assert.Equal(0, State("ACTION_NO_INTERNET"));
            Application.internetReachability = NetworkReachability.NotReachable;
            Host.Click("open boost");
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Host.Click("action no internet refresh");   // once per countdown
            // A second reconnect within the same countdown adds no spin, so the total rose by one
            // only.
            Assert.Equal(spins + 1, Enumerable.Range(1, 5).Sum(i => PlayerPrefs.GetInt("WHEEL_" + i + "_SPINS")));
        }
        finally { Application.internetReachability = NetworkReachability.NotReachable; }
        Assert.Empty(PlayerLoop.exceptions);
    }

    // The sale offer's YES buys its product "sale1": declined, it credits nothing; paid, its reward.
    [Fact]
    public void The_sale_offer_credits_its_reward_only_when_paid()
    {
        Host.Load();
        int spins = PlayerPrefs.GetInt("ANY_WHEEL_SPINS");
        Host.Click("purchace sale");
        Host.Click("SALE 200 YES");
        Assert.Equal(0, State("SALE_200"));
        Assert.Equal(4000, Money());
        Assert.Equal(spins, PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        Assert.Equal(0, PlayerPrefs.GetInt("player has previously purchased"));
        // Reopens the sale that was declined above.
        Host.Click("open last sale");   // the sale shown last
        Assert.Equal(1, State("SALE_200"));
        UnityPurchasing.nextPurchasePaid = true;
        Host.Click("SALE 200 YES");
        Assert.Equal(4000 + 500000, Money());
        // The paid sale gives 500000 and two spins of any wheel.
        Assert.Equal(spins + 2, PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("player has previously purchased"));
        Assert.Empty(PlayerLoop.exceptions);
    }
}
