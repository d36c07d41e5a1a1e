using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The Unity host's part for this game, and no more: it builds what the scene would have held and
// the scripts don't find by name (the main camera with the game's main scripts, ALL's holder),
// runs the stand-in's player loop, and clicks the game's buttons through Input.
public static partial class Host
{
    public static GameObject camera;
    const int WORLDS = 71;   // open_world_0 .. open_world_70

    // Loads the "scene": every object exists before any Awake runs, as in Unity.
    public static void Load()
    {
        PlayerLoop.Reset();
        Application.loadScene = () => Load();   // Application.LoadLevel(0) loads this scene again
        prefabs.Clear();
        camera = new GameObject("Main Camera");
        camera.SetActive(false);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        SLOTS slots = camera.AddComponent<SLOTS>();
        camera.AddComponent<GameEngine>();
        camera.AddComponent<SOUND_MANAGER>().zvuky_postupne_itemy = new[] { Clip("posun1"), Clip("posun2"), Clip("posun3") };
        camera.AddComponent<goTo2>();
        camera.AddComponent<BM_MANAGER>();
        camera.AddComponent<SystemZaznamenaniaKliknutia2>();
        GameObject all = new GameObject("ALL");
        all.SetActive(false);
        all.AddComponent<ALL>();
        // The managers that ALL.Awake and the buttons find by type, not by name.
        foreach (Type manager in new[] { typeof(QUESTS_MANAGER), typeof(Soundtrack), typeof(FX_MANAGER), typeof(SLOT_WORLDS_MANAGER),
            typeof(zapni_vypni_blur), typeof(RESORT_MANAGER), typeof(Purchaser) })
        {
            GameObject holder = new GameObject(manager.Name);
            holder.transform.SetParent(all.transform);
            holder.AddComponent(manager);
        }
        Inspector(slots, all.GetComponentsInChildren<RESORT_MANAGER>(true)[0], all.GetComponentsInChildren<SLOT_WORLDS_MANAGER>(true)[0]);
        // Each part of the game adds what its jobs need of the scene (start/Host.*.cs).
        SceneSpins(slots, all);
        SceneWorlds(slots, all);
        SceneMinigames(slots, all);
        SceneBonusGames(slots, all);
        SceneQuestsResort(slots, all);
        SceneShopAds(slots, all);
        SceneSpace(slots, all);
        foreach (MonoBehaviour script in camera.GetComponents<MonoBehaviour>().Concat(all.GetComponentsInChildren<MonoBehaviour>(true)))
            BlankArt(script);
        // What the scene shows before any script writes it: the title screen (world menu) is up,
        // the statistics tool is off, the experience bar reads 0%.
        GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled = false;
        GameObject.Find("txt_experience").GetComponent<TextMesh>().text = "0%";
        GameObject.Find("txt_total_win").GetComponent<TextMesh>().text = "$ 0";

        camera.SetActive(true);
        all.SetActive(true);
        Settle();
    }

    // Inspector fields that the scene sets and the jobs need: blank art, prefabs carrying their scripts.
    static void Inspector(SLOTS slots, RESORT_MANAGER resort, SLOT_WORLDS_MANAGER worlds)
    {
        // The lobby's slot worlds: their pictures, ten symbols each, and their buttons, which the
        // worlds manager finds by type and locks or unlocks.
        worlds.slot_worlds = Enumerable.Range(0, WORLDS).Select(p => Blank("world_" + p)).ToArray();
        for (int p = 0; p < WORLDS; p++)
        {
            GameObject b = new GameObject("world_button_" + p);
            b.SetActive(false);
            b.AddComponent<SpriteRenderer>().sprite = worlds.slot_worlds[p];
            b.AddComponent<BoxCollider>();
            b.AddComponent<Button>().akciaPoKliknuti = "open_world_" + p;
            b.transform.position = new Vector3(-1000, 0, 0);
            b.transform.SetParent(worlds.transform);
            b.SetActive(true);
        }
        slots.item_prefab = Prefab("item", typeof(SpriteRenderer), typeof(item_showoff), typeof(Recycle));
        slots.item_prefab.tag = "item";
        Prefab("za", typeof(SpriteRenderer)).transform.SetParent(slots.item_prefab.transform);
        Prefab("pred", typeof(SpriteRenderer)).transform.SetParent(slots.item_prefab.transform);
        slots.item_sprites = Enumerable.Range(0, WORLDS * 10).Select(i => Blank("item_" + i / 10 + "_" + i % 10)).ToList();
        slots.items_win_ramiky = new List<Sprite> { Blank("win_frame_1"), Blank("win_frame_2"), Blank("win_frame_3") };
        slots.start_spin_btn = Blank("start_spin_btn");
        slots.stop_spin_btn = Blank("stop_spin_btn");
        slots.resume_spin_btn = Blank("resume_spin_btn");
        foreach (var f in typeof(RESORT_MANAGER).GetFields())
            if (f.GetValue(resort) == null && f.FieldType.IsGenericType) f.SetValue(resort, Activator.CreateInstance(f.FieldType));
    }

