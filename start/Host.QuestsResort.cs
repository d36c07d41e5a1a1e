using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The scene's part for quests, the resort, chests, daily and timed bonuses, boosts and offers.
public static partial class Host
{
    static partial void SceneQuestsResort(SLOTS slots, GameObject all)
    {
        // The scene's timers (DateTime_CHECKER): one countdown lasts odpocet_sekund, which the scene
        // sets per object; the code gives it by the names and texts: daily, "12h levelup", hourly,
        // the boosts that "Reset daily", "5 Hours." of a resort action. The others keep an hour.
        SceneTimer(all, "daily_bonus_window", 24 * 3600, typeof(goTo2));
        SceneTimer(all, "level_up", 12 * 3600, typeof(goTo2));
        SceneTimer(all, "hourly_bonus", 3600);
        SceneTimer(all, "boost_screen_reseter", 24 * 3600);
        SceneTimer(all, "quests_screen", 3600, typeof(scale_by_state));
        SceneTimer(all, "quest_abadon_timer", 3600);
        foreach (string cd in new[] { "CD_YELLOW", "CD_BLUE", "CD_GREEN", "CD_PURPLE" }) SceneTimer(all, cd, 5 * 3600);

        // The windows that the code shows by goTo2 state 1 and sends up off the screen at 0, with their
        // buttons: the daily bonus (its bg carries the day's action, which the code writes), the level up
        // (the code takes it as shown below y = 7) and the resort action's offer.
        GameObject daily = SceneObject(all, "daily_bonus_window"), levelup = SceneObject(all, "level_up");
        Shown(daily, 1);
        Child(daily, "bg", Vector3.zero, "daily bonus 1");
        Shown(levelup, 1);
        Child(levelup, "button_collect", new Vector3(0, -2, 0), "levelup");
        GameObject offer = SceneObject(all, "RESORT_ACTION_START", typeof(goTo2));
        Shown(offer, 1);
        Child(offer, "YES", new Vector3(0, -2, 0), "resort use action");
        Real(offer, "FX", typeof(ParticleSystem));
        Real(offer, "txt1", typeof(TextMesh));

        // The quest screen (shown at scale_by_state 1) and its three quests, each with its abandon
        // button, whose collider the code switches on only while the abandon timer allows.
        GameObject quests = SceneObject(all, "quests_screen");
        quests.GetComponent<scale_by_state>().list_of_scales[1] = Vector3.one;
        for (int i = 1; i <= 3; i++)
        {
            GameObject quest = Real(quests, "openup_quest" + i, typeof(FX_CONTINUITY));   // its unfolding, which stays
            Still(quest.GetComponent<FX_CONTINUITY>());
            Child(quest, "bg_abadon", new Vector3(3, 0, 0), "abadon quest" + (i - 1));
        }

        ResortCatalogue(all.GetComponentsInChildren<RESORT_MANAGER>(true)[0]);

        // The bonus-game actions screen (shown at goTo2 state 0, as the other menu screens): twelve
        // places, each with the picture of a BONUS GAME resort item, by which NEW_MENU_actions finds
        // whether the player owns it; it then switches the place's button on and gives it the item's
        // action. Until then each place carries its own game's action (the scene's value is unknown), off.
        GameObject actions = Real(all, "SCREEN_ACTIONS", typeof(goTo2));
        actions.GetComponent<goTo2>().state = 1;
        Shown(actions, 0);
        RESORT_MANAGER rm = all.GetComponentsInChildren<RESORT_MANAGER>(true)[0];
        for (int i = 1; i <= 12; i++)
        {
            Button place = Child(actions, "bg_" + i, new Vector3(2 * (i - 6), 0, 0), "RA bonusgame " + i);
            place.GetComponent<SpriteRenderer>().sprite = rm.resort_objekty_WITH_ACTION[Array.FindIndex(RESORT_ACTIONS, a => a[1] == "RA bonusgame " + i)];
            place.enabled = false;
        }

        // The resort screen, hidden until the menu opens it (goTo2 state 1, shown at 0), its zoom and the three
        // lines (SR_ziara 1..3) that carry the buildings.
        GameObject resort = SceneObject(all, "SCREEN_RESORT", typeof(goTo2));
        resort.GetComponent<goTo2>().state = 1;
        GameObject bg = SceneObject(resort, "bg", typeof(resort_zooming));
        SceneObject(bg, "SR_ziara 1", typeof(posuv_screenov));
        SceneObject(bg, "SR_ziara 2");
        SceneObject(bg, "SR_ziara 3");
        Shown(resort, 0);
        // Its buy and sell buttons, which the code switches on for the selected building (buy for one not
        // bought, sell for a bought one), and the buy/sell window (shown at scale_by_state 1) with its texts
        // and its YES, whose confirm (buy or sell) the code writes. Their places are the start's choice.
        Child(resort, "RB_buy", new Vector3(-3, -5, 0), "resort buy button");
        Child(resort, "RB_sell", new Vector3(3, -5, 0), "resort sell button");
        GameObject buySell = Offer(resort, "resort_buy_sell_window");
        foreach (string t in new[] { "txt", "txt3", "txt_nadpis" }) Real(buySell, t, typeof(TextMesh));
        Child(buySell, "YES", new Vector3(0, -2, 0), "resort buy button CONFIRM");

        // The boost screen (shown at goTo2 state 1) and its seven places in a row, each carrying its
        // boost's action, with the pictures that the code colours (the chests' at 3 and 7) and its blocker
        // bdb in front, whose collider the code switches on over a boost not yet due: a tap there hits
        // the blocker, not the boost.
        GameObject boosts = SceneObject(all, "boost_screen", typeof(goTo2));
        Shown(boosts, 1);
        for (int i = 1; i <= 7; i++)
        {
            GameObject place = Child(boosts, "visual_look_boost_" + i, new Vector3(2 * (i - 4), 0, 0), "boost " + i).gameObject;
            Real(place, "bdb", typeof(SpriteRenderer), typeof(BoxCollider)).transform.localPosition = new Vector3(0, 0, -0.1f);
            foreach (string picture in new[] { "bg_bx" + i, "boost_db_" + i + "_done" }.Concat(i == 3 || i == 7 ? new[] { "bg_chest", "bg_ziara" } : new string[0]))
                Real(place, picture, typeof(SpriteRenderer));
        }

        // The rewarding chest's window (away from the camera's middle): its chest, the collect button,
        // the second collect button that shows once the chest is open, the four reward slots and the
        // reroll button. And the chest pictures of the awards.
        GameObject chest = Prefab("CHEST_REWARDING_ANIMATION", typeof(Type_of_rewarding_chest));
        chest.transform.position = new Vector3(-2000, 0, 0);
        PrefabButton(chest, "button_collect", "collect summary chest", 0, true);
        PrefabButton(chest, "button_collect2", "collect summary chest2", 1, false);
        for (int i = 1; i <= 4; i++) PrefabButton(chest, "reward_item_" + i, "reward item " + i, 1 + i, true);
        PrefabButton(chest, "button_reroll", "reroll rewarding chest", 6, true);
        Prefab("chest_rewards", typeof(SpriteRenderer), typeof(ALL_chest_shaker)).transform.SetParent(chest.transform, false);
        slots.chest_rewarding_window_obj = chest;

        // The window that pays a bet back (timewarp): a "giga win" window counting up the sum, with its collect button.
        FX_MANAGER fx = all.GetComponentsInChildren<FX_MANAGER>(true)[0];
        fx.fx_a_timewarp_win_collect_prefab = Prefab("timewarp_win_collect");
        fx.fx_a_timewarp_win_collect_prefab.tag = "giga win";
        fx.fx_a_timewarp_win_collect_prefab.transform.position = new Vector3(-2000, 0, 0);
        Prefab("txt", typeof(TextMesh), typeof(money_anim_napocitavanie)).transform.SetParent(fx.fx_a_timewarp_win_collect_prefab.transform, false);
        PrefabButton(fx.fx_a_timewarp_win_collect_prefab, "button", "giga win collect", 0, true);

        // The treasure map found in a spin: the map, its sparkles and the button that claims it
        // (its shrinking switched on by the claim).
        fx.fx_pirate_map_collect_prefab = Prefab("FX_A_MAP_CLAIM_WIN");
        fx.fx_pirate_map_collect_prefab.transform.position = new Vector3(-2000, 0, 0);
        GameObject map = Prefab("map", typeof(SpriteRenderer), typeof(destroyed_fx_animator));
        map.GetComponent<destroyed_fx_animator>().enabled = false;
        map.transform.SetParent(fx.fx_pirate_map_collect_prefab.transform, false);
        Prefab("fx", typeof(ParticleSystem)).transform.SetParent(fx.fx_pirate_map_collect_prefab.transform, false);
        PrefabButton(fx.fx_pirate_map_collect_prefab, "button", "collect map reward", 0, true);
        fx.fx_pirate_map_collect_prefab.transform.Find("button").gameObject.AddComponent<scale_by_state>().enabled = false;
        if (slots.chest_preview == null) slots.chest_preview = new[] { Blank("chest_bronze"), Blank("chest_epic"), Blank("chest_legendary") };
    }

