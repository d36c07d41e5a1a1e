using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The minigames and the wheel of fortune, each from the button that starts it to the money
// it pays by SLOTS's MINIGAME_*_MULTIPLIER rules on the stake (MINIGAME_CURRENT_RISK_LEVEL).
public class JobsMinigamesTests : Scene
{
    static int Money { get { return PlayerPrefs.GetInt("money"); } }
    static int Stake { get { return PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL"); } }

    // "minigame win collect" starts a random minigame; the others are left by the back button.
    static T Minigame<T>() where T : MonoBehaviour
    {
        Host.Load();
        // Fails after 50 tries rather than looping on without end.
        for (int i = 0; i < 50; i++)
        {
            Host.Click("minigame win collect");
            T game = UnityEngine.Object.FindObjectOfType<T>();
            if (game != null) return game;
            Host.Click("STEP BACK");
        }
        throw new Exception(typeof(T).Name + " did not start");
    }

    // The side of a tossed coin or die that lies on top.
    static int Top(Transform thing, int sides)
    {
        // Picks the side with the highest world y. The sort keeps equal heights in range order, so
        // a tie gives the lower number.
        return Enumerable.Range(1, sides).OrderByDescending(s => thing.Find("side" + s).position.y).First();
    }

    /// <summary>
    /// The offer's scale_by_state state; this file treats 0 as the offer not shown.
    /// </summary>
    static int Extra(string offer) { return GameObject.Find("ACTION_EXTRA_" + offer).GetComponent<scale_by_state>().state; }

    static void Until(Func<bool> done)
    {
        // Stops after 3000 frames even if never done; the asserts that follow catch that case.
        for (int f = 0; f < 3000 && !done(); f++) PlayerLoop.Frame();
    }

    [Fact]
    public void Cards_pay_the_win_of_the_last_right_colour_when_the_player_ends()
    {
        Minigame<CARD_MANAGER>();
        int money = Money;
        string[] under = Enumerable.Range(1, 2).Select(i => GameObject.Find("CARD_DECK_" + i).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite.name).ToArray();
        // The number after the first '_' of the hidden card's sprite name decides the guess: even
        // is guessed red, odd black.
        foreach (string card in under) Host.Click(int.Parse(card.Split('_')[1]) % 2 == 0 ? "card game red" : "card game black");
        Host.Click("card game end");
        // Two right guesses and an end pay the stake times the second-win multiplier, truncated to
        // int.
        Assert.Equal(money + (int)(Stake * SLOTS.MINIGAME_CARDS_WIN_2_MULTIPLIER), Money);
    }

    [Fact]
    public void A_tossed_coin_lands_on_a_side_and_a_right_guess_pays_the_first_win()
    {
        Minigame<COIN_MANAGER>();
        int money = Money;
        Rigidbody coin = GameObject.Find("coin").GetComponent<Rigidbody>();
        Host.Click("coin game odd");
        Until(() => coin.IsSleeping());
        // Side 1 on top is taken as odd, the side that was guessed.
        bool odd = Top(coin.transform, 2) == 1;
        PlayerLoop.Run(450);
        // A wrong guess brings the extra dice offer; turning it down leaves the money unchanged.
        Host.Click(odd ? "coin game end" : "ACTION EXTRA DICE NOT NOW");
        Assert.Equal(money + (odd ? (int)(Stake * SLOTS.MINIGAME_COINS_WIN_1_MULTIPLIER) : 0), Money);
    }

    [Fact]
    public void Two_dice_land_and_a_right_guess_of_their_sum_pays_the_first_win()
    {
        Minigame<DICE_MANAGER>();
        int money = Money;
        Rigidbody dice1 = GameObject.Find("dice1").GetComponent<Rigidbody>(), dice2 = GameObject.Find("dice2").GetComponent<Rigidbody>();
        Host.Click("dice game even");
        Until(() => dice1.IsSleeping() && dice2.IsSleeping());
        bool even = (Top(dice1.transform, 6) + Top(dice2.transform, 6)) % 2 == 0;
        PlayerLoop.Run(450);
        Host.Click(even ? "dice game end" : "ACTION EXTRA DICE NOT NOW");
        Assert.Equal(money + (even ? (int)(Stake * SLOTS.MINIGAME_DICES_WIN_1_MULTIPLIER) : 0), Money);
    }

    [Fact]
    public void The_treasure_chest_with_the_gold_pays_the_treasure_win()
    {
        Minigame<TREASURE_MANAGER_SCRIPT>();
        int money = Money;
        SpriteRenderer chest = GameObject.Find("chest2").GetComponent<SpriteRenderer>();
        Host.Click("chest2");
        // Only chest2 is opened, and the test expects a payout only if its sprite shows gold.
        bool gold = chest.sprite.name == "chest_opened_gold";
        if (!gold) Host.Click("ACTION EXTRA CHEST NOT NOW");
        Assert.Equal(money + (gold ? (int)(Stake * SLOTS.MINIGAME_TREASURE_WIN_MULTIPLIER) : 0), Money);
    }

    // A missed chest offers one more for a video now and then (ACTION_EXTRA_CHEST); the video gives it.
    [Fact]
    public void The_roll_chest_shown_with_the_gold_before_the_spin_pays_the_roll_win()
    {
        ROLL_MANAGER roll = null;
        int gold = 0;
        // Repeats whole games until the extra chest offer shows, for at most 20 games.
        for (int i = 0; i < 20 && Extra("CHEST") == 0; i++)
        {
            roll = Minigame<ROLL_MANAGER>();
            Host.Click("start roll game");
            // The gold chest is seen before the spin. Single throws unless exactly one chest shows
            // gold.
            gold = Enumerable.Range(1, 5).Single(c => GameObject.Find("rollchest" + c).GetComponent<SpriteRenderer>().sprite.name == "chest_opened_gold");
            Until(() => GameObject.Find("rollchest" + gold).GetComponent<Button>().enabled);
            // gold % 5 + 1 is always a different chest: 5 gives 1, 2 gives 3. So every round is a
            // miss.
            Host.Click("open rollchest" + (gold % 5 + 1));
        }
        int money = Money;
        for (int i = 0; i < 30 && roll.number_of_openings == 0; i++) Host.Click("ACTION EXTRA CHEST YES");   // until a video plays
        // Accepting the video removes the offer.
        Assert.Equal(0, Extra("CHEST"));
        Host.Click("open rollchest" + gold);
        Assert.Equal(money + (int)(Stake * SLOTS.MINIGAME_ROLL_WIN_MULTIPLIER), Money);
    }

    [Fact]
    public void The_shell_over_the_ball_after_the_shuffle_pays_the_shells_win()
    {
        SHELL_MANAGER shells = Minigame<SHELL_MANAGER>();
        int money = Money;
        Host.Click("start shell game");
        // The shuffle is over once the first shell's collider is on again.
        Until(() => GameObject.Find("button_shell_1").GetComponent<BoxCollider>().enabled);
        // The ball stays with the object named shell2; its index after the shuffle, plus one,
        // names the button. For example, index 0 gives "shell1".
        int ball = shells.shells_list.FindIndex(s => s.name == "shell2");
        Host.Click("shell" + (ball + 1));
        Assert.Equal(money + (int)(Stake * SLOTS.MINIGAME_SHELLS_WIN_MULTIPLIER), Money);
    }

    [Fact]
    public void Nine_of_the_many_chests_open_and_their_prizes_are_paid_together()
    {
        Minigame<MANY_CHESTS_MANAGER>();
        int money = Money;
        TextMesh win = GameObject.Find("win_txt").GetComponent<TextMesh>();
        for (int i = 1; i <= 9; i++) Host.Click("chestky " + i);
        Assert.StartsWith("WIN ", win.text);
        Assert.EndsWith("CHESTS LEFT 0", win.text);
        // The first line reads "WIN n"; Substring(4) drops "WIN ", so "WIN 350" gives 350.
        int won = int.Parse(win.text.Split('\n')[0].Substring(4));
        Host.Click("ACTION EXTRA CHEST NOT NOW");
        Assert.Equal(money + won, Money);
    }

    [Fact]
    public void The_wheel_button_spends_its_own_wheel_spin_and_the_casino_wheel_pays_its_win_on_collect()
    {
        PlayerPrefs.SetInt("WHEEL_5_SPINS", 1);
        Host.Load();
        int money = Money;
        Host.Click("NEW_MENU_wheels");
        Host.Click("OPEN_WHEEL_5");
        // Opening wheel 5 moves its spin into the shared any-wheel count.
        Assert.Equal(0, PlayerPrefs.GetInt("WHEEL_5_SPINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        Host.Click("wheel of fortune spin");
        Until(() => !UnityEngine.Object.FindObjectOfType<KOLESO_ROTATION_SCRIPT>().rotating_going);
        string win = SLOTS.last_selected_vyhra;
        Host.Click("wheel of fortune 5 COLLECT");
        // A "-20" win pays nothing; any other win pays its number.
        Assert.Equal(money + (win == "-20" ? 0 : int.Parse(win)), Money);
    }

    [Fact]
    public void The_wheel_of_fortune_pays_the_sum_of_its_spins_when_it_ends()
    {
        Host.Load();
        int money = Money, total = 0;
        Host.Click("NEW_MENU_wheels");
        Host.Click("OPEN_WHEEL_1");   // a new player's spin on any wheel
        Assert.Equal(0, PlayerPrefs.GetInt("ANY_WHEEL_SPINS"));
        WHEEL_OF_FORTUNE_MANAGER wheel = UnityEngine.Object.FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>();
        do
        {
            Host.Click("wheel of fortune spin");
            Until(() => !UnityEngine.Object.FindObjectOfType<KOLESO_ROTATION_SCRIPT>().rotating_going);
            // Wins that give another spin are added as well.
            total += int.Parse(SLOTS.last_selected_vyhra);
        } while (SLOTS.last_selected_vyhra == "100" || SLOTS.last_selected_vyhra == "200");   // these give another spin
        if (wheel.extra_spin_fow_adv_trigered) Host.Click("ACTION EXTRA SPIN NOT NOW");   // the offer of one more spin, made when the win is small
        Assert.Equal(money + total, Money);
    }

    // A minigame that a spin won is offered by its button for 20 s: its tap opens the risk menu, whose
    // stake enters the minigame (its picture there enters it at the stake set before). Without an offer
    // the button is off the screen.
    [Fact]
    public void A_won_minigame_is_entered_from_its_offer_while_it_lasts()
    {
        Host.Load();
        Host.Click("daily bonus 1");
        Host.Click("close bonus");
        int money = Money;
        Host.Click("minigame risk choose popup");   // nothing offered
        Host.Click("minigame risk choose 1");
        // With nothing offered, choosing a stake takes no money.
        Assert.Equal(money, Money);

        PlayerPrefs.SetInt("FREE_MINIGAME_CARDS", 1);   // as a spin's card symbol gives, which then shows the offer
        ALL.SLOTS_LINK.refresh_show_minigames();
        Host.Settle();
        Assert.NotEqual(0, GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state);
        // 1200 frames: the offer's 20 s at 60 frames a second.
        PlayerLoop.Run(60 * 20);
        Assert.Equal(0, GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state);   // its countdown ran out
        Host.Click("minigame risk choose popup");
        Assert.Equal(0, GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state);

        ALL.SLOTS_LINK.refresh_show_minigames();   // the minigame is still won: the next spin offers it again
        money = Money;
        Host.Click("minigame risk choose popup");
        Host.Click("minigame risk choose 1");
        // Entering from the risk menu takes the stake and uses up the won minigame.
        Assert.Equal(money - Stake, Money);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<CARD_MANAGER>());
        Assert.Equal(0, PlayerPrefs.GetInt("FREE_MINIGAME_CARDS"));

        Host.Click("STEP BACK");   // out of the card game
        PlayerPrefs.SetInt("FREE_MINIGAME_SHELL", 1);
        ALL.SLOTS_LINK.refresh_show_minigames();
        Host.Click("minigame risk choose popup");
        // Money is read after the menu opens, so only the entry itself is measured.
        money = Money;
        Host.Click("minigame enter");   // the minigame's picture in the risk menu enters it at the stake set
        Assert.Equal(money, Money);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<SHELL_MANAGER>());
        Assert.Equal(0, PlayerPrefs.GetInt("FREE_MINIGAME_SHELL"));
        Assert.Empty(PlayerLoop.exceptions);
    }
}
