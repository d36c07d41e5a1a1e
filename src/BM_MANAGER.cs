/*
 * Holds the static bazaar catalogue and the player's mission list, both as comma-separated
 * strings. Awake registers the instance in ALL.BM_MANAGER_LINK and reloads the missions from
 * PlayerPrefs; change_mission_status rewrites one field of a mission and saves it back under the
 * same index. Bazaar entries are gated by player level through a parallel level table, and
 * new_items_after_levelup collects the entries unlocked at exactly the current level and raises
 * the right-shop flag. refreshni_fazu_hry counts occupied world slots to derive the game phase and
 * then refreshes the shields.
 */
using UnityEngine;
using System.Collections.Generic;

// bazar (katalog casti sveta) a misie vesmirneho sveta
// cast sveta: "meno,elementy,in|out,postavenie,index grafiky,cena" (ako v SAVE_MANAGER)
// misia (PlayerPrefs "player_mission_" + i): "meno,elementy,..,..,..,potrebny cas v sec,..,stav,zaciatok plnenia"
public class BM_MANAGER : MonoBehaviour {

    public static bool NEW_ITEM_IN_LEFT_SHOP = false;
    public static bool NEW_ITEM_IN_RIGHT_SHOP = false;
    public static List<string> current_missions_list = new List<string>();
    public static List<string> new_leveluped_bazzar_itemlist = new List<string>();

    public static readonly string[] bazzar_itemy = {
        "Green Valley,N,in,ccN,5,1000",
        "Sand Desert,D,in,cccD,1,1100",
        "Frost Spikes,F,in,ccF,2,1300",
        "Molted Core,L,in,cccL,3,1500",
        "Primal wood,T,in,ccmT,4,2000",
        "Salt Crystals,S,in,cccS,6,2500",
        "Green Moon,N,out,cN,1,1200",
        "Sand Moon,D,out,cD,2,1300",
        "Frost Moon,F,out,cF,3,1500",
        "Lava Moon,L,out,cL,4,1700",
        "Wood Moon,T,out,cT,5,2200",
        "Crystal Moon,S,out,cS,6,2700"
    };
    // level hraca (PLAYER_LEVEL), od ktoreho sa polozka da kupit v bazari
    static readonly int[] bazzar_itemy_level = { 0, 1, 2, 3, 4, 5, 1, 1, 2, 3, 4, 5 };

    /// <summary>
    /// Position of the status field in a split mission string, the eighth comma-separated part.
    /// </summary>
    const int STAV_MISIE = 7;

    void Awake()
    {
        ALL.BM_MANAGER_LINK = this;
        current_missions_list = new List<string>();
        // A missing count key reads as 0 from PlayerPrefs.GetInt, which leaves the list empty.
        for (int i = 0; i < PlayerPrefs.GetInt("player_missions_max_items"); i++)
        {
            current_missions_list.Add(PlayerPrefs.GetString("player_mission_" + i));
        }
    }

    // polozka bazara, ak ju hrac uz moze kupit
    public string get_bazzar_item(int index)
    {
        // Locked items come back as an empty string, not null; SpawnBazzar skips those.
        if (bazzar_itemy_level[index] > PlayerPrefs.GetInt("PLAYER_LEVEL")) return string.Empty;
        return bazzar_itemy[index];
    }

    // nahodne planety mozu mat akukolvek polozku
    public string FOR_RANDOM_get_bazzar_item(int index)
    {
        return bazzar_itemy[index];
    }

    public static int nahodny_index_itemu_ktory_je_mozne_postavit(string typ)
    {
        List<int> indexy = new List<int>();
        for (int i = 0; i < bazzar_itemy.Length; i++)
        {
            // Field 2 is the in/out placement; typ must match at least one entry, because with no
            // match the list is empty and indexing it throws.
            if (bazzar_itemy[i].Split(',')[2] == typ) indexy.Add(i);
        }
        return indexy[Random.Range(0, indexy.Count)];
    }

    public static void new_items_after_levelup()
    {
        new_leveluped_bazzar_itemlist = new List<string>();
        for (int i = 0; i < bazzar_itemy.Length; i++)
        {
            // Exact equality, so only items unlocked at this level are listed; e.g. level 1 yields
            // Sand Desert, Green Moon and Sand Moon.
            if (bazzar_itemy_level[i] == PlayerPrefs.GetInt("PLAYER_LEVEL")) new_leveluped_bazzar_itemlist.Add(bazzar_itemy[i]);
        }
        if (new_leveluped_bazzar_itemlist.Count > 0) NEW_ITEM_IN_RIGHT_SHOP = true;
    }

    public static void change_mission_status(int index, string stav)
    {
        string[] casti = current_missions_list[index].Split(',');
        casti[STAV_MISIE] = stav;
        current_missions_list[index] = string.Join(",", casti);
        PlayerPrefs.SetString("player_mission_" + index, current_missions_list[index]);
    }

    // asteroid dopadol na prazdnu vnutornu cast sveta (-1 = ziadna nebola volna)
    public static void set_asteroid_on_index(int index)
    {
        if (index < 0) return;
        PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index, "Asteroid,,in,,32,0");
    }

    // faza hry rastie s obsadenymi castami hracovho sveta (0-6)
    public void refreshni_fazu_hry()
    {
        int obsadene = 0;
        for (int i = 0; i < 13; i++)
        {
            if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) != string.Empty) obsadene++;
        }
        // Integer division: 13 occupied slots give phase 6, 5 slots give phase 2.
        PlayerPrefs.SetInt("Faza hry", obsadene / 2);
        refreshni_fazu_hry_VISUAL();
    }

    public static void refreshni_fazu_hry_VISUAL()
    {
        GameObject.Find("WORLD_MAIN").GetComponent<WORLD_auto_sizer>().set_shields_automaticaly();
    }
}