    // A button inside a prefab, at its place in a row; on or off (its collider, picture and script) as the scene has it.
    static void PrefabButton(GameObject prefab, string name, string action, int place, bool on)
    {
        GameObject b = Prefab(name, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button));
        b.GetComponent<Button>().akciaPoKliknuti = action;
        b.GetComponent<Button>().enabled = b.GetComponent<BoxCollider>().enabled = b.GetComponent<SpriteRenderer>().enabled = on;
        b.transform.SetParent(prefab.transform, false);
        b.transform.localPosition = new Vector3(2 * place, -3, 0);
    }

    // A real scene object of that name under the parent (the one another part made, else a new one)
    // with the components given.
    static GameObject SceneObject(GameObject parent, string name, params Type[] components)
    {
        Transform t = parent.GetComponentsInChildren<Transform>(true).FirstOrDefault(c => c.name == name);
        GameObject go = t != null ? t.gameObject : null;
        if (go == null)
        {
            go = new GameObject(name);
            go.SetActive(false);
            go.transform.SetParent(parent.transform);
        }
        foreach (Type c in components)
            if (go.GetComponent(c) == null) go.AddComponent(c);
        go.SetActive(true);
        return go;
    }

    static void SceneTimer(GameObject all, string name, int seconds, params Type[] components)
    {
        SceneObject(all, name, components.Concat(new[] { typeof(DateTime_CHECKER) }).ToArray()).GetComponent<DateTime_CHECKER>().odpocet_sekund = seconds;
    }

    // The resort's catalogue: RESORT_MANAGER's inspector lists, which the scene holds. It stands in for
    // the scene's own list by this rule: 100 small items, 80 medium, 22 landscapes, then one item for
    // each action the code knows (202..226), as many as RESORT_MANAGER.Start and the awards (up to
    // 226) need. Items are named by their kind and number, those the code names in comments by those
    // names; prices rise by kind, as the quests that award them do (Bet 20.000$ / 50.000$ / 100.000$).
    // An action item's background names its timer: _5 CD_YELLOW, _1 CD_BLUE, _0 CD_GREEN, _2 CD_PURPLE.
    public const int RESORT_SMALL = 100, RESORT_MEDIUM = 80, RESORT_LANDSCAPES = 22;
    public static readonly string[][] RESORT_ACTIONS =
    {
        new[] { "CARDS GAME", "RA minigame1", "_5" }, new[] { "DICE GAME", "RA minigame2", "_5" },
        new[] { "TREASURE GAME", "RA minigame3", "_5" }, new[] { "ROLL GAME", "RA minigame4", "_5" },
        new[] { "CHESTS GAME", "RA minigame5", "_5" }, new[] { "SHELL GAME", "RA minigame6", "_5" },
        new[] { "COIN GAME", "RA minigame7", "_5" }, new[] { "TREASURE HUNT", "RA minigame8", "_5" },
        new[] { "RESORT TAX", "RA money", "_2" }, new[] { "WHEEL OF FORTUNE", "RA wheel1", "_0" },
        new[] { "BONUS GAME 1", "RA bonusgame 1", "_1" }, new[] { "BONUS GAME 2", "RA bonusgame 2", "_1" },
        new[] { "BONUS GAME 3", "RA bonusgame 3", "_1" }, new[] { "BONUS GAME 4", "RA bonusgame 4", "_1" },
        new[] { "BONUS GAME 5", "RA bonusgame 5", "_1" }, new[] { "BONUS GAME 6", "RA bonusgame 6", "_1" },
        new[] { "BONUS GAME 7", "RA bonusgame 7", "_1" }, new[] { "BONUS GAME 8", "RA bonusgame 8", "_1" },
        new[] { "BONUS GAME 9", "RA bonusgame 9", "_1" }, new[] { "BONUS GAME 10", "RA bonusgame 10", "_1" },
        new[] { "BONUS GAME 11", "RA bonusgame 11", "_1" }, new[] { "BONUS GAME 12", "RA bonusgame 12", "_1" },
        new[] { "BONUS BOOSTS", "RA bonuses", "_2" }, new[] { "TREASURE CHEST", "RA chest", "_5" },
        new[] { "MEGA WHEEL", "RA wheel2", "_0" },
    };
    static readonly Dictionary<int, string> resort_named = new Dictionary<int, string>
        { { 38, "PLECIE" }, { 58, "HLINIAK" }, { 59, "SMARAGD" }, { 60, "AMETYST" }, { 65, "SAPHIRE" } };

    static void ResortCatalogue(RESORT_MANAGER r)
    {
        for (int i = 0; i < RESORT_SMALL + RESORT_MEDIUM + RESORT_LANDSCAPES; i++)
        {
            string name = resort_named.ContainsKey(i) ? resort_named[i]
                : i < RESORT_SMALL ? "SMALL ITEM " + i : i < RESORT_SMALL + RESORT_MEDIUM ? "MEDIUM ITEM " + i : "LANDSCAPE " + i;
            if (i < RESORT_SMALL) { r.resort_objekty_small.Add(Blank("resort_" + i)); r.resort_objekty_small_ceny.Add(1000); r.resort_objekty_small_nazvy.Add(name); }
            else if (i < RESORT_SMALL + RESORT_MEDIUM) { r.resort_objekty_medium.Add(Blank("resort_" + i)); r.resort_objekty_medium_ceny.Add(5000); r.resort_objekty_medium_nazvy.Add(name); }
            else { r.resort_objekty_landscapes.Add(Blank("resort_" + i)); r.resort_objekty_landscapes_ceny.Add(20000); r.resort_objekty_landscapes_nazvy.Add(name); }
        }
        var backgrounds = new Dictionary<string, Sprite>();
        for (int a = 0; a < RESORT_ACTIONS.Length; a++)
        {
            string bg = RESORT_ACTIONS[a][2];
            if (!backgrounds.ContainsKey(bg)) backgrounds[bg] = Blank("resort_action_bg" + bg);
            r.resort_objekty_WITH_ACTION.Add(Blank("resort_" + (RESORT_SMALL + RESORT_MEDIUM + RESORT_LANDSCAPES + a)));
            r.resort_objekty_WITH_ACTION_ceny.Add(50000);
            r.resort_objekty_WITH_ACTION_nazvy.Add(RESORT_ACTIONS[a][0]);
            r.resort_objekty_WITH_ACTION_akcia.Add(RESORT_ACTIONS[a][1]);
            r.resort_objekty_WITH_ACTION_background.Add(backgrounds[bg]);
        }

        // A building of the resort: its picture, collider and button, the gold effect of the selected
        // one, and its background, countdown text and "new" / "ready" marks.
        r.generic_item = Prefab("resort_item", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button), typeof(_2dxFX_GoldFX));
        r.generic_item.tag = "building";
        r.generic_item.GetComponent<Button>().akciaPoKliknuti = "resort_item";
        r.generic_item.GetComponent<_2dxFX_GoldFX>().enabled = false;
        foreach (string part in new[] { "bg", "new", "ready" })
        {
            GameObject p = Prefab(part, typeof(SpriteRenderer));
            p.GetComponent<SpriteRenderer>().enabled = false;
            p.transform.SetParent(r.generic_item.transform);
        }
        GameObject txt = Prefab("txt", typeof(TextMesh), typeof(MeshRenderer));
        txt.GetComponent<MeshRenderer>().enabled = false;
        txt.transform.SetParent(r.generic_item.transform);
    }
}
