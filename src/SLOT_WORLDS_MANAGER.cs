using System;
using System.Collections.Generic;
using UnityEngine;

// automaty (svety) v lobby: ktore su odomknute levelom, reklamou ("SECRET WORLD COUNTER") alebo kupou,
// ktore su dnes denne, a dobeh posuvu zoznamu POSUV_SVETOV
public class SLOT_WORLDS_MANAGER : MonoBehaviour
{
    public Sprite[] slot_worlds = new Sprite[0];   // obrazky automatov v poradi odomykania
    public Sprite[] buy_sprites = new Sprite[0];   // tlacidlo "buy this world" podla ceny 2000 .. 5000000
    public float dobeh = 0;   // dobeh posuvu POSUV_SVETOV, spolu prejde 10 * dobeh (tlacidlo "home posuvnik" ho vrati na x = 10)

    public static int set_poprehadzuj_index = 0;   // kolekcia svetov, 0 = zakladne poradie
    public static int level_number_add = 0;        // posun levelu odomknutia vsetkych automatov (kolekcie: -1)

    public static Sprite last_unlocked_world;
    public static int last_unlocked_world_level;   // level (cislovany od 1), na ktorom sa odomkol
    public static Sprite[] next_five_locked_worlds = new Sprite[5];
    public static int[] next_five_locked_worlds_lvls = { -1, -1, -1, -1, -1 };   // level (od 0) odomknutia

    public static int daily_world_index = -1;
    public static int daily_world_index2 = -1;

    const int LEVELOV_NA_SVET = 5;

    // reklamne miesta v lobby, kazde s odpoctom LOBBY_SVETY_ACTION_REWARD_1..3
    static string[] LOBBY_REKLAMY = { "open_world_ACTION_LOBBY_500", "open_world_ACTION_LOBBY_750", "open_world_ACTION_LOBBY_1000" };
    int kontrola_reklam = 0;

    public static string[] ML_ACTION_LEVELS = {
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_greece;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_cosmos;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_inferno;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_underwater;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_djins;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_masquarade;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_circus;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_kings_quest;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_amazon_tribe;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_godsofegypt;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_pharaohs;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_pirates;vypnute_bonusy=,"
    };

    // bonusove levely po megalinii (SLOTS.Tick.cs: m = 19, 49, 40, 43, 22, 36, 9, 12, 18, 39), mod podla tej megalinie
    public static string[] ML_BONUS_LEVELS = {
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_kings_quest;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_vegas;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_party;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_cruise;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_amazon_tribe;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_pirates;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_underwater;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_djins;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_circus;vypnute_bonusy=,",
        "ACTION_LEVEL;aktivne_bonusy=,BIG_MODE_party;vypnute_bonusy=,"
    };

    // mody, ktore SLOTS pri spine zapocitava (Button.MODE_ + nazov)
    static string[] MODY = {
        "200_300", "bombs", "casino_frames", "collectable_2x_luck", "collectable_2x_win", "collectable_exp_boost",
        "collectable_free_spin", "collectable_hyper_speed", "diagonalne_magicke_linie", "double_lines", "explosion_lines",
        "extra_2x3x4x5x", "extra_bar", "extra_chest", "extra_experience_stars", "extra_maps", "extra_megaitem",
        "extra_minigames", "extra_platinum", "extra_quick_hit", "extra_scatter", "extra_tap_experience", "extra_tap_money",
        "extra_vulcano", "extra_wild", "frozen_lines", "jackpot_big", "jackpot_great", "jackpot_mega_big", "jackpot_mini",
        "jackpot_small", "lucky_777", "mega_vulcano", "timewarp_return_bet"
    };

    // temy sveta, podla ktorych SLOTS.PRIDAJ_MEGALINIU_PODLA_HASHU_A_PORADIA_LEVELU prinasa megalinie (Button.BIG_MODE_ + nazov)
    static string[] BIG_MODY = {
        "amazon_tribe", "circus", "cosmos", "cruise", "djins", "godsofegypt", "greece", "inferno",
        "kings_quest", "masquarade", "party", "pharaohs", "pirates", "ponies", "underwater", "vegas"
    };

