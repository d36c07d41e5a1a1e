using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// What the device does besides taps, from the start: a second finger, a key the game
// doesn't read, the coin that the coin game tosses; and a spin's luck.
public class JobsHostTests : Scene
{
    /// <summary>
    /// Each open help has one close button, so this counts the helps on screen.
    /// </summary>
    static int Helps() { return UnityEngine.Object.FindObjectsOfType<Button>().Count(b => b.akciaPoKliknuti == "close napoveda"); }

    [Fact]
    public void Two_fingers_in_the_resort_open_the_one_finger_help_and_its_button_closes_it()
    {
        Host.Load();
        Host.Click("two fingers");   // outside the resort the game lets two fingers be
        Assert.Equal(0, Helps());
        Host.Click("NEW_MENU_resort");
        Host.Click("two fingers");
        Assert.Equal(1, Helps());
        Host.Click("close napoveda");
        // Gives the help time to close before it is counted again.
        Frames(300);
        Assert.Equal(0, Helps());
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_key_the_game_does_not_read_is_refused_with_a_message()
    {
        Host.Load();
        // Console.Out is put back in finally, so a throwing click cannot leave it captured for
        // later tests.
        TextWriter was = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { Host.Click("key Q"); }
        finally { Console.SetOut(was); }
        Assert.Contains("key Q: not a key this game reads", printed.ToString());
    }

    // "megaline N" (a spin's luck) for a megaline one reel wide: no other award takes that spin, as
    // none comes with a megaline (SLOTS.Spinning.cs), so its game opens each time, on ten new games (with the
    // spin's own draw left on the other reels, four of these seeds opened nothing).
    [Theory]
    [InlineData(13, "MEGALINIA_EVENT_QUEEN_TAP_GAME")]
    [InlineData(24, "MEGALINIA_EVENT_WORLDTREE_GAME")]
    public void A_one_reel_megaline_opens_its_game_each_time(int m, string game)
    {
        for (int seed = 15; seed < 25; seed++)
        {
            // Clears the saved game, so each seed starts a new game.
            PlayerPrefs.DeleteAll();
            UnityEngine.Random.InitState(seed);
            Host.Load();
            Host.Click("open_world_0");
            // Spins 0, 1 or 2 times first, so the megaline draws from a different point of the
            // seeded random stream.
            for (int s = 0; s < seed % 3; s++) Host.Click("start spin");
            Host.Click("megaline " + m);
            Assert.True(GameObject.Find(game) != null, "seed " + seed);
        }
    }

    // The coin game reads the side that lies higher: over many tosses from its start, the coin
    // always comes to rest on a side, never on its rim (a near-tie of the two sides).
    [Fact]
    public void A_tossed_coin_always_rests_on_a_side()
    {
        Host.Load();
        COIN_MANAGER game = null;
        // Only a random minigame starts; other games are left by STEP BACK, for up to 50 tries.
        for (int i = 0; i < 50 && game == null; i++)
        {
            Host.Click("minigame win collect");
            game = UnityEngine.Object.FindObjectOfType<COIN_MANAGER>();
            if (game == null) Host.Click("STEP BACK");
        }
        Assert.NotNull(game);
        Transform coin = GameObject.Find("coin").transform;
        Vector3 start = coin.localPosition;
        for (int toss = 0; toss < 40; toss++)
        {
            // Seeding by toss number makes every toss repeatable.
            UnityEngine.Random.InitState(toss);
            coin.localPosition = start;
            coin.rotation = Quaternion.Euler(toss % 2 * 180, 0, 0);   // either side up, as the game begins
            game.hod_coinu(toss % 2);
            Frames(1);
            // Runs up to 1500 frames for the coin to settle; the next assert fails if it never
            // does.
            for (int f = 0; f < 1500 && !coin.GetComponent<Rigidbody>().IsSleeping(); f++) PlayerLoop.Frame();
            Assert.True(coin.GetComponent<Rigidbody>().IsSleeping());
            // Flat on a side, the two side markers stand 0.1 apart in height (give or take 0.001);
            // on its rim they would be almost level.
            Assert.InRange(Math.Abs(coin.Find("side1").position.y - coin.Find("side2").position.y), 0.099f, 0.101f);
        }
    }
}
