/*
 * Acts as a camera-hosted hub for the space world: it holds effect prefabs and sprite tables,
 * turns the static vibration request flags into short or long Android vibrations each frame, and
 * maps element letters to indices through the six-letter PRVKY string. SpawnBazzar and SpawnShop
 * clear the shop_items container, stack one prefab per bazaar entry or mission, and publish the
 * list height in vyska_itemov_shopu. During the intro a random world spawns every 0.25 s while the
 * lightspeed particles emit, and FixedUpdate grows each one by 4% per step until it is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using AndroidVibration;

// hlavny skript vesmirneho sveta na kamere: prefaby efektov, obchod (bazar / misie), vibracie
public class GameEngine : MonoBehaviour {

    public static bool OPTIONS_OPENED = false;
    public static bool last_opened_shoplist_is_right = false;
    public static bool vibration = true;
    public static bool tick_vibration = false;
    public static bool tick_strong_vibration = false;
    public static float vyska_itemov_shopu = 0;
    public static float POMER_STRAN_ZARIADENI_KOEFICIENT = 0;
    public static int SCORE = 0;

    public GameObject coin_fx_prefab;
    public GameObject dia_fx_prefab;
    public GameObject reward_FX_optimized;
    public GameObject reward_FX_red;
    public GameObject reward_FX2_blue;
    public Sprite[] shop_item_elements_list;            // 6 elementov, potom 6 ich prazdnych verzii
    public Sprite[] upgrade_icon_list;
    public Sprite[] shop_item_reward_icon;
    public Sprite sr_nadpis_bazzar;
    public Sprite sr_nadpis_missions;
    public Sprite money_collect_prefab_on;
    public Sprite money_collect_prefab_off;

    public GameObject bazzar_item_prefab;
    public GameObject mission_item_prefab;
    public GameObject text_vpredu_prefab;
    public GameObject preletajuci_svet_prefab;
    public float vyska_itemu = 2.2f;

    const string PRVKY = "NDFLTS";
    List<GameObject> preletajuce_svety = new List<GameObject>();

    void Awake()
    {
        // Width over height, e.g. 1920x1080 gives about 1.78; the float cast avoids integer
        // division.
        POMER_STRAN_ZARIADENI_KOEFICIENT = (float)Screen.width / Screen.height;
    }

    void Update()
    {
        // One-shot requests: each flag is cleared before vibrating, so one set gives at most one
        // vibration, and a stored vibration value of 0 allows it.
        if (tick_vibration)
        {
            tick_vibration = false;
            if (vibration && PlayerPrefs.GetInt("vibration") == 0) VibrationManager.Vibrate(25);
        }
        if (tick_strong_vibration)
        {
            tick_strong_vibration = false;
            if (vibration && PlayerPrefs.GetInt("vibration") == 0) VibrationManager.Vibrate(75);
        }
    }

    public static int premen_element_na_index(char element)
    {
        // Case-insensitive; letters outside PRVKY give -1.
        return PRVKY.IndexOf(char.ToUpper(element));
    }

    public static char premen_index_na_element(int index)
    {
        // index must be 0 to 5.
        return PRVKY[index];
    }

    public string time_prepocet(float cas)
    {
        return ALL.time_prepocet(cas);
    }

    // bazar: polozky, ktore hrac uz moze kupit
    public void SpawnBazzar()
    {
        Transform zoznam = zmaz_shop_items();
        int pocet = 0;
        for (int i = 0; i < BM_MANAGER.bazzar_itemy.Length; i++)
        {
            string item = ALL.BM_MANAGER_LINK.get_bazzar_item(i);
            // Locked items take no row, so pocet, not i, sets the vertical slot.
            if (item == string.Empty) continue;
            string[] casti = item.Split(',');
            GameObject obj = Instantiate(bazzar_item_prefab, zoznam);
            obj.transform.localPosition = ALL.newVector3(0, pocet * vyska_itemu, 0);
            obj.transform.Find("name").GetComponent<TextMesh>().text = casti[0];
            // casti[2] picks the in or out child sprite and casti[4] the graphic index.
            obj.transform.Find("item_" + casti[2]).GetComponent<SpriteRenderer>().sprite = GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().get_graphic_by_index(casti[2], int.Parse(casti[4]));
            obj.transform.Find("bg_in").GetComponent<SpriteRenderer>().enabled = casti[2] == "in";
            obj.transform.Find("bg_out").GetComponent<SpriteRenderer>().enabled = casti[2] == "out";
            pocet++;
        }
        vyska_itemov_shopu = pocet * vyska_itemu;
    }

    // misie
    public void SpawnShop()
    {
        Transform zoznam = zmaz_shop_items();
        int pocet = 0;
        for (int i = 0; i < BM_MANAGER.current_missions_list.Count; i++)
        {
            if (BM_MANAGER.current_missions_list[i] == string.Empty) continue;
            string[] casti = BM_MANAGER.current_missions_list[i].Split(',');
            GameObject obj = Instantiate(mission_item_prefab, zoznam);
            obj.transform.localPosition = ALL.newVector3(0, pocet * vyska_itemu, 0);
            obj.transform.Find("item_name").GetComponent<TextMesh>().text = casti[0];
            AdventureItemScript misia = obj.GetComponent<AdventureItemScript>();
            misia.mission_index = i;
            misia.total_time_needed = int.Parse(casti[5]);
            // Status values 2 and 3 set odpocet_plnenia; field 5 holds the needed time in seconds.
            misia.odpocet_plnenia = casti[7] == "2" || casti[7] == "3";
            // Called only after the fields above are assigned.
            misia._Start();
            pocet++;
        }
        vyska_itemov_shopu = pocet * vyska_itemu;
    }

    Transform zmaz_shop_items()
    {
        Transform zoznam = GameObject.Find("shop_items").transform;
        foreach (Transform item in zoznam)
        {
            // Destroy takes effect at the end of the frame, so the old rows still exist while the
            // new ones are added.
            Destroy(item.gameObject);
        }
        return zoznam;
    }

    // text letiaci pred vsetkym ostatnym
    public void FX_TEXT_ADV_VPREDU(string text, Vector3 pos)
    {
        GameObject obj = Instantiate(text_vpredu_prefab, ALL.newVector3(pos.x, pos.y, -95), default(Quaternion));
        obj.GetComponent<TextMesh>().text = text;
    }

    public static void attack_destroy_AI_worldpart(int index)
    {
        GameObject svet = GameObject.Find("WORLD");
        Instantiate(ALL.GAMEENGINE_LINK.reward_FX_red, GameObject.Find("bg_" + (index + 1)).transform.position + ALL.newVector3(0, 0, -10), default(Quaternion));
        // Clears the part in the save of SAVE_MANAGER.last_randomized_planet_index.
        PlayerPrefs.SetString("player_world_" + SAVE_MANAGER.last_randomized_planet_index + "_index_" + index, string.Empty);
        // The WORLD child is looked up as bg_(index - 5), e.g. index 7 maps to bg_2.
        svet.GetComponent<WORLD_MANAGER>().set_world_look(svet.transform.Find("bg_" + (index + 1 - 6)), index, string.Empty);
        svet.GetComponent<Zemetras>().time = 10;
    }

    public void PLAYER_HAS_ATTACK_MIDDLE4()
    {
        GameObject.Find("WORLD").GetComponent<Zemetras>().time = 10;
    }

    public void explo_bg_particles_affect(Vector3 pos)
    {
        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<ParticleSystem>().Emit(20);
    }

    // intro: okolo kamery preletuju nahodne svety
    public void INTRO_PRELIETAVANIE_SVETOV()
    {
        // Spawns at once and then every 0.25 s until cancelled.
        InvokeRepeating("spawni_preletajuci_svet", 0, 0.25f);
    }

    public void INTRO_ZRUS_PRELIETAVANIE_SVETOV()
    {
        CancelInvoke("spawni_preletajuci_svet");
        // Destroys the worlds still flying and empties the list so FixedUpdate no longer touches
        // them.
        foreach (GameObject svet in preletajuce_svety)
        {
            Destroy(svet);
        }
        preletajuce_svety.Clear();
    }

    public void spawni_preletajuci_svet()
    {
        // svety preletuju, kym intro ide svetelnou rychlostou (stav 4 az 7)
        if (!GameObject.Find("fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission)
        {
            CancelInvoke("spawni_preletajuci_svet");
            return;
        }
        // Spawned 50 units ahead of the camera at a random offset, starting at 0.05 scale.
        GameObject svet = Instantiate(preletajuci_svet_prefab, transform.position + ALL.newVector3(Random.Range(-8f, 8f), Random.Range(-5f, 5f), 50), default(Quaternion));
        svet.transform.localScale = Vector3.one * 0.05f;
        GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().set_RANDOM_world_visual(svet, Color.white);
        preletajuce_svety.Add(svet);
    }

    void FixedUpdate()
    {
        // Iterates backwards so RemoveAt skips nothing; growing 4% per step from 0.05, a world
        // passes scale 3 after about 105 steps.
        for (int i = preletajuce_svety.Count - 1; i >= 0; i--)
        {
            preletajuce_svety[i].transform.localScale *= 1.04f;
            if (preletajuce_svety[i].transform.localScale.x > 3)
            {
                Destroy(preletajuce_svety[i]);
                preletajuce_svety.RemoveAt(i);
            }
        }
    }
}
