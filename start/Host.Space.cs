using System;
using System.Linq;
using UnityEngine;

// The space world's part of the scene (issue 12).
// What the slot game reaches of it: FX_MANAGER's win effects, the machine that shakes (SLOT_MACHINE's
// Zemetras), the coin rains and the experience stars (FX_CONTINUITY). The space world itself
// (WORLD_MAIN, WORLD, the world-part and warp managers, GameEngine's prefabs) is reached by no button
// or script of the slot game: LoadSpace() builds it into the scene as the space game's scene held it,
// for the parts whose code only runs there.
public static partial class Host
{
    static bool space;

    // Loads the scene with the space world in it.
    public static void LoadSpace()
    {
        space = true;
        try { Load(); } finally { space = false; }
    }

    static partial void SceneSpace(SLOTS slots, GameObject all)
    {
        GameObject machine = SpaceMade(all, "SLOT_MACHINE") ?? SpaceChild(all, "SLOT_MACHINE");
        if (machine.GetComponent<Zemetras>() == null) machine.AddComponent<Zemetras>();
        // The experience stars that fly off after a spin with stars: FX_CONTINUITY ends each with +1 spin.
        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.fx_a_star1_prefab = SpaceFx("FX_A_Star1");
        fx.fx_a_star2_prefab = SpaceFx("FX_A_Star2");
        fx.fx_a_star3_prefab = SpaceFx("FX_A_Star3");
        // The coin rains that FX_MANAGER turns on after a win: the scene's emitters, off until then.
        foreach (var f in typeof(FX_MANAGER).GetFields().Where(f => f.Name.StartsWith("PFX_mince_")))
        {
            GameObject rain = SpaceChild(all, f.Name, typeof(ParticleSystem));
            rain.GetComponent<ParticleSystem>().enableEmission = false;
            f.SetValue(fx, rain);
        }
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
        Vector3[] layout = { new Vector3(0.5f, 1, 0), new Vector3(1, 0, 0), new Vector3(0.5f, -1, 0), new Vector3(-0.5f, -1, 0), new Vector3(-1, 0, 0), new Vector3(-0.5f, 1, 0) };
        for (int i = 0; i < 6; i++)
        {
            GameObject part = SpaceChild(world, "bg_" + (i + 1), typeof(SpriteRenderer));
            part.transform.localPosition = layout[i] * 2;
            SpaceChild(part, "bg_" + (i + 7) + "_placement");
        }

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
        c.list_of_state_timer = new int[0];
        c.list_of_positions = c.list_of_scales = c.list_of_rotations = new Vector3[0];
        c.list_of_positions_SPEED = c.list_of_scales_SPEED = c.list_of_rotations_SPEED = new float[0];
        c.list_of_colors = new Color[0];
        return go;
    }

    // A real object of the scene, made while the scene is still inactive.
    static GameObject SpaceChild(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        go.transform.SetParent(parent.transform);
        go.SetActive(true);
        return go;
    }

    // A real object that another part of the start already put in the scene (not yet active).
    static GameObject SpaceMade(GameObject all, string name)
    {
        Transform t = camera.GetComponentsInChildren<Transform>(true).Concat(all.GetComponentsInChildren<Transform>(true)).FirstOrDefault(c => c.name == name);
        return t == null ? null : t.gameObject;
    }
}
