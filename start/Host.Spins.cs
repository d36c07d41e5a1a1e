using System.Linq;
using UnityEngine;

// Spins, bet and lines (issue 7): the inspector's symbol sets that the reels draw special symbols
// from (a blank sprite each, as many as the code indexes), and the giga win / jackpot windows that
// a big win opens, each a prefab tagged "giga win" whose count-up (txt) and collect button the
// buttons reach.
public static partial class Host
{
    static partial void SceneSpins(SLOTS slots, GameObject all)
    {
        slots.MEGALINE_collectables = Sprites("megaline_collectable_", 42);   // up to [41]
        slots.tap_experience_fragments = Sprites("tap_experience_fragment_", 4);   // CURRENT_EXP_FRAGMENT_GRAPHIC 0 .. 3
        slots.tap_money_fragments = Sprites("tap_money_fragment_", 4);
        slots.cisla = Sprites("cislo_", 10);                        // % 10
        slots.cisla_do_5 = Sprites("cislo_do_5_", 6);               // % 6
        slots.cisla_do_10 = Sprites("cislo_do_10_", 11);            // % 11

        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.fx_giga_win_collect_prefab = WinWindow("giga_win_collect", "giga win collect");
        fx.fx_jackpot_win_collect_prefab = WinWindow("jackpot_win_collect", "jackpot win collect");
    }

    static Sprite[] Sprites(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();
    }

    // A win window: tapping it speeds the count-up, its button collects the win.
    static GameObject WinWindow(string name, string collect)
    {
        GameObject window = Prefab(name, typeof(BoxCollider), typeof(Button), typeof(FX_CONTINUITY));
        window.tag = "giga win";
        window.transform.position = new Vector3(-2000, 0, 0);
        window.GetComponent<Button>().akciaPoKliknuti = "giga win speedup";
        Still(window.GetComponent<FX_CONTINUITY>());
        Prefab("txt", typeof(TextMesh), typeof(money_anim_napocitavanie)).transform.SetParent(window.transform);
        GameObject button = Prefab("button", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(FX_CONTINUITY));
        button.GetComponent<Button>().akciaPoKliknuti = collect;
        Still(button.GetComponent<FX_CONTINUITY>());
        button.transform.SetParent(window.transform);
        button.transform.localPosition = new Vector3(0, -3, -1);
        return window;
    }

    // An effect with no steps that stays until the code removes its window.
    static void Still(FX_CONTINUITY fx)
    {
        fx.dont_destroy = true;
        Steps(fx, new int[0]);
    }
}