    // 6 roznych modov pre svet a jedna tema (BIG_MODE_), pre to iste seed vzdy tie iste: "a,b,c,d,e,f,BIG_MODE_g"
    public static string vyber6modov(int seed)
    {
        System.Random nahoda = new System.Random(seed);
        List<string> vybrane = new List<string>();
        // MODY must hold at least six distinct entries, or this loop never ends. A mode drawn
        // twice is skipped.
        while (vybrane.Count < 6)
        {
            string mod = MODY[nahoda.Next(MODY.Length)];
            if (!vybrane.Contains(mod)) vybrane.Add(mod);
        }
        // The theme comes from the same generator after the modes, so changing MODY also changes
        // the theme a seed gives.
        vybrane.Add("BIG_MODE_" + BIG_MODY[nahoda.Next(BIG_MODY.Length)]);
        return string.Join(",", vybrane.ToArray());
    }

    void Start()
    {
        refresh_slot_worlds_visual();
    }

    void FixedUpdate()
    {
        if (dobeh > 0.001f || dobeh < -0.001f)
        {
            // POSUV_SVETOV must exist whenever dobeh is not near zero.
            GameObject.Find("POSUV_SVETOV").transform.position += ALL.newVector3(dobeh, 0, 0);
            // Each step moves 90 % of the previous one, so a dobeh of 2 travels about 20 units
            // before it drops under 0.001.
            dobeh *= 0.9f;
        }
        // Fifty fixed steps make one second only at a 0.02 s fixed timestep.
        if (++kontrola_reklam % 50 == 0) refresh_lobby_reklamy();   // raz za sekundu: dobehnuty odpocet miesto ukaze
    }

    // reklamne miesto v lobby je ukazane, len kym je jeho odpocet hotovy
    void refresh_lobby_reklamy()
    {
        foreach (Button miesto in FindObjectsOfType<Button>())
        {
            int i = Array.IndexOf(LOBBY_REKLAMY, miesto.akciaPoKliknuti);
            if (i < 0) continue;
            DateTime_CHECKER odpocet = GameObject.Find("LOBBY_SVETY_ACTION_REWARD_" + (i + 1)).GetComponent<DateTime_CHECKER>();
            odpocet.tick();
            // The collider follows the sprite, so a hidden spot cannot be tapped.
            miesto.GetComponent<SpriteRenderer>().enabled = miesto.GetComponent<BoxCollider>().enabled = odpocet.ready_to_action;
        }
    }

    // level (od 0), od ktoreho je automat na pozicii p odomknuty
    static int level_odomknutia(int p)
    {
        // Each world bought through the secret counter lowers every threshold by five levels. With
        // add 0, position 3 opens at level 15, or at level 5 once the counter is 2. The result can
        // go negative, and then that position is open from the start.
        return (p - PlayerPrefs.GetInt("SECRET WORLD COUNTER")) * LEVELOV_NA_SVET + level_number_add;
    }

    bool je_odomknuty(int p)
    {
        // The purchase flag is kept per sprite name and per collection, e.g.
        // "<name>[0]_unlocked_via_money". A world bought in one collection stays locked in
        // another.
        return PlayerPrefs.GetInt("level") >= level_odomknutia(p) ||
               PlayerPrefs.GetInt(slot_worlds[p].name + "[" + set_poprehadzuj_index + "]" + "_unlocked_via_money") == 1;
    }

    // automat, ktory sa odomkol prave na terajsom leveli
    public Sprite new_world_unlocked_on_change_sprite
    {
        get
        {
            // Position 0 is skipped, so the first world is never reported as newly opened.
            for (int p = 1; p < slot_worlds.Length; p++)
            {
                if (level_odomknutia(p) == PlayerPrefs.GetInt("level")) return slot_worlds[p];
            }
            return null;
        }
    }

