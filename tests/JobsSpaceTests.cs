using System;
using System.Linq;
using AndroidVibration;
using UnityEngine;
using Xunit;

// The space world (issue 12). The slot game reaches FX_MANAGER's win effects, the machine's shake
// (Zemetras) and the star effects (FX_CONTINUITY); a help's fade (FX_FADE_IN_OUT_ALL) is the help
// test of JobsWorldsTests. The rest runs only in the space world, which Host.LoadSpace() puts in
// the scene, each part started as its caller in the space game starts it.
public class JobsSpaceTests : Scene
{
    const string SAND = "Sand Desert,D,in,cccD,1,1100", FROST = "Frost Spikes,F,in,ccF,2,1300";

    static T Add<T>(string name, Vector3 position) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        return go.AddComponent<T>();
    }

    static void Tap(Vector3 world, params Vector3[] dragTo)
    {
        Input.SetPointer(Camera.main.WorldToScreenPoint(world), true);
        PlayerLoop.Frame();
        foreach (Vector3 p in dragTo) { Input.SetPointer(Camera.main.WorldToScreenPoint(p), true); PlayerLoop.Frame(); }
        Input.SetPointer(Camera.main.WorldToScreenPoint(dragTo.Length > 0 ? dragTo.Last() : world), false);
        PlayerLoop.Frame();
    }

    // ---------------- reached by the slot game ----------------

    [Fact]
    public void Wins_rain_coins_and_combos_shake_the_machine_back_into_place()
    {
        Host.Load();
        Host.Click("open_world_0");
        Host.Click("max bet");
        var rains = UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Where(p => p.name.StartsWith("PFX_mince")).Select(p => p.gameObject.AddComponent<Watch>()).ToList();
        Watch machine = GameObject.Find("SLOT_MACHINE").AddComponent<Watch>();
        UnityEngine.Random.InitState(6);
        bool rained = false, shook = false;
        for (int s = 0; s < 12 && !(rained && shook); s++)
        {
            VibrationManager.vibrations.Clear();
            Host.Click("start spin");
            if (rains.Any(r => r.on))
            {
                rained = true;
                Assert.True(SLOTS.vyherny_pomer >= 1 && SLOTS.best_result_so_far >= 150);   // a win of the bet or more
                Assert.All(rains, r => Assert.False(r.GetComponent<ParticleSystem>().enableEmission));
            }
            if (machine.moved > 0)
            {
                shook = true;
                Assert.True(SLOTS.next_winnings.Count >= 2);     // a combo of lines shakes the machine,
                Assert.Contains(75L, VibrationManager.vibrations);   // which vibrates the phone hard,
                Assert.Equal(Vector3.zero, machine.transform.localPosition);   // and stops in its place
            }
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
            before = PlayerPrefs.GetInt("spin_counter");
            Host.Click("start spin");
        }
        int stars = SLOTS.exp_stars_in_last_spin;
        Assert.True(stars > 0);
        Assert.Equal(before + 1 + stars * 5 + stars, PlayerPrefs.GetInt("spin_counter"));
        Assert.DoesNotContain(GameObject.FindObjectsOfType<FX_CONTINUITY>(), f => f.name.StartsWith("FX_A_Star"));
    }

    // ---------------- the space world ----------------

    [Fact]
    public void The_world_manager_draws_the_saved_player_world_and_limits_its_elements()
    {
        PlayerPrefs.SetString("player_world_0_index_0", SAND);
        PlayerPrefs.SetString("player_world_0_index_1", FROST);
        PlayerPrefs.SetInt("player_ELEMENTS1", 9);
        Host.LoadSpace();
        WORLD_MANAGER world = ALL.WORLD_MANAGER_LINK;
        Transform parts = GameObject.Find("WORLD").transform;
        Assert.Same(world.grafika_in[1], parts.Find("bg_1").GetComponent<SpriteRenderer>().sprite);
        Assert.Same(world.grafika_in[2], parts.Find("bg_2").GetComponent<SpriteRenderer>().sprite);
        Assert.False(parts.Find("bg_3").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(new[] { 0, 2, 2, 0, 0, 0 }, world.elements);
        Assert.Equal(2, PlayerPrefs.GetInt("player_ELEMENTS1"));
        Assert.Equal("2/2", GameObject.Find("CRAFTED_ELEMENTS").transform.Find("elementy_1").Find("txt").GetComponent<TextMesh>().text);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void An_asteroid_lands_on_the_nearest_empty_inner_part_and_shakes_the_world()
    {
        PlayerPrefs.SetString("player_world_0_index_1", SAND);
        Host.LoadSpace();
        Transform parts = GameObject.Find("WORLD").transform;
        Vector3 place = parts.Find("bg_2").transform.position + new Vector3(0.3f, -0.6f, 0);
        AsteroidFallCollision asteroid = Add<AsteroidFallCollision>("asteroid", place);
        VibrationManager.vibrations.Clear();
        PlayerLoop.Run(4);
        Assert.True(asteroid == null);
        Assert.Equal("Asteroid,,in,,32,0", PlayerPrefs.GetString("player_world_0_index_2"));
        Assert.Same(ALL.WORLD_MANAGER_LINK.grafika_in[32], parts.Find("bg_3").GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("Faza hry"));
        Assert.Equal(0.5f, ALL.WORLD_auto_sizer_LINK.oddialenie);
        Assert.True(GameObject.Find("WORLD").GetComponent<Zemetras>().time > 0);
        Assert.Contains(75L, VibrationManager.vibrations);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_built_world_part_earns_money_that_its_collect_button_pays_out()
    {
        PlayerPrefs.SetInt("worldpart_klik_unlocked", 1);
        PlayerPrefs.SetString("player_world_0_index_0", SAND);
        Host.LoadSpace();
        Assert.Equal(0, GameObject.Find("bg_1_money_collect").GetComponent<scale_by_state>().state);
        Host.Click("posun cas 1 hod");
        PlayerLoop.Run(400);
        Assert.Equal(1, GameObject.Find("bg_1_money_collect").GetComponent<scale_by_state>().state);
        Button.index_of_last_clicked_worldpart = 0;     // the part tapped, its collect button
        WPI_MANAGER.collect_money_from_worlditem(0, Vector3.zero);
        PlayerLoop.Run(300);
        Assert.Equal(55, GameEngine.SCORE);     // an hour earns 70, at most 1100 x 0.05
        Assert.Empty(GameObject.FindObjectsOfType<TWEENER>());
        Assert.Equal(0, GameObject.Find("bg_1_money_collect").GetComponent<scale_by_state>().state);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_nebula_map_lights_the_discovered_ways_and_moves_to_a_tapped_point()
    {
        Host.LoadSpace();
        SAVE_MANAGER.new_game_setup();
        Nebula_MANAGER nebula = Add<Nebula_MANAGER>("NEBULA", Vector3.zero);
        nebula.gameObject.AddComponent<goTo2>();
        GameObject map = new GameObject("NEBULA_MAP");
        foreach (string name in new[] { "way_0_11", "way_11_12" })
        {
            GameObject way = new GameObject(name);
            way.transform.SetParent(map.transform);
            way.AddComponent<SpriteRenderer>();
            way.AddComponent<SphereCollider>();
            way.AddComponent<color_by_state>();
            foreach (string part in new[] { "path", "sipka" })
            {
                GameObject p = new GameObject(part);
                p.transform.SetParent(way.transform);
                p.AddComponent<SpriteRenderer>();
                p.AddComponent<color_by_state>();
            }
        }
        Transform w0 = map.transform.Find("way_0_11"), w11 = map.transform.Find("way_11_12");
        nebula.zapni_odhalene_cesty();
        Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { w0.GetComponent<color_by_state>().state, w0.Find("sipka").GetComponent<color_by_state>().state, GameObject.Find("home_flare_bg").GetComponent<color_by_state>().state, w11.GetComponent<color_by_state>().state });
        Assert.False(w11.GetComponent<SphereCollider>().enabled);
        PlayerPrefs.SetString("nebula_way_unlocked_11", string.Empty);     // the way to Nebula Out1 discovered
        nebula.zapni_odhalene_cesty();
        Assert.Equal(1, w11.GetComponent<color_by_state>().state);
        Assert.Equal(0, w0.Find("sipka").GetComponent<color_by_state>().state);

        ALL.WARP_MANAGER_LINK.current_warp = "nebula";
        BoxCollider bg = Add<BoxCollider>("NEBULA_BG", new Vector3(3, 1.5f, 0));
        bg.size = new Vector3(2, 2, 1);
        bg.gameObject.AddComponent<scale_by_state>();
        Tap(bg.transform.position);
        Assert.Equal(2, bg.GetComponent<scale_by_state>().state);
        Assert.Equal(-4f, nebula.GetComponent<goTo2>().list_of_pos[0].x, 1);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_big_bang_intro_flies_through_worlds_and_returns_to_the_players_world()
    {
        Host.LoadSpace();
        GameObject go = new GameObject("BIG_BANG_INTRO");
        go.SetActive(false);
        go.AddComponent<BoxCollider>();
        BIG_BANG_INTRO intro = go.AddComponent<BIG_BANG_INTRO>();
        intro.odpocty = new[] { 150, 150, 150, 150, 150, 150, 150, 150 };   // the scene's timings are not known: even steps
        intro.intro_text_fx_prefab = GameObject.Prefab("intro_text");
        intro.intro_text_fx_prefab.AddComponent<Intro_Texts>();
        intro.intro_text_fx_prefab.AddComponent<SelfDestroyTimer>();
        go.SetActive(true);
        int worlds = 0;
        for (int f = 0; f < 60 * 40 && intro != null; f++)
        {
            PlayerLoop.Frame();
            if (intro != null && intro.state == 4) Assert.True(ALL.WORLD_auto_sizer_LINK.warp_out);
            worlds = Math.Max(worlds, GameObject.FindObjectsOfType<colorGoTo_all_sprites_inside>().Length);
        }
        Assert.True(intro == null);
        Assert.True(worlds > 5);
        Assert.Empty(GameObject.FindObjectsOfType<colorGoTo_all_sprites_inside>());
        Assert.False(ALL.WORLD_auto_sizer_LINK.warp_out);
        Assert.Equal(new Vector3(0, 0.5f, 0), GameObject.Find("WORLD_MAIN").transform.position);
        Assert.Equal(0, Camera.main.GetComponent<goTo2>().state);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_mission_whose_time_is_up_becomes_complete()
    {
        PlayerPrefs.SetInt("player_missions_max_items", 1);
        PlayerPrefs.SetString("player_mission_0", "Green Rescue~30 mins,N,,,,1800,,2," + DateTime.Now.AddSeconds(-30));
        Host.LoadSpace();
        ALL.GAMEENGINE_LINK.SpawnShop();
        AdventureItemScript mission = GameObject.FindObjectOfType<AdventureItemScript>();
        PlayerLoop.Frame();
        Assert.Equal("Exp. 29 mins", mission.transform.Find("item_expiration").GetComponent<TextMesh>().text);
        Host.Click("posun cas 1 hod");
        PlayerLoop.Run(800);
        Assert.Equal("COMPLETE", mission.obj_odpocet_plnenia.GetComponent<TextMesh>().text);
        Assert.Equal("Green Rescue", mission.transform.Find("item_name").GetComponent<TextMesh>().text);
        Assert.Equal("3", PlayerPrefs.GetString("player_mission_0").Split(',')[7]);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Level_quests_count_each_goal_on_its_own_counter()
    {
        Host.LoadSpace();
        for (int i = 6; i < 12; i++) PlayerPrefs.SetString("player_world_0_index_" + i, "Sand Moon,D,out,cD,2,1300");
        PlayerPrefs.SetInt("PLAYER_LEVEL", 1);
        PlayerPrefs.SetInt("player_ELEMENTS1", 10);
        QUEST_MANAGER.refresh_quests();
        Transform quests = GameObject.Find("QUEST_WINDOW").transform;
        Assert.Equal(new[] { "6/6", "10/10", "0/5" }, new[] { 1, 2, 3 }.Select(q => quests.Find("quest_item_" + q).Find("progress_text_1").GetComponent<TextMesh>().text));
        Assert.Equal(0, GameObject.Find("Button_level_up1").GetComponent<goTo2>().state);
        PlayerPrefs.SetInt("PLAYER_LEVEL", 2);
        PlayerPrefs.SetInt("player_ELEMENTS2", 10);
        QUEST_MANAGER.refresh_quests();
        Assert.Equal(new[] { "6/12", "0/5", "10/10" }, new[] { 1, 2, 3 }.Select(q => quests.Find("quest_item_" + q).Find("progress_text_1").GetComponent<TextMesh>().text));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_new_space_game_sets_up_nebula_ways_planets_and_the_levelup_worlds()
    {
        Host.LoadSpace();
        SAVE_MANAGER.new_game_setup();
        Assert.Equal("", PlayerPrefs.GetString("nebula_way_unlocked_0"));
        Assert.Equal("nnnnnddddd", PlayerPrefs.GetString("nebula_way_unlocked_11"));
        Assert.Equal("Planet Dune", PlayerPrefs.GetString("planet_names_1"));
        Assert.All(Enumerable.Range(0, 6), i => Assert.Equal(SAND, PlayerPrefs.GetString("player_world_1_index_" + i)));
        Assert.Equal("Primal wood,T,in,ccmT,4,1000", PlayerPrefs.GetString("player_world_9_index_5"));
        Assert.Equal(BM_MANAGER.bazzar_itemy[0], PlayerPrefs.GetString("player_world_101_index_0"));
        Assert.Equal("in", PlayerPrefs.GetString("player_world_2099_index_5").Split(',')[2]);
        Assert.Equal("out", PlayerPrefs.GetString("player_world_2099_index_6").Split(',')[2]);
        Assert.Equal(10, PlayerPrefs.GetInt("player_SPINS_MAX"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void The_shop_list_scrolls_with_a_drag_and_stops_at_its_ends()
    {
        PlayerPrefs.SetInt("player_missions_max_items", 6);
        for (int i = 0; i < 6; i++) PlayerPrefs.SetString("player_mission_" + i, "Mission " + i + ",N,,,,600,,1,");
        Host.LoadSpace();
        Posuvnik list = Add<Posuvnik>("shop_items", Vector3.zero);
        PlayerLoop.Frame();
        ALL.GAMEENGINE_LINK.SpawnShop();                    // as opening the missions shop does
        list.resetniPoziciuNadol();
        Shop_HideShow.open = true;
        list.change_to_missions_posun_vysku();
        PlayerLoop.Frame();
        Assert.Equal(-8.22f, list.transform.localPosition.y, 3);
        Assert.Equal(1, GameObject.Find("shop_zarazka_dolna").GetComponent<fade_in_out_by_state>().state);
        Host.Settle(60);
        Assert.Equal(0, GameObject.Find("shop_zarazka_dolna").GetComponent<fade_in_out_by_state>().state);
        Tap(Vector3.zero, new Vector3(0, 1, 0), new Vector3(0, 2, 0));
        float y = list.transform.localPosition.y;
        Assert.True(y < -8.22f && y > 1.62f - 6 * 2.2f);
        Tap(Vector3.zero, new Vector3(0, 5, 0), new Vector3(0, 10, 0), new Vector3(0, 15, 0));
        Host.Settle(60);
        Assert.Equal(1.62f - 6 * 2.2f, list.transform.localPosition.y, 3);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // ---------------- small scene components ----------------

    [Fact]
    public void Zemetras2_trembles_around_its_place()
    {
        Host.Load();
        Zemetras2 z = Add<Zemetras2>("tremble", new Vector3(2, 3, 0));
        float far = 0;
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
        PlayerLoop.Run(600);
        Assert.True(ps.enableEmission);
        Time.timeScale = 2;     // frames of 1/30 s
        PlayerLoop.Run(800);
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
    void FixedUpdate()
    {
        on |= GetComponent<ParticleSystem>() != null && GetComponent<ParticleSystem>().enableEmission;
        moved = Mathf.Max(moved, Vector3.Distance(transform.localPosition, home));
    }
}
