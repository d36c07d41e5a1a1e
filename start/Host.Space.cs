using System;
using System.Linq;
using UnityEngine;

// The space world's part of the scene.
// What the slot game reaches of it: FX_MANAGER's win effects, the machine that shakes (SLOT_MACHINE's
// Zemetras), the coin rains and the experience stars (FX_CONTINUITY). The space world itself
// (WORLD_MAIN, WORLD and its parts, the world-part and warp managers, the intro, the nebula map,
// GameEngine's prefabs) is reached by no button or script of the slot game: LoadSpace() builds it into
// the scene as the space game's scene held it, and the start loads it so (`space` as first argument).
public static partial class Host
{
    /// <summary>
    /// True only while LoadSpace runs Load; SceneSpace builds the space world only when it is set,
    /// so a plain Load gives the slot game's parts alone.
    /// </summary>
    static bool space;

    // Loads the scene with the space world in it; the scene opens with its intro, which plays to its end.
    public static void LoadSpace()
    {
        space = true;
        // The finally clears the flag even when Load throws, so no later Load builds the space
        // world by mistake.
        try { Load(); } finally { space = false; }
        // Found once. Unity's == treats a destroyed object as null, so the loop ends on the frame
        // the intro destroys itself.
        BIG_BANG_INTRO intro = UnityEngine.Object.FindObjectOfType<BIG_BANG_INTRO>();
        // At most 3600 frames, a minute at the 60 frames a second that Keys counts for "wait"; a
        // quit also stops it.
        for (int f = 0; f < 60 * 60 && intro != null && !PlayerLoop.quit; f++) PlayerLoop.Frame();
    }

    // A tap on an object of the space world that is no Button (NEBULA_BG), where it is on screen.
    public static bool SpaceTap(string action)
    {
        // Objects with a Button are left to the button path; false tells the caller that no object
        // of the space world carries this name.
        Collider c = UnityEngine.Object.FindObjectsOfType<Collider>().FirstOrDefault(o => o.name == action && o.GetComponent<Button>() == null);
        if (c == null) return false;
        // The tap lands on the object's centre as Camera.main sees it, not on the edge of its
        // collider.
        Vector3 point = Camera.main.WorldToScreenPoint(c.transform.position);
        // Down on one frame and up on the next, so the game sees a press and then a release.
        Input.SetPointer(point, true);
        PlayerLoop.Frame();
        Input.SetPointer(point, false);
        PlayerLoop.Frame();
        Settle();
        return true;
    }