    // The art, sounds and scene objects that the scene gives a script's fields: a blank one of each,
    // named as the field (a scene object no script made is the stand-in's placeholder).
    static void BlankArt(MonoBehaviour script)
    {
        foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static))
        {
            if (f.FieldType == typeof(Sprite) && f.GetValue(script) == null) f.SetValue(script, Blank(f.Name));
            if (f.FieldType == typeof(AudioClip) && f.GetValue(script) == null) f.SetValue(script, Clip(f.Name));
            if (f.FieldType == typeof(GameObject) && ReferenceEquals(f.GetValue(script), null)) f.SetValue(script, GameObject.Find(f.Name));
        }
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    static partial void SceneSpins(SLOTS slots, GameObject all);
    static partial void SceneWorlds(SLOTS slots, GameObject all);
    static partial void SceneMinigames(SLOTS slots, GameObject all);
    static partial void SceneBonusGames(SLOTS slots, GameObject all);
    static partial void SceneQuestsResort(SLOTS slots, GameObject all);
    static partial void SceneShopAds(SLOTS slots, GameObject all);
    static partial void SceneSpace(SLOTS slots, GameObject all);

    // A blank sprite, as the scene's art would be.
    static Sprite Blank(string name) { return new Sprite { name = name }; }

    static readonly List<GameObject> prefabs = new List<GameObject>();   // the scene's prefabs and their parts

    // A prefab carrying the components that the code expects on its clones.
    static GameObject Prefab(string name, params Type[] components)
    {
        GameObject go = GameObject.Prefab(name);
        prefabs.Add(go);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    // Runs frames until no spin, reward or button lock is in progress for two seconds.
    public static int Settle(int maxFrames = 60 * 120)
    {
        int quiet = 0, frames = 0;
        while (quiet < 120 && frames < maxFrames && !PlayerLoop.quit)
        {
            PlayerLoop.Frame();
            frames++;
            bool busy = SLOTS.spinning_in_progress || SLOTS.auto_spin_TODO > 0 || Button.min_time_to_press_any_button_again > 0;
            quiet = busy ? 0 : quiet + 1;
        }
        return frames;
    }

    // Taps a button as a player's hand can: a scene button with that action (else one named so, a
    // resort building) that is on screen, brought to the camera's middle in front of the rest for the
    // tap. Not tapped, and said so: a button whose collider is off or whose window is hidden (moved off
    // the screen by its goTo2 state, or shrunk away); an action that only a prefab's button carries
    // (a minigame's, a bonus game's, a help's) while no live copy is on screen; a numbered action
    // whose fellow (the same words, another number) a scene button carries, as the code writes which
    // one it carries (the daily bonus window), or a confirm, which it writes onto its window's YES (the
    // resort's buy or sell). A button is made up only for an action whose control the code never names.
    // "hold ACTION" keeps the finger on the button for a second (a long press). The tap lasts until the
    // Invokes it started (3 s at most) have run, so what they give shows in this action's report.
    public static void Click(string action)
    {
        if (Keys(action) || ReelsChance(action)) return;
        int held = action.StartsWith("hold ") ? 60 : 1;
        if (held > 1) action = action.Substring(5);
        Button[] all = UnityEngine.Object.FindObjectsOfType<Button>();
        Button[] carriers = all.Where(b => b.akciaPoKliknuti == action).ToArray();
        if (carriers.Length == 0) carriers = all.Where(b => b.name == action).ToArray();
        Button scene = carriers.FirstOrDefault(OnScreen);
        string stem = action.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
        if (scene == null && (carriers.Length > 0 || prefabs.Any(p => p.GetComponent<Button>() != null && p.GetComponent<Button>().akciaPoKliknuti == action)
            || stem != action && all.Any(b => b.akciaPoKliknuti != null && b.akciaPoKliknuti.StartsWith(stem) && b.akciaPoKliknuti.Length > stem.Length && b.akciaPoKliknuti.Substring(stem.Length).All(char.IsDigit))
            || action.EndsWith(" CONFIRM") && all.Any(b => b.akciaPoKliknuti != null && b.akciaPoKliknuti.EndsWith(" CONFIRM"))))
        {
            Console.WriteLine("   " + action + ": not on screen");
            return;
        }
        GameObject go = scene != null ? scene.gameObject : new GameObject(action);
        Vector3 was = go.transform.position;
        if (scene == null)
        {
            go.AddComponent<BoxCollider>();
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<Button>().akciaPoKliknuti = action;
        }
        go.transform.position = camera.transform.position + new Vector3(0, 0, 1);
        var moving = new List<goTo2>();   // the button and its windows, held still under the finger
        for (Transform t = go.transform; t != null; t = t.parent)
            if (t.GetComponent<goTo2>() != null && t.GetComponent<goTo2>().enabled) moving.Add(t.GetComponent<goTo2>());
        foreach (goTo2 g in moving) g.enabled = false;
        PlayerLoop.Frame();
        Vector3 point = Camera.main.WorldToScreenPoint(go.transform.position);
        Input.SetPointer(point, true);
        for (int f = 0; f < held; f++) PlayerLoop.Frame();
        Input.SetPointer(point, false);
        PlayerLoop.Frame();
        foreach (goTo2 g in moving) if (g != null) g.enabled = true;
        Settle();
        for (int f = 0; f < 180 && go != null && go.GetComponent<Button>().IsInvoking(); f++) PlayerLoop.Frame();   // its Invokes (3 s)
        if (scene == null) UnityEngine.Object.Destroy(go);
        else if (go != null) go.transform.position = was;
        PlayerLoop.Frame();
    }

    // A button is on screen while its collider is on and no window that holds it is hidden: shrunk to
    // nothing, or sent by its goTo2 state to a place outside the screen. The game's screen reaches
    // 7 up and down from its middle (the code takes the level up window as shown below y = 7).
    static bool OnScreen(Button b)
    {
        if (b.GetComponent<BoxCollider>() == null || !b.GetComponent<BoxCollider>().enabled) return false;
        Camera cam = Camera.main;
        for (Transform t = b.transform; t != null; t = t.parent)
        {
            if (Mathf.Abs(t.localScale.x) < 0.01f || Mathf.Abs(t.localScale.y) < 0.01f) return false;
            goTo2 g = t.GetComponent<goTo2>();
            if (g == null || !g.enabled) continue;
            Vector3 to = g.list_of_pos[g.state] + (t.parent != null ? t.parent.position : Vector3.zero) - cam.transform.position;
            if (Mathf.Abs(to.x) >= 7 * cam.aspect || Mathf.Abs(to.y) >= 7) return false;
        }
        return true;
    }

    public static string Report()
    {
        return "money " + PlayerPrefs.GetInt("money")
            + ", total bet " + GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text
            + " (bet " + PlayerPrefs.GetInt("bet") + ", lines " + PlayerPrefs.GetInt("lines") + ")"
            + ", level " + PlayerPrefs.GetInt("level") + ", experience " + GameObject.Find("txt_experience").GetComponent<TextMesh>().text
            + " (spins " + PlayerPrefs.GetInt("spin_counter") + ")"
            + ", jackpot " + PlayerPrefs.GetInt("jackpot")
            + ", world " + PlayerPrefs.GetInt("world")
            + string.Concat(camera.GetComponent<SLOTS>().MEGALINE_EVENTS.Where(e => e != null && GameObject.Find(e.name) != null)
                .Select(e => e.name).Distinct().Select(e => ", bonus game " + e));   // a megaline's event on screen
    }

    // The PlayerPrefs keys whose value differs between two snapshots.
    public static IEnumerable<string> Changes(Dictionary<string, object> before, Dictionary<string, object> after)
    {
        foreach (var kv in after.OrderBy(kv => kv.Key, StringComparer.Ordinal))
        {
            object old;
            if (!before.TryGetValue(kv.Key, out old)) yield return kv.Key + " = " + kv.Value;
            else if (!old.Equals(kv.Value)) yield return kv.Key + ": " + old + " -> " + kv.Value;
        }
        foreach (string key in before.Keys.Where(k => !after.ContainsKey(k))) yield return key + " deleted";
    }
}
