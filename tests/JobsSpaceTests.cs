using System;
using System.Linq;
using AndroidVibration;
using UnityEngine;
using Xunit;

// The space world. The slot game reaches FX_MANAGER's win effects, the machine's shake
// (Zemetras) and the star effects (FX_CONTINUITY); a help's fade (FX_FADE_IN_OUT_ALL) is the help
// test of JobsWorldsTests. The rest runs in the space scene that the start loads (Host.LoadSpace,
// `space` on the command line): the world drawn from the save, the parts' money icons, the intro and
// the nebula map. Code that neither a caller nor a Unity callback reaches there has no test here.
public class JobsSpaceTests : Scene
{
    /// <summary>
    /// Two saved parts in the save's comma-separated form. SaveTwoParts stores SAND at index 0 and
    /// MOON at index 6.
    /// </summary>
    const string SAND = "Sand Desert,D,in,cccD,1,1100", MOON = "Sand Moon,D,out,cD,2,1300";

    /// <summary>
    /// Creates a bare object that holds one component, so the component runs without the rest of
    /// its scene.
    /// </summary>
    static T Add<T>(string name, Vector3 position) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go.AddComponent<T>();
    }

    // ---------------- reached by the slot game ----------------

    [Fact]
    public void Wins_rain_coins_and_combos_shake_the_machine_back_into_place()
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("max bet");
        // A Watch goes on every coin rain before the spins. Emission that switches on and off
        // again within one spin is still recorded in Watch.on.
        var rains = UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Where(p => p.name.StartsWith("PFX_mince")).Select(p => p.gameObject.AddComponent<Watch>()).ToList();
        Watch machine = GameObject.Find("SLOT_MACHINE").AddComponent<Watch>();
        // A fixed seed makes the twelve spins the same on every run. The loop ends early once both
        // a rain and a shake have been seen.
        UnityEngine.Random.InitState(6);
        bool rained = false, shook = false;
        for (int s = 0; s < 12 && !(rained && shook); s++)
        {
            // Cleared before each spin, so the check for 75 only sees vibrations from this spin.
            VibrationManager.vibrations.Clear();
            Host.Click("start spin");
            if (rains.Any(r => r.on))
            {
                rained = true;
                Assert.True(SLOTS.vyherny_pomer >= 1 && SLOTS.best_result_so_far >= 150);   // a win of the bet or more
                // By the end of the spin every rain is off again. That a rain ran is known only
                // from Watch.on.
                Assert.All(rains, r => Assert.False(r.GetComponent<ParticleSystem>().enableEmission));
            }
            if (machine.moved > 0)
            {
                shook = true;
                Assert.True(SLOTS.next_winnings.Count >= 2);     // a combo of lines shakes the machine,
                Assert.Contains(75L, VibrationManager.vibrations);   // which vibrates the phone hard,
                Assert.Equal(Vector3.zero, machine.transform.localPosition);   // and stops in its place
            }
            // Resets the watches, so the next spin is judged only by what that spin does.
            foreach (Watch w in rains.Append(machine)) { w.on = false; w.moved = 0; }
        }
        Assert.True(rained && shook);
    }

    [Fact]
    public void Experience_stars_fly_off_and_each_adds_a_spin_when_its_effect_ends()
    {
        Host.Load();
        Host.Click("open_world_0");
        UnityEngine.Random.InitState(140);   // a chance that brings stars in a few spins of world 0 (its theme, underwater, draws chances too)
        int before = 0;
        for (int s = 0; s < 10 && SLOTS.exp_stars_in_last_spin == 0; s++)
        {
            // Read before each spin. After the loop it holds the counter from just before the spin
            // that brought the stars.
            before = PlayerPrefs.GetInt("spin_counter");
            Host.Click("start spin");
        }
        int stars = SLOTS.exp_stars_in_last_spin;
        Assert.True(stars > 0);
        // Example: 2 stars and a counter of 10 before the spin end at 10 + 1 + 2 * 5 + 2 = 23.
        // That is the spin itself, five per star, and one per star whose effect has ended.
        Assert.Equal(before + 1 + stars * 5 + stars, PlayerPrefs.GetInt("spin_counter"));
        // No star effect is left, so every star has added its spin.
        Assert.DoesNotContain(GameObject.FindObjectsOfType<FX_CONTINUITY>(), f => f.name.StartsWith("FX_A_Star"));
    }

    // ---------------- the space world, loaded by the start (space) ----------------

    // A player's earlier space game: an inner part and the outer part beside it built, their taps unlocked.
    static void SaveTwoParts()
    {
        PlayerPrefs.SetString("player_world_0_index_0", SAND);
        PlayerPrefs.SetString("player_world_0_index_6", MOON);
        PlayerPrefs.SetInt("worldpart_klik_unlocked", 1);
        PlayerPrefs.Save();
    }

    [Fact]
    public void The_world_manager_draws_the_saved_parts_and_limits_the_elements()
    {
        SaveTwoParts();
        // Nine elements are saved, more than the load lets the player keep.
        PlayerPrefs.SetInt("player_ELEMENTS1", 9);
        Host.LoadSpace();
        WORLD_MANAGER world = ALL.WORLD_MANAGER_LINK;
        Transform bg1 = GameObject.Find("WORLD").transform.Find("bg_1"), bg7 = bg1.Find("bg_7");
        Assert.Same(world.grafika_in[1], bg1.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(world.grafika_out[2], bg7.GetComponent<SpriteRenderer>().sprite);
        Assert.True(bg7.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(new Vector3(0.325f, 0.65f, -0.5f), bg7.localPosition);     // between its placement and the inner part
        Assert.False(GameObject.Find("WORLD").transform.Find("bg_2").GetComponent<SpriteRenderer>().enabled);
        Assert.False(bg1.parent.Find("bg_2").Find("bg_8").GetComponent<SpriteRenderer>().enabled);
        // The nine are cut to four, the cut is written back to the save, and the label shows the
        // cap as 4/4.
        Assert.Equal(new[] { 0, 4, 0, 0, 0, 0 }, world.elements);
        Assert.Equal(4, PlayerPrefs.GetInt("player_ELEMENTS1"));
        Assert.Equal("4/4", GameObject.Find("CRAFTED_ELEMENTS").transform.Find("elementy_1").Find("txt").GetComponent<TextMesh>().text);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void After_an_hour_each_built_part_shows_its_money_icon()
    {
        SaveTwoParts();
        Host.LoadSpace();
        Assert.Contains("money icons on: none", Host.SpaceReport());
        // Moves game time on by one hour. Before this tap no icon is on.
        Host.Click("posun cas 1 hod");
        foreach (string icon in new[] { "bg_1_money_collect", "bg_7_money_collect" })
        {
            Assert.Equal(1, GameObject.Find(icon).GetComponent<scale_by_state>().state);
            Assert.Same(ALL.WPI_MANAGER_LINK.money_collect_sprite, GameObject.Find(icon).GetComponent<SpriteRenderer>().sprite);
        }
        Assert.Contains("money icons on: bg_1 bg_7", Host.SpaceReport());
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_intro_plays_to_its_end_and_returns_to_the_players_world()
    {
        Host.LoadSpace();
        // LoadSpace returns only after the intro has run to its end, so none of its objects
        // remain.
        Assert.True(GameObject.FindObjectOfType<BIG_BANG_INTRO>() == null);
        Assert.Empty(GameObject.FindObjectsOfType<Intro_Texts>());
        Assert.Empty(GameObject.FindObjectsOfType<colorGoTo_all_sprites_inside>());     // the worlds that flew past
        Assert.False(ALL.WORLD_auto_sizer_LINK.warp_out);
        Assert.False(GameObject.Find("fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission);
        Assert.Equal(new Vector3(0, 0.5f, 0), GameObject.Find("WORLD_MAIN").transform.position);
        Assert.Equal(0, Camera.main.GetComponent<goTo2>().state);
        Assert.Contains("intro over", Host.SpaceReport());
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_tap_on_the_nebula_background_moves_the_map_to_the_tapped_point()
    {
        Host.LoadSpace();
        Assert.True(Host.SpaceTap("NEBULA_BG"));
        Assert.Equal(2, GameObject.Find("NEBULA_BG").GetComponent<scale_by_state>().state);
        Vector3 map = GameObject.Find("NEBULA").transform.position;     // the tap at (3, 1.5): x / -0.75, y / -2.5
        Assert.Equal(-4f, map.x, 2);
        Assert.Equal(-0.6f, map.y, 2);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // ---------------- small scene components ----------------

    [Fact]
    public void Zemetras2_trembles_around_its_place()
    {
        Host.Load();
        Zemetras2 z = Add<Zemetras2>("tremble", new Vector3(2, 3, 0));
        float far = 0;
        // Keeps the greatest distance from the start point over 120 frames. The lower bound shows
        // it moved; the upper bound shows it stayed near its place.
        for (int f = 0; f < 120; f++) { PlayerLoop.Frame(); far = Math.Max(far, Vector3.Distance(z.transform.position, new Vector3(2, 3, 0))); }
        Assert.InRange(far, 0.01f, 1.2f);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Pulzovanie2_swells_tilts_and_comes_back_each_cycle()
    {
        Host.Load();
        Pulzovanie2 p = Add<Pulzovanie2>("pulse", Vector3.zero);
        float max = 0;
        for (int f = 0; f < 64; f++) { PlayerLoop.Frame(); max = Math.Max(max, p.transform.localScale.x); }   // 51 steps of 0.02 s
        // The peak of the swell. After 64 frames the scale is back at 1.
        Assert.Equal(1.026f, max, 3);
        Assert.Equal(1f, p.transform.localScale.x, 2);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_help_hand_shrinks_and_grows_back_every_hundred_frames()
    {
        Host.Load();
        Pulzovanie_hand_help hand = Add<Pulzovanie_hand_help>("hand", Vector3.zero);
        float min = 1;
        for (int f = 0; f < 101; f++) { PlayerLoop.Frame(); min = Math.Min(min, hand.transform.localScale.x); }
        // The smallest scale is 1 - 26 * 0.00015 = 0.9961, which is 26 shrink steps. By frame 101
        // the scale has grown back to 1.
        Assert.Equal(1 - 26 * 0.00015f, min, 5);
        Assert.Equal(1f, hand.transform.localScale.x, 5);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_particle_system_goes_quiet_when_the_game_runs_below_45_fps()
    {
        Host.Load();
        ParticleSystem ps = Add<ParticleSystem>("stars", Vector3.zero);
        ps.gameObject.AddComponent<PS_OPTIMIZATOR>();
        // At normal time the frame rate stays at 45 or above, so emission stays on.
        PlayerLoop.Run(600);
        Assert.True(ps.enableEmission);
        Time.timeScale = 2;     // frames of 1/30 s
        PlayerLoop.Run(800);
        // 800 frames of 1/30 s make about 27 s of game time. That is enough for the ten-second
        // rate to fall below 45.
        Assert.True(ALL.fps_current_10sec < 45);
        Assert.False(ps.enableEmission);
        Assert.Empty(PlayerLoop.exceptions);
    }
}

// Records what a scene object did during a spin: its particles on, how far it moved from its place.
public class Watch : MonoBehaviour
{
    public bool on;
    public float moved;
    Vector3 home;
    void Start() { home = transform.localPosition; }
    /// <summary>
    /// Samples once per fixed step. on is OR-ed so it stays true once seen, and moved keeps the
    /// largest distance from where the object stood at Start.
    /// </summary>
    void FixedUpdate()
    {
        on |= GetComponent<ParticleSystem>() != null && GetComponent<ParticleSystem>().enableEmission;
        moved = Mathf.Max(moved, Vector3.Distance(transform.localPosition, home));
    }
}