    // pozicia v lobby -> cislo sveta (open_world_N) podla kolekcie
    public int namapuj_index(int i)
    {
        int[] poradie = new int[slot_worlds.Length];
        for (int k = 0; k < poradie.Length; k++) poradie[k] = k;
        if (set_poprehadzuj_index != 0)
        {
            System.Random nahoda = new System.Random(set_poprehadzuj_index);
            // This is a seeded Fisher-Yates shuffle, so the same collection index always gives the
            // same order.
            for (int k = poradie.Length - 1; k > 0; k--)
            {
                int m = nahoda.Next(k + 1);
                int pom = poradie[k];
                poradie[k] = poradie[m];
                poradie[m] = pom;
            }
        }
        // i must be a position below slot_worlds.Length.
        return poradie[i];
    }

    public void refresh_slot_worlds_visual()
    {
        refresh_lobby_reklamy();
        // This also guards slot_worlds[posledny] below, which needs at least one world.
        if (slot_worlds.Length == 0) return;   // bez automatov nie je co ukazat

        int level = PlayerPrefs.GetInt("level");
        int posledny = 0;   // posledny automat odomknuty levelom
        while (posledny + 1 < slot_worlds.Length && level >= level_odomknutia(posledny + 1)) posledny++;

        last_unlocked_world = slot_worlds[posledny];
        // The +1 turns the 0-based threshold into the 1-based level this field holds.
        last_unlocked_world_level = level_odomknutia(posledny) + 1;
        for (int b = 0; b < 5; b++)
        {
            int p = posledny + 1 + b;
            next_five_locked_worlds[b] = p < slot_worlds.Length ? slot_worlds[p] : null;
            next_five_locked_worlds_lvls[b] = p < slot_worlds.Length ? level_odomknutia(p) : -1;
        }

        // denne svety: dva z odomknutych, meni sa kazdy den
        List<int> odomknute = new List<int>();
        for (int p = 0; p < slot_worlds.Length; p++)
        {
            if (je_odomknuty(p)) odomknute.Add(namapuj_index(p));
        }
        // This is whole days since DateTime's zero tick, taken modulo the number of open worlds,
        // so the pick changes once a day by ALL.DATETIME_NOW. With no open world it divides by
        // zero.
        int den = (int)(ALL.DATETIME_NOW.Ticks / TimeSpan.TicksPerDay % odomknute.Count);
        daily_world_index = odomknute[den];
        // The second pick lies half the list further on. With 5 open worlds and den 3 it is entry
        // (3 + 2) % 5 = 0. With a single open world both picks are the same.
        daily_world_index2 = odomknute[(den + odomknute.Count / 2) % odomknute.Count];

        foreach (Button svet in FindObjectsOfType<Button>())
        {
            if (!svet.akciaPoKliknuti.StartsWith("open_world_")) continue;
            // The position comes from the button's sprite, not its action, because the action is
            // rewritten below with the mapped number.
            int p = Array.IndexOf(slot_worlds, svet.GetComponent<SpriteRenderer>().sprite);
            if (p < 0) continue;

            bool odomknuty = je_odomknuty(p);
            // The action is rewritten on every refresh and keeps the open_world_ prefix checked
            // above.
            svet.akciaPoKliknuti = "open_world_" + namapuj_index(p);
            svet.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = !odomknuty;
            svet.transform.Find("buy2").GetComponent<SpriteRenderer>().enabled = false;
            foreach (Button kup in svet.GetComponentsInChildren<Button>())
            {
                if (kup.akciaPoKliknuti != "buy this world") continue;
                // The price sprite grows with the distance past the last world opened by level.
                // With posledny 4, position 5 takes buy_sprites[0], position 7 takes
                // buy_sprites[2], and positions further than the array take the last one.
                // buy_sprites must not be empty.
                kup.GetComponent<SpriteRenderer>().sprite = buy_sprites[Mathf.Clamp(p - posledny - 1, 0, buy_sprites.Length - 1)];
                kup.GetComponent<SpriteRenderer>().enabled = !odomknuty;
                kup.GetComponent<BoxCollider>().enabled = !odomknuty;
            }
        }
    }
}