    // What the space jobs change that PlayerPrefs does not hold.
    public static string SpaceReport()
    {
        BIG_BANG_INTRO intro = UnityEngine.Object.FindObjectOfType<BIG_BANG_INTRO>();
        Transform world = GameObject.Find("WORLD").transform;
        // Parts 1..6 sit under WORLD and 7..12 under their inner part, e.g. bg_9 is
        // WORLD/bg_3/bg_9, as SceneSpace builds them.
        Func<int, SpriteRenderer> part = n => (n <= 6 ? world : world.Find("bg_" + (n - 6))).Find("bg_" + n).GetComponent<SpriteRenderer>();
        // Parts 1..12 that pass the test, by name; "none" when no part passes.
        Func<Func<int, bool>, string> parts = on => string.Join(" ", Enumerable.Range(1, 12).Where(on).Select(n => "bg_" + n).DefaultIfEmpty("none"));
        // The text starts with ", " because it is appended to another report.
        return ", score " + GameEngine.SCORE + ", phase " + PlayerPrefs.GetInt("Faza hry")
            + (intro == null ? ", intro over" : ", intro at state " + intro.state)
            + ", parts drawn: " + parts(n => part(n).enabled && part(n).sprite != null)
            + ", money icons on: " + parts(n => GameObject.Find("bg_" + n + "_money_collect").GetComponent<scale_by_state>().state == 1
                && GameObject.Find("bg_" + n + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.money_collect_sprite)
            + ", nebula map at " + GameObject.Find("NEBULA").transform.position;
    }

    static partial void SceneSpace(SLOTS slots, GameObject all)
    {
        // An SLOT_MACHINE already built elsewhere is reused, so the scene never holds two.
        GameObject machine = SpaceMade(all, "SLOT_MACHINE") ?? SpaceChild(all, "SLOT_MACHINE");
        // Added only when absent, so a reused machine does not get a second Zemetras.
        if (machine.GetComponent<Zemetras>() == null) machine.AddComponent<Zemetras>();
        // The experience stars that fly off after a spin with stars: FX_CONTINUITY ends each with +1 spin.
        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.fx_a_star1_prefab = SpaceFx("FX_A_Star1");
        fx.fx_a_star2_prefab = SpaceFx("FX_A_Star2");
        fx.fx_a_star3_prefab = SpaceFx("FX_A_Star3");
        // The coin rains that FX_MANAGER turns on after a win: the scene's emitters, off until then.
        foreach (var f in typeof(FX_MANAGER).GetFields().Where(f => f.Name.StartsWith("PFX_mince_")))
        {
            // One emitter per public PFX_mince_ field, named like that field.
            GameObject rain = SpaceChild(all, f.Name, typeof(ParticleSystem));
            // Emission stays off until FX_MANAGER turns a rain on after a win.
            rain.GetComponent<ParticleSystem>().enableEmission = false;
            f.SetValue(fx, rain);
        }
        // Everything below is built only under LoadSpace.
        if (!space) return;

        GameEngine engine = camera.GetComponent<GameEngine>();
        engine.shop_item_elements_list = Enumerable.Range(0, 12).Select(i => Blank("element_" + i)).ToArray();
        engine.coin_fx_prefab = Prefab("coin_fx", typeof(SpriteRenderer), typeof(TWEENER));
        engine.mission_item_prefab = Prefab("mission_item", typeof(AdventureItemScript));
        engine.preletajuci_svet_prefab = Prefab("preletajuci_svet", typeof(colorGoTo_all_sprites_inside));

        // WORLD_MAIN holds the player's world; its six inner parts bg_1..bg_6 sit where WORLD_MANAGER's
        // own layout puts them, each with the placement of its outer part.
        GameObject main = SpaceChild(all, "WORLD_MAIN", typeof(WORLD_auto_sizer));
        main.transform.position = new Vector3(0, 0.5f, 0);
        GameObject world = SpaceChild(main, "WORLD", typeof(WORLD_MANAGER), typeof(Zemetras));
        WORLD_MANAGER manager = world.GetComponent<WORLD_MANAGER>();
        manager.grafika_in = Enumerable.Range(0, 33).Select(i => Blank("world_in_" + i)).ToArray();
        manager.grafika_out = Enumerable.Range(0, 7).Select(i => Blank("world_out_" + i)).ToArray();
        // Each inner part holds its outer part bg_7..bg_12 and that part's placement, one unit further out
        // (the scene's own offset is not known).
        Vector3[] layout = { new Vector3(0.5f, 1, 0), new Vector3(1, 0, 0), new Vector3(0.5f, -1, 0), new Vector3(-0.5f, -1, 0), new Vector3(-1, 0, 0), new Vector3(-0.5f, 1, 0) };
        // For i = 0: bg_1 sits at (1, 2, 0), and its bg_7_placement at (0.5, 1, 0) inside it, so
        // (1.5, 3, 0) from WORLD.
        for (int i = 0; i < 6; i++)
        {
            GameObject part = SpaceChild(world, "bg_" + (i + 1), typeof(SpriteRenderer));
            part.transform.localPosition = layout[i] * 2;
            SpaceChild(part, "bg_" + (i + 7), typeof(SpriteRenderer));
            SpaceChild(part, "bg_" + (i + 7) + "_placement").transform.localPosition = layout[i];
        }

        // The intro, an object of the scene that plays by itself. Its steps (odpocty, in FixedUpdate ticks)
        // are not known: they are set to meet its texts (the Big Bang at 150, nebulas at 550 and 710, light
        // speed with worlds flying past at 800, the solar system at 1180), before it ends itself at 1801.
        BIG_BANG_INTRO intro = SpaceChild(all, "BIG_BANG_INTRO", typeof(BoxCollider), typeof(BIG_BANG_INTRO)).GetComponent<BIG_BANG_INTRO>();
        // Running sums 149, 549, 709, 799, 999, 1099, 1179, 1180: each text above falls on the
        // tick after a step ends.
        intro.odpocty = new[] { 149, 400, 160, 90, 200, 100, 80, 1 };
        intro.intro_text_fx_prefab = Prefab("intro_text", typeof(Intro_Texts), typeof(SelfDestroyTimer));
        // Both text meshes sit under the text prefab, so every text the intro spawns carries txt
        // and txt2.
        foreach (string txt in new[] { "txt", "txt2" }) Prefab(txt, typeof(TextMesh)).transform.SetParent(intro.intro_text_fx_prefab.transform);

        // The nebula map: its background NEBULA_BG, placed right above the world (its place in the scene is
        // not known), and the holder NEBULA that Nebula_MANAGER moves to a tapped point.
        GameObject bg = SpaceChild(all, "NEBULA_BG", typeof(BoxCollider), typeof(scale_by_state));
        bg.transform.position = new Vector3(3, 1.5f, 20);
        bg.GetComponent<BoxCollider>().size = new Vector3(4, 3, 1);
        // All three states keep scale one, so no state of scale_by_state resizes the background.
        bg.GetComponent<scale_by_state>().list_of_scales = new[] { Vector3.one, Vector3.one, Vector3.one };
        SpaceChild(all, "NEBULA", typeof(Nebula_MANAGER), typeof(goTo2));

        WPI_MANAGER wpi = SpaceChild(all, "WPI_MANAGER", typeof(WPI_MANAGER)).GetComponent<WPI_MANAGER>();
        wpi.loading_bgs = Enumerable.Range(0, 8).Select(i => Blank("loading_bg_" + i)).ToArray();
        wpi.loading_bars = Enumerable.Range(0, 8).Select(i => Blank("loading_bar_" + i)).ToArray();
        SpaceChild(all, "WARP_MANAGER", typeof(WARP_MANAGER));
    }

    // An effect prefab moved by FX_CONTINUITY (its lists empty, as Unity leaves an unset one).
    static GameObject SpaceFx(string name)
    {
        GameObject go = Prefab(name, typeof(SpriteRenderer), typeof(FX_CONTINUITY));
        FX_CONTINUITY c = go.GetComponent<FX_CONTINUITY>();
        // Empty arrays rather than null, so code that reads a length sees zero steps.
        c.list_of_state_timer = new int[0];
        // One empty array shared by three fields is harmless, since nothing can be written into
        // it.
        c.list_of_positions = c.list_of_scales = c.list_of_rotations = new Vector3[0];
        c.list_of_positions_SPEED = c.list_of_scales_SPEED = c.list_of_rotations_SPEED = new float[0];
        c.list_of_colors = new Color[0];
        return go;
    }

    // A real object of the scene, made while the scene is still inactive.
    static GameObject SpaceChild(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // Components are added while the object is inactive, so their Awake waits until it is
        // active in the hierarchy.
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        // SetParent keeps the world position at the origin; callers that need a place set
        // localPosition afterwards.
        go.transform.SetParent(parent.transform);
        go.SetActive(true);
        return go;
    }

    // A real object that another part of the start already put in the scene (not yet active).
    static GameObject SpaceMade(GameObject all, string name)
    {
        // The camera's objects are searched first, inactive ones included. The first name that
        // matches wins, and null means the object is not built yet.
        Transform t = camera.GetComponentsInChildren<Transform>(true).Concat(all.GetComponentsInChildren<Transform>(true)).FirstOrDefault(c => c.name == name);
        return t == null ? null : t.gameObject;
    }
}
