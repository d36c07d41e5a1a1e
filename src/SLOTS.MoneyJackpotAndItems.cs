/*
 * Formats and animates the money, total-win, experience and jackpot counters shown in TextMesh
 * objects, builds the per-reel symbol sequences, re-skins item sprites for the current world and
 * spawns the reward chest window. Most counters hold no separate displayed value: each refresh
 * parses the number back out of the text, moves it one step toward a target with postupny_nabiehac
 * and writes it back, so repeated calls make it count up or down. Helpers share scratch fields on
 * ALL (pom_string, pom_int4, pom_int6 and others), so a result held in one of them is overwritten
 * by the next helper call and must be read right away.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public partial class SLOTS : MonoBehaviour
{
    public static void SPAWN_REWARDING_CHEST(int index = 1)
    {
        // Runs before the duplicate check, so the music, the sound and the stored index change
        // even when a chest window is already open.
        GameObject.Find("boost_screen").GetComponent<goTo2>().state = 0;
        Soundtrack.play_music(3);

        LAST_SPAWN_REWARDING_CHEST_index = index;
        SOUND_MANAGER.play_sound("mega_award", 1);

        // Callers pass a 1-based index; the stored LAST_SPAWN_REWARDING_CHEST_index keeps it
        // 1-based, while the chest component gets the 0-based type.
        index -= 1;
        if (GameObject.Find("CHEST_REWARDING_ANIMATION") == null)
        {
            ALL.pom_obj = Instantiate(FindObjectOfType<SLOTS>().chest_rewarding_window_obj).gameObject;
            // The fixed name lets the null check above block a second window, and lets Update find
            // and destroy it.
            ALL.pom_obj.transform.name = "CHEST_REWARDING_ANIMATION";
            ALL.pom_obj.GetComponent<Type_of_rewarding_chest>().type = index;
        }
    }

    public static void refresh_money2()
    {
        // The displayed text, such as "$ 1.234", is split on the space and stripped of dots to
        // "1234", then moved one third of the way toward the saved money.
        int pom = postupny_nabiehac(int.Parse((RemoveSpecialCharacters(GameObject.Find("txt_money").GetComponent<TextMesh>().text.Split(' ')[1]))), PlayerPrefs.GetInt("money"), 2);
        GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + pom;

        ALL.pom_string = "" + pom;

        if (ALL.pom_string.Length < 4)
        {

            GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + ALL.pom_string;
        }
        else if (ALL.pom_string.Length < 7)
        {
            GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".");
        }
        else if (ALL.pom_string.Length >= 7)
        {
            // Example for 1234567: the first Insert gives "1234.567", and the second, at the
            // original length minus 6 (index 1), gives "1.234.567".
            GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".").Insert(ALL.pom_string.Length - 6, ".");
        }
    }

    public static string ADD_DOTS_TO_MONEY(int pom)
    {
        ALL.pom_string = "" + pom;

        if (ALL.pom_string.Length < 4)
        {
            return "$ " + ALL.pom_string;
        }
        else if (ALL.pom_string.Length < 7)
        {
            return "$ " + ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".");
        }
        else if (ALL.pom_string.Length >= 7)
        {
            return "$ " + ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".").Insert(ALL.pom_string.Length - 6, ".");
        }
        return "$";



    }

    public static string ADD_DOTS_TO_MONEY_AFTER(int pom)
    {
        ALL.pom_string = "" + pom ;

        if (ALL.pom_string.Length < 4)
        {
            return ALL.pom_string + " $";
        }
        else if (ALL.pom_string.Length < 7)
        {
            return ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".") + " $";
        }
        else if (ALL.pom_string.Length >= 7)
        {
            return ALL.pom_string.Insert(ALL.pom_string.Length - 3, ".").Insert(ALL.pom_string.Length - 6, ".") + " $";
        }
        return "$";



    }

    /// <summary>
    /// Keeps only ASCII digits and letters, so "1.234" becomes "1234". The buffer is sized to the
    /// input, so it cannot overflow.
    /// </summary>
    public static string RemoveSpecialCharacters(string str)
    {
        char[] buffer = new char[str.Length];
        int index = 0;
        foreach (char c in str)
        {
            if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
            {
                buffer[index] = c;
                index++;
            }
        }
        return new string(buffer, 0, index);
    }

    /// <summary>
    /// Stores the start and end values for refresh_jackpot2 and runs one step at once. Later steps
    /// reuse post_refresh_jackpot_old, which transfer keeps updating.
    /// </summary>
    public static void refresh_jackpot(int a, int b)
    {
        post_refresh_jackpot_timer = 25;
        post_refresh_jackpot_old = a;
        post_refresh_jackpot_new = b;
        SLOTS.refresh_jackpot2();
    }

    public static void refresh_jackpot2()
    {
        // Each enabled display updates only on a random share of calls (10, 8, 5, 5 and 5
        // percent), so the counters tick at uneven times. When several update in one call, each
        // one starts from the value the previous transfer wrote back.
        if (ALL.SLOTS_LINK.jackpot_1_enabled == true && UnityEngine.Random.Range(0, 100) < 10)
        {
            GameObject.Find("action_visual_JACKPOT").transform.Find("text").GetComponent<TextMesh>().text = transfer(SLOTS.postupny_nabiehac(SLOTS.post_refresh_jackpot_old, SLOTS.post_refresh_jackpot_new, 200),1);
        }


        if (ALL.SLOTS_LINK.jackpot_2_enabled == true && UnityEngine.Random.Range(0, 100) < 8)
        {
            GameObject.Find("action_visual_JACKPOT_ultra").transform.Find("text").GetComponent<TextMesh>().text = transfer(SLOTS.postupny_nabiehac(SLOTS.post_refresh_jackpot_old, SLOTS.post_refresh_jackpot_new, 200), 3.74f);
        }


        if (ALL.SLOTS_LINK.jackpot_3_enabled == true && UnityEngine.Random.Range(0, 100) < 5)
        {
            GameObject.Find("action_visual_JACKPOT_great").transform.Find("text").GetComponent<TextMesh>().text = transfer(SLOTS.postupny_nabiehac(SLOTS.post_refresh_jackpot_old, SLOTS.post_refresh_jackpot_new, 200), 8.11f);
        }


        if (ALL.SLOTS_LINK.jackpot_4_enabled == true && UnityEngine.Random.Range(0, 100) < 5)
        {
            GameObject.Find("action_visual_JACKPOT_small").transform.Find("text").GetComponent<TextMesh>().text = transfer(SLOTS.postupny_nabiehac(SLOTS.post_refresh_jackpot_old, SLOTS.post_refresh_jackpot_new, 200), 19.4f);
        }


        if (ALL.SLOTS_LINK.jackpot_5_enabled == true && UnityEngine.Random.Range(0, 100) < 5)
        {
            GameObject.Find("action_visual_JACKPOT_mini").transform.Find("text").GetComponent<TextMesh>().text = transfer(SLOTS.postupny_nabiehac(SLOTS.post_refresh_jackpot_old, SLOTS.post_refresh_jackpot_new, 200), 47.87f);
        }
    }

    /// <summary>
    /// Adds the fixed base to a, divides by delitel and groups the result in threes. With a = 0 and
    /// delitel 1 the result is "9.197.000". The middle and last groups are zero-padded to three
    /// digits only when a higher group is non-zero, so 5007 becomes "5.007" and 7 stays "7".
    /// </summary>
    public static string transfer(int a, float delitel = 1)
    {
        ALL.pom_int7 = (int)((9197000 + a) / delitel);

        // Writes the stepped value back as the next starting point, so later refresh_jackpot2
        // calls keep moving toward post_refresh_jackpot_new.
        post_refresh_jackpot_old = a;

        ALL.pom_int6 = ALL.pom_int7 / 1000000;
        ALL.pom_int8 = (ALL.pom_int7 % 1000000) / 1000;
        ALL.pom_int9 = (ALL.pom_int7 % 1000);
        ALL.pom_string = "" + ALL.pom_int6;
        ALL.pom_string2 = "" + ALL.pom_int8;
        ALL.pom_string3 = "" + ALL.pom_int9;
        if (ALL.pom_int6 > 0)
        {
            if (ALL.pom_string2.Length < 3)
            {
                ALL.pom_string2 = "0" + ALL.pom_string2;
            }
            if (ALL.pom_string2.Length < 3)
            {
                ALL.pom_string2 = "0" + ALL.pom_string2;
            }
        }
        if (ALL.pom_int6 > 0 || ALL.pom_int8 > 0)
        {
            if (ALL.pom_string3.Length < 3)
            {
                ALL.pom_string3 = "0" + ALL.pom_string3;
            }
            if (ALL.pom_string3.Length < 3)
            {
                ALL.pom_string3 = "0" + ALL.pom_string3;
            }
        }
        if (ALL.pom_int6 == 0 && ALL.pom_int8 == 0)
        {
            return ALL.pom_string3;
        }
        else if (ALL.pom_int6 == 0)
        {
            return ALL.pom_string2 + "." + ALL.pom_string3;
        }

        return ALL.pom_string + "." + ALL.pom_string2 + "." + ALL.pom_string3;
    }

    public void refresh_experience()
    {
        // pom_int is the spin count needed for the previous level, or 0 at level 0, so progress is
        // measured only within the current level.
        pom_int = 0;
        if (PlayerPrefs.GetInt("level") != 0)
        {
            pom_int = PlayerPrefs.GetInt("levelup_req_spins_" + (PlayerPrefs.GetInt("level") - 1));
        }


        rychlost_tocenia_delitel = PlayerPrefs.GetInt("spin_counter") - pom_int;

        pom_float2 = PlayerPrefs.GetInt("levelup_req_spins_" + (PlayerPrefs.GetInt("level"))) - pom_int;
        post_refresh_experience_timer = 250;
        // Example: the previous level needed 100 spins, this one needs 200 and spin_counter is
        // 150, so the result is 50 / 100 * 100 = 50. It is capped at 100.
        post_refresh_experience_hodnota = Mathf.Min(100, (int)(rychlost_tocenia_delitel / pom_float2 * 100));

    }

    public void refresh_experience2()
    {
        // Reads the percent currently shown, the digits before '%', as the starting point of the
        // step.
        ALL.pom_float = int.Parse(GameObject.Find("txt_experience").GetComponent<TextMesh>().text.Split('%')[0]);
        ALL.pom_float2 = post_refresh_experience_hodnota;
        GameObject.Find("txt_experience").GetComponent<TextMesh>().text = postupny_nabiehac((int)ALL.pom_float, (int)ALL.pom_float2, 2) + "%";
        // The bar's x position is (2.09 + 3.38 * fraction) * 0.835. It runs from about 1.745 at 0%
        // to about 4.567 at 100%, and y and z stay as they are.
        GameObject.Find("experience_bar").transform.localPosition = new UnityEngine.Vector3((2.09f + 3.38f * (Mathf.Min(1, int.Parse(GameObject.Find("txt_experience").GetComponent<TextMesh>().text.Split('%')[0]) / 100.0f))) * 0.835f, GameObject.Find("experience_bar").transform.localPosition.y, GameObject.Find("experience_bar").transform.localPosition.z);
    }

    public void refresh_total_win(bool refresh_it = true)
    {
        if (refresh_it)
        {
            post_refresh_total_win_timer = 200;
        }
        // Speed 10 moves the shown total one eleventh of the way toward
        // post_refresh_total_win_hodnota on each call, then adds dots again for display.
        GameObject.Find("txt_total_win").GetComponent<TextMesh>().text = (ADD_DOTS_TO_MONEY(SLOTS.postupny_nabiehac((int.Parse(RemoveSpecialCharacters((GameObject.Find("txt_total_win").GetComponent<TextMesh>().text.Split(' ')[1])))), post_refresh_total_win_hodnota, 10)));
    }

    public static int postupny_nabiehac(int current, int ciel, int speed = 2)
    {
        // This is a weighted average of current and target. Example: current 0, target 100, speed
        // 2 gives 100 / 3 = 33, and the +1 below makes it 34.
        ALL.pom_int4 = (current * speed + ciel) / (speed + 1);



        // Integer division rounds down, so without the +1 a rising value would stop one short of
        // the target. From ciel-1 with speed 2, the average gives ciel-1 and the +1 gives ciel. A
        // falling value reaches its target without it.
        if (ALL.pom_int4 < ciel)
        {
            ALL.pom_int4 += 1;
        }

        return ALL.pom_int4;
    }

    public static int vypocet_stastia()
    {
        pom_int = 0;
        pom_int = 1;
        pom_int2 = PlayerPrefs.GetInt("money");

        // The checks add up: fewer than 20 spins gives 7, fewer than 50 gives 5, fewer than 100
        // gives 3, and otherwise the result is 1.
        if (PlayerPrefs.GetInt("spin_counter") < 20)
        {
            pom_int += 2;
        }
        if (PlayerPrefs.GetInt("spin_counter") < 50)
        {
            pom_int += 2;
        }
        if (PlayerPrefs.GetInt("spin_counter") < 100)
        {
            pom_int += 2;
        }
        return pom_int;
    }


    public static int vypocet_stastia2()
    {
        pom_int = 0;
        pom_int = 1;
        pom_int2 = PlayerPrefs.GetInt("money");

        // Money below 100 gives 6, below 1000 gives 3, and otherwise 1.
        if (pom_int2 < 100)
        {
            pom_int += 3;
        }
        if (pom_int2 < 1000)
        {
            pom_int += 2;
        }
        return pom_int;
    }

    public static void dopln_postupnosti_nahodnych_itemov(int min_index = 0)
    {
        poradie = new List<List<int>>();
        line_speeds = new List<float>();
        item_pooling_indexes = new List<int>();
        all_middle_item_objects = new List<GameObject>();
        last_item_objects = new List<GameObject>();

        // Seven reels. line_speeds start at 0 here, unlike prve_umiestnenie_itemov, which starts
        // them at line_speed_max.
        for (int i = 0; i < 7; i++)
        {
            line_speeds.Add(0);
            item_pooling_indexes.Add(0);
            last_item_objects.Add(null);
            poradie.Add(new List<int>());
        }

        ALL.pom_int6 = 6;
        ALL.pom_int7 = 5;


        ALL.pom_int6 = 3;
        ALL.pom_int7 = 4;

        for (int i = 0; i < 7; i++)
        {
            int item = UnityEngine.Random.Range(min_index, 10);
            // Reel i gets 3 + min(i,4) * 4 random items: 3, 7, 11 and 15 for reels 0 to 3, then 19
            // for reels 4 to 6.
            for (int j = 0; j < ALL.pom_int6 + (Mathf.Min(i, 4) * ALL.pom_int7); j++)
            {
                // The chance to switch to a new symbol falls from 50% on reel 0 to 34% on reels 4
                // and up, so later reels show longer runs of the same symbol.
                if (UnityEngine.Random.Range(0, 100) < 50 - Mathf.Min(i, 4) * 4)
                {
                    item = UnityEngine.Random.Range(min_index, 10);
                }
                poradie[i].Add(item);
            }
        }


        // Each reel then ends with its five entries from sem, so sem must have 7 rows of at least
        // 5 entries.
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                poradie[i].Add(sem[i][j]);
            }
        }
    }

    public static void prve_umiestnenie_itemov()
    {
        // sem_special is 5 rows of 7 zeros, the transpose of poradie's 7 reels by 5 items.
        sem_special = new List<List<int>>();

        for (int i = 0; i < 5; i++)
        {
            sem_special.Add(new List<int>());
            for (int j = 0; j < 7; j++)
            {
                sem_special[i].Add(0);
            }
        }


        poradie = new List<List<int>>();
        line_speeds = new List<float>();
        item_pooling_indexes = new List<int>();
        last_item_objects = new List<GameObject>();

        for (int i = 0; i < 7; i++)
        {
            line_speeds.Add(line_speed_max);
            item_pooling_indexes.Add(0);
            last_item_objects.Add(null);
            poradie.Add(new List<int>());
        }


        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                int item;
                // Reel sets 3 and 4 draw only symbols 5 to 9. Every other set draws 0 to 9,
                // because Range's upper bound is exclusive.
                if (SPIN_STRATEGY_REELS.current_reels_used == 3 || SPIN_STRATEGY_REELS.current_reels_used == 4)
                {
                    item = UnityEngine.Random.Range(5, 10);

                }
                else
                {
                    item = UnityEngine.Random.Range(0, 10);
                }
                
                poradie[i].Add(item);
            }
        }
    }

    public static void premen_vizualne_itemy_patriace_do_sveta()
    {
        foreach (Recycle recycle in FindObjectsOfType<Recycle>())
        {
            recycle.GetComponent<SpriteRenderer>().enabled = true;
            // Sprites are grouped ten per world, so item_sprites needs at least (world + 1) * 10
            // entries.
            recycle.GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.item_sprites[UnityEngine.Random.Range(0, 10)+PlayerPrefs.GetInt("world")*10];
            recycle.transform.Find("za").GetComponent<SpriteRenderer>().enabled = false;
            recycle.transform.Find("pred").GetComponent<SpriteRenderer>().enabled = false;
            // The search leaves ALL.pom_int3 set to the last index whose sprite matches the one
            // just assigned.
            for (int j = 0; j < ALL.SLOTS_LINK.item_sprites.Count; j++)
            {
                if (ALL.SLOTS_LINK.item_sprites[j] == recycle.gameObject.GetComponent<SpriteRenderer>().sprite)
                {
                    ALL.pom_int3 = j;
                }
            }

            SLOTS.scale_item_accordingly_by_item(recycle.gameObject,1);
        }
    }

    private void Update()
    {
        if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled == true)
        {
            // Up to 50 tick(false) calls per frame. The title screen collider is checked again
            // before each one.
            for (int i = 0; i < 50; i++)
            {
                if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == false)
                {
                    tick(false);
                }
            }
            if (GameObject.Find("CHEST_REWARDING_ANIMATION") != null)
            {
                Destroy(GameObject.Find("CHEST_REWARDING_ANIMATION"));
            }
        }

        // Checked every frame, whether or not the STATISTIKA block runs.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))
        {
            STEP_BACK(true);
        }
    }

    public void GA_ressurect_stay()
    {
        // Invoke finds the method by its string name, so renaming GA_ressurect_stay2 stops the
        // event without any error.
        this.Invoke("GA_ressurect_stay2", 30);
    }

    public void GA_ressurect_stay2()
    {
        // The product name and version are joined into the event's category argument.
        ANALYTIKY_LOG_EVENT(Application.productName + Application.version, "GA RESSURECT SPAWNED STAYED AFTER 30SEC", "GA RESSURECT SPAWNED STAYED AFTER 30SEC", 1);
        
    }
}
