/*
 * Keeps a resort of placeable items whose saved state lives in PlayerPrefs under keys
 * "RESORT_items_<n>_..." plus a count. Start merges the sprite, price and name lists set in the
 * inspector into static lists indexed by one global type id and, on first run only, seeds a
 * default set of saved entries. AWARD_RESORT_ITEM adds a new entry or upgrades an owned one,
 * LOAD_RESORT rebuilds scene objects named "building_<n>" from the saved entries, and SAVE_RESORT
 * writes their positions and lines back. The position of an object in resort_objekty_na_scene must
 * match its saved index n, and the static lists are filled only in Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class RESORT_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Template cloned for every saved entry; LOAD_RESORT expects a SpriteRenderer and BoxCollider
    /// on it plus children named "bg", "new", "txt" and "ready".
    /// </summary>
    public GameObject generic_item;

    /// <summary>
    /// Scene instances in the same order as their saved indices, so element aa belongs to the keys
    /// "RESORT_items_aa_...".
    /// </summary>
    List<GameObject> resort_objekty_na_scene;

    /// <summary>
    /// Each group is three parallel lists: the same index gives one item's sprite, price and name.
    /// Start reads prices and names using the sprite list's count, so they need at least that many
    /// entries.
    /// </summary>
    [Header("Small Items")]
    public List<Sprite> resort_objekty_small;
    public List<int> resort_objekty_small_ceny;
    public List<string> resort_objekty_small_nazvy;

    [Header("Medium Items")]
    public List<Sprite> resort_objekty_medium;
    public List<int> resort_objekty_medium_ceny;
    public List<string> resort_objekty_medium_nazvy;

    [Header("Landscapes")]
    public List<Sprite> resort_objekty_landscapes;
    public List<int> resort_objekty_landscapes_ceny;
    public List<string> resort_objekty_landscapes_nazvy;

    [Header("Active Items")]
    public List<Sprite> resort_objekty_aktivne;
    public List<int> resort_objekty_aktivne_ceny;
    public List<string> resort_objekty_aktivne_nazvy;

    /// <summary>
    /// Merged lists in the order small, medium, landscapes, items with action. With 40 small, 30
    /// medium, 10 landscapes and 5 action items, ids 0-39 are small, 40-69 medium, 70-79 landscapes
    /// and 80-84 action items, which is why action items are tested as id &gt;=
    /// small+medium+landscapes and id &lt; all.Count.
    /// </summary>
    public static List<Sprite> resort_objekty_all;
    public static List<int> resort_objekty_all_ceny;
    public static List<string> resort_objekty_all_nazvy;

    /// <summary>
    /// Two extra parallel lists for action items: the action string and the background sprite drawn
    /// behind the item.
    /// </summary>
    [Header("Items with Action")]
    public List<Sprite> resort_objekty_WITH_ACTION;
    public List<int> resort_objekty_WITH_ACTION_ceny;
    public List<string> resort_objekty_WITH_ACTION_nazvy;
    public List<string> resort_objekty_WITH_ACTION_akcia;
    public List<Sprite> resort_objekty_WITH_ACTION_background;

    /// <summary>
    /// Type ids of the first-run entries, in saved-index order.
    /// </summary>
    List<int> resort_default_items;

    void Start()
    {
        // Rebuilt from scratch each Start, so the merged lists are never duplicated if Start runs
        // again.
        resort_objekty_all = new List<Sprite>();
        resort_objekty_all_ceny = new List<int>();
        resort_objekty_all_nazvy = new List<string>();
        for (int aa = 0; aa < resort_objekty_small.Count; aa++)
        {
            resort_objekty_all.Add(resort_objekty_small[aa]);
            resort_objekty_all_ceny.Add(resort_objekty_small_ceny[aa]);
            resort_objekty_all_nazvy.Add(resort_objekty_small_nazvy[aa]);
        }
        for (int aa = 0; aa < resort_objekty_medium.Count; aa++)
        {
            resort_objekty_all.Add(resort_objekty_medium[aa]);
            resort_objekty_all_ceny.Add(resort_objekty_medium_ceny[aa]);
            resort_objekty_all_nazvy.Add(resort_objekty_medium_nazvy[aa]);
        }
        for (int aa = 0; aa < resort_objekty_landscapes.Count; aa++)
        {
            resort_objekty_all.Add(resort_objekty_landscapes[aa]);
            resort_objekty_all_ceny.Add(resort_objekty_landscapes_ceny[aa]);
            resort_objekty_all_nazvy.Add(resort_objekty_landscapes_nazvy[aa]);
        }
        for (int aa = 0; aa < resort_objekty_WITH_ACTION.Count; aa++)
        {
            resort_objekty_all.Add(resort_objekty_WITH_ACTION[aa]);
            resort_objekty_all_ceny.Add(resort_objekty_WITH_ACTION_ceny[aa]);
            resort_objekty_all_nazvy.Add(resort_objekty_WITH_ACTION_nazvy[aa]);
        }

        //HERE WE SHOULD INITIALIZE IN STARTING CONFIGURATION
        resort_default_items = new List<int>();
        // GetInt returns 0 for a missing key, so seeding runs only once per save; the flag is set
        // to 1 before anything else.
        if (PlayerPrefs.GetInt("RESORT_items_DEFAULT_CREATED") == 0)
        {
            PlayerPrefs.SetInt("RESORT_items_DEFAULT_CREATED", 1);
            // Depth starts at 0.1 and drops by 0.0001 per created item, so each later item gets a
            // slightly smaller z: entry 0 gets 0.1, entry 1 gets 0.0999.
            PlayerPrefs.SetFloat("RESORT_items_hlbka", 0.1f);

            // These are global ids into the merged lists, so what they refer to shifts if any
            // group's size changes in the inspector.
            resort_default_items.Add(38); //plecie
            resort_default_items.Add(69);
            resort_default_items.Add(69);
            resort_default_items.Add(82);

            resort_default_items.Add(58); //hliniak
            resort_default_items.Add(59); //smaragd
            resort_default_items.Add(60); //ametyst
            resort_default_items.Add(65); //SAPHIRE

            resort_default_items.Add(58);
            resort_default_items.Add(62);
            resort_default_items.Add(62);
            resort_default_items.Add(33);
            resort_default_items.Add(33);
            resort_default_items.Add(30);
            resort_default_items.Add(30);
            resort_default_items.Add(210);

            for (int aa = 0; aa < 5; aa++)
            {
                // The integer Random.Range excludes its max, so this draws an id from the small
                // range only.
                resort_default_items.Add(Random.Range(0, resort_objekty_small.Count));
            }
            for (int aa = 0; aa < 7; aa++)
            {
                // Draws an id from the medium range, just past the small ones.
                resort_default_items.Add(Random.Range(resort_objekty_small.Count, resort_objekty_small.Count + resort_objekty_medium.Count));
            }

            // The count is stored first; the loop below writes one key set per entry up to it.
            PlayerPrefs.SetInt("RESORT_items_count", resort_default_items.Count);
            for (int aa = 0; aa < PlayerPrefs.GetInt("RESORT_items_count"); aa++)
            {
                PlayerPrefs.SetFloat("RESORT_items_" + aa + "_x", Random.Range(-8f, 8f));
                PlayerPrefs.SetFloat("RESORT_items_" + aa + "_z", PlayerPrefs.GetFloat("RESORT_items_hlbka"));
                PlayerPrefs.SetInt("RESORT_items_" + aa + "_LINE", Random.Range(1, 4));
                PlayerPrefs.SetInt("RESORT_items_" + aa + "_TYPE", resort_default_items[aa]);

                //WE NEED TO MOVE ACTIVE OBJECTS INTO 1ST LINE (because the user could switch the line)
                if (PlayerPrefs.GetInt("RESORT_items_" + aa + "_TYPE") >= ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_landscapes.Count)
                {
                    if (PlayerPrefs.GetInt("RESORT_items_" + aa + "_TYPE") < resort_objekty_all.Count)
                    {
                        PlayerPrefs.SetInt("RESORT_items_" + aa + "_LINE", 1);
                    }
                }

                // Small items are always bought; any other item has a 50% chance of being bought
                // and otherwise stays an owned plan.
                if (Random.Range(0, 100) < 50 || resort_default_items[aa] < resort_objekty_small.Count)
                {
                    //small items are always bought
                    PlayerPrefs.SetString("RESORT_items_" + aa + "_STATUS", "bought");
                }
                else
                {
                    PlayerPrefs.SetString("RESORT_items_" + aa + "_STATUS", "owned");
                }

                // Lowers the shared depth so the next entry sits just in front of this one.
                PlayerPrefs.SetFloat("RESORT_items_hlbka", PlayerPrefs.GetFloat("RESORT_items_hlbka") - 0.0001f);
            }
        }

        // Starts empty; LOAD_RESORT fills it.
        resort_objekty_na_scene = new List<GameObject>();
    }

    /// <summary>
    /// Gives the player item type id and returns the old entry count, which is the new entry's
    /// index when one is created; on the upgrade path it is still that count, not the upgraded
    /// index.
    /// </summary>
    public static int AWARD_RESORT_ITEM(int id)
    {
        // pom_bool stays true unless an owned entry of this type turns up.
        ALL.pom_bool = true;
        ALL.pom_int7 = PlayerPrefs.GetInt("RESORT_items_count");
        ALL.pom_int8 = -1;

        //1ST - check if we own the PLAN
        for (int aa = 0; aa < ALL.pom_int7; aa++)
        {
            // The scan does not stop at a match, so when several owned entries share the id the
            // last one is upgraded.
            if (PlayerPrefs.GetInt("RESORT_items_" + aa + "_TYPE") == id && PlayerPrefs.GetString("RESORT_items_" + aa + "_STATUS") == "owned")
            {
                //upgradneeme existujuci item
                ALL.pom_bool = false;
                ALL.pom_int8 = aa;
            }
        }

        bool found_new_plan = false; //HERE WE STORE IF WE FOUND NEW PLAN
        bool found_new_plan_and_bought = false; //HERE WE STORE IF WE FOUND NEW PLAN AND IT WAS BOUGHT AS WELL

        // The old count becomes the index of the new entry.
        int res = PlayerPrefs.GetInt("RESORT_items_count");
        if (ALL.pom_bool)
        {
            //we found no plans !!!
            //2ND - if we dont"OWN" the item then lets "create" it in a new state
            PlayerPrefs.SetInt("RESORT_items_count", PlayerPrefs.GetInt("RESORT_items_count") + 1);

            // A new item starts at x 0 and takes the current shared depth as its z.
            PlayerPrefs.SetFloat("RESORT_items_" + res + "_x", 0);

            PlayerPrefs.SetFloat("RESORT_items_" + res + "_z", PlayerPrefs.GetFloat("RESORT_items_hlbka"));

            PlayerPrefs.SetInt("RESORT_items_" + res + "_LINE", 3); //smallest is blue

            PlayerPrefs.SetInt("RESORT_items_" + res + "_TYPE", id);

            if (PlayerPrefs.GetInt("RESORT_items_" + res + "_TYPE") >= ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_landscapes.Count)
            {
                if (PlayerPrefs.GetInt("RESORT_items_" + res + "_TYPE") < resort_objekty_all.Count)
                {
                    PlayerPrefs.SetInt("RESORT_items_" + res + "_LINE", 3);
                }
            }

            // Small items and action items are bought at once; medium items and landscapes arrive
            // as owned plans. For example, with 40 small, 30 medium and 10 landscapes, id 45
            // becomes "owned" and id 82 "bought".
            if (id < ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count || id >= ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_landscapes.Count)
            {
                found_new_plan_and_bought = true;
                PlayerPrefs.SetString("RESORT_items_" + res + "_STATUS", "bought");
            }
            else
            {
                PlayerPrefs.SetString("RESORT_items_" + res + "_STATUS", "owned");
            }

            PlayerPrefs.SetFloat("RESORT_items_hlbka", PlayerPrefs.GetFloat("RESORT_items_hlbka") - 0.0001f);
            found_new_plan = true;
        }
        else
        {
            //3RD - if we"OWN" the item then lets UPGRADE IT
            PlayerPrefs.SetString("RESORT_items_" + ALL.pom_int8 + "_STATUS", "bought");
            found_new_plan_and_bought = true;
        }

        // Picks the message: a new item bought at once, a new plan only, or an existing plan
        // turned into a bought item.
        if (found_new_plan && found_new_plan_and_bought)
        {
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("FOUND & FULLY UNLOCKED" + "\n" + resort_objekty_all_nazvy[id] + " ", resort_objekty_all[id]);
        }
        else if (found_new_plan)
        {
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("PLAN FOUND" + "\n" + resort_objekty_all_nazvy[id] + " ", resort_objekty_all[id]);
        }
        else if (!ALL.pom_bool)
        {
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("FULLY UPGRADED" + "\n" + resort_objekty_all_nazvy[id] + " ", resort_objekty_all[id]);
        }
        return res;
    }

    /// <summary>
    /// Destroys the current scene objects and instantiates one object per saved entry from
    /// PlayerPrefs. Instances are appended in index order.
    /// </summary>
    public void LOAD_RESORT()
    {
        //destroy previous objects
        print("LOAD_RESORT LOAD_RESORT LOAD_RESORT");
        // Reads the list through FindObjectOfType, not this instance, so it assumes a single
        // RESORT_MANAGER in the scene.
        for (int aa = 0; aa < FindObjectOfType<RESORT_MANAGER>().resort_objekty_na_scene.Count; aa++)
        {
            Destroy(FindObjectOfType<RESORT_MANAGER>().resort_objekty_na_scene[aa]);
        }

        resort_objekty_na_scene = new List<GameObject>();

        ALL.pom_int = PlayerPrefs.GetInt("RESORT_items_count");
        for (int aa = 0; aa < ALL.pom_int; aa++)
        {
            // Spawned at (-20, -20, 0) before it is parented and placed below.
            ALL.pom_obj = Instantiate(generic_item, ALL.newVector3(-20, -20, 0), new Quaternion());

            ALL.pom_float2 = PlayerPrefs.GetFloat("RESORT_items_" + aa + "_x");
            ALL.pom_float3 = 0;
            ALL.pom_float4 = PlayerPrefs.GetFloat("RESORT_items_" + aa + "_z");

            ALL.pom_int2 = PlayerPrefs.GetInt("RESORT_items_" + aa + "_LINE");

            ALL.pom_int3 = PlayerPrefs.GetInt("RESORT_items_" + aa + "_TYPE");

            // Counts how many loads have shown this entry; the "new" marker shows only when the
            // count reaches 1, on the first load after the entry exists.
            PlayerPrefs.SetInt("RESORT_items_" + aa + "_OPENED_FIRST_TIME", PlayerPrefs.GetInt("RESORT_items_" + aa + "_OPENED_FIRST_TIME") + 1);

            // The background is off and empty unless the item turns out to be an action item.
            ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().enabled = false;
            ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = null;

            ALL.pom_string = PlayerPrefs.GetString("RESORT_items_" + aa + "_STATUS");

            ALL.pom_obj.transform.parent = GameObject.Find("SR_ziara " + ALL.pom_int2).transform;
            ALL.pom_obj.transform.localPosition = ALL.newVector3(ALL.pom_float2, ALL.pom_float3, ALL.pom_float4);
            ALL.pom_obj.name = "building_" + aa;
            ALL.pom_obj.GetComponent<SpriteRenderer>().sprite = resort_objekty_all[ALL.pom_int3];
            // The collider takes the sprite's width and height with depth 1, and its center is
            // raised by half the height so it spans from the pivot upward.
            ALL.pom_obj.GetComponent<BoxCollider>().size = ALL.newVector3(ALL.pom_obj.GetComponent<SpriteRenderer>().sprite.bounds.size.x,
                                                                          ALL.pom_obj.GetComponent<SpriteRenderer>().sprite.bounds.size.y, 1);

            ALL.pom_obj.GetComponent<BoxCollider>().center = ALL.newVector3(0, ALL.pom_obj.GetComponent<BoxCollider>().size.y / 2f, 0);
            // Scale is applied after sizing the collider from sprite bounds, so the collider
            // scales together with the sprite.
            ALL.pom_obj.transform.localScale = Vector3.one * 0.20f;

            if (PlayerPrefs.GetInt("RESORT_items_" + aa + "_OPENED_FIRST_TIME") == 1)
            {
                ALL.pom_obj.transform.Find("new").GetComponent<SpriteRenderer>().enabled = true;
            }

            //is this ACTIVE object ? -> APPLY SPECIFIC ATTRIBUTES IF SO !!
            if (ALL.pom_int3 >= resort_objekty_small.Count + resort_objekty_medium.Count + resort_objekty_landscapes.Count && ALL.pom_int3 < resort_objekty_all.Count)
            {
                // Turns the global id into an index in the action lists: with 40, 30 and 10 in the
                // first three groups, id 82 gives 2.
                int action_index = ALL.pom_int3 - (resort_objekty_small.Count + resort_objekty_medium.Count + resort_objekty_landscapes.Count);
                
                //BACKGROUND
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = resort_objekty_WITH_ACTION_background[action_index];

                //DEFAULT TEXT
                ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled = true;
                ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = "5 Hours.";

                //CALCULATE TIME UNTIL
                ALL.pom_obj.transform.localPosition = ALL.newVector3(ALL.pom_float2, ALL.pom_float3 + 0.2f, -0.02f);
                ALL.pom_obj.GetComponent<BoxCollider>().center = ALL.newVector3(0, 0, 0);

                ALL.pom_bool = false; //if it is not one of the DATE_TIME_CHECKER objects, such as "5,1,2,0" objects, then we dont calculate any time !

                // The background sprite's name suffix picks which countdown object supplies the
                // text; "_5" is checked first, then "_1", "_0" and "_2".
                if (ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_5"))
                {
                    ALL.pom_string3 = GameObject.Find("CD_YELLOW").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                }else if (ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_1"))
                {
                    ALL.pom_string3 = GameObject.Find("CD_BLUE").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                }else if (ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_0"))
                {
                    ALL.pom_string3 = GameObject.Find("CD_GREEN").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                }
                else if (ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_2"))
                {
                    ALL.pom_string3 = GameObject.Find("CD_PURPLE").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
                }

                // When the countdown reports ready, the text and "new" marker are hidden and the
                // "ready" marker is shown.
                if (ALL.pom_string3.Contains("Ready"))
                {
                    ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
                    ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = string.Empty;

                    ALL.pom_obj.transform.Find("ready").GetComponent<SpriteRenderer>().enabled = true;
                    ALL.pom_obj.transform.Find("new").GetComponent<SpriteRenderer>().enabled = false;
                }

                else
                {
                    ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = ALL.pom_string3;
                }
            }
            //and if there are just items with from "BOUGHT" "NEW" "OWNED"
            if (ALL.pom_string == string.Empty || ALL.pom_string == "new" || ALL.pom_string == "owned")
            {
                ALL.pom_obj.GetComponent<SpriteRenderer>().color = (Color.black * 3f + Color.white) / 4f;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().color = Color.black;
                ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("ready").GetComponent<SpriteRenderer>().enabled = false;
            }

            else if (ALL.pom_string == "bought")
            {
                ALL.pom_obj.GetComponent<SpriteRenderer>().color = Color.white;
                ALL.pom_obj.transform.Find("bg").GetComponent<SpriteRenderer>().color = Color.white;
                // Bought action items get text colored to match their background suffix.
                ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().color = get_color_based_on_item_bg(ALL.pom_obj);
                ALL.pom_obj.transform.Find("ready").GetComponent<SpriteRenderer>().color = Color.white;
            }

            // Appending in index order keeps list position equal to saved index, which SAVE_RESORT
            // relies on.
            resort_objekty_na_scene.Add(ALL.pom_obj);
        }
    }

    /// <summary>
    /// Finds the action item whose sprite is the same object as obj's current sprite and returns
    /// its name, or an empty string when none matches.
    /// </summary>
    public string get_action_item_description_text(GameObject obj)
    {
        for (int aa = 0; aa < resort_objekty_WITH_ACTION.Count; aa++)
        {
            if (obj.GetComponent<SpriteRenderer>().sprite == resort_objekty_WITH_ACTION[aa])
            {
                print(resort_objekty_WITH_ACTION_nazvy[aa]);
                return resort_objekty_WITH_ACTION_nazvy[aa];
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Same sprite match as above but returns the action string; the overload below takes the
    /// sprite directly.
    /// </summary>
    public string get_action_item_action(GameObject obj)
    {
        for (int aa = 0; aa < resort_objekty_WITH_ACTION.Count; aa++)
        {
            if (obj.GetComponent<SpriteRenderer>().sprite == resort_objekty_WITH_ACTION[aa])
            {
                return resort_objekty_WITH_ACTION_akcia[aa];
            }
        }
        return string.Empty;
    }

    public string get_action_item_action(Sprite obj)
    {
        for (int aa = 0; aa < resort_objekty_WITH_ACTION.Count; aa++)
        {
            if (obj == resort_objekty_WITH_ACTION[aa])
            {
                return resort_objekty_WITH_ACTION_akcia[aa];
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Maps the background sprite's name suffix to a text color, using the same suffix order as
    /// LOAD_RESORT. "_1" gives (blue + 3 white)/4 = (0.75, 0.75, 1); "_2" gives (blue + red)/2 =
    /// (0.5, 0, 0.5); a missing sprite or an unknown suffix gives white.
    /// </summary>
    public static Color get_color_based_on_item_bg(GameObject obj)
    {
        if (obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite != null)
        {
            if (obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_5"))
            {
                return Color.yellow;
            }
            else if (obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_1"))
            {
                return (Color.blue + (Color.white * 3f)) / 4f;
            }
            else if (obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_0"))
            {
                return Color.green;
            }
            else if (obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite.name.Contains("_2"))
            {
                return (Color.blue + Color.red) / 2f;
            }
        }
        return Color.white;
    }

    /// <summary>
    /// Writes back only x, z and line for each scene object; type, status and the count stay as
    /// saved.
    /// </summary>
    public static void SAVE_RESORT()
    {
        ALL.pom_int10 = FindObjectOfType<RESORT_MANAGER>().resort_objekty_na_scene.Count;
        for (int aa = 0; aa < ALL.pom_int10; aa++)
        {
            PlayerPrefs.SetFloat("RESORT_items_" + aa + "_x", ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene[aa].transform.localPosition.x);
            PlayerPrefs.SetFloat("RESORT_items_" + aa + "_z", ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene[aa].transform.localPosition.z);

            // The line number is the second space-separated word of the parent's name, so
            // "SR_ziara 3" saves 3.
            PlayerPrefs.SetInt("RESORT_items_" + aa + "_LINE", int.Parse(ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene[aa].transform.parent.name.Split(' ')[1]));
        }
    }

    /// <summary>
    /// Objects are named "building_&lt;n&gt;", so splitting on '_' gives the saved index n; returns
    /// true only for entries with status "owned".
    /// </summary>
    public static bool zisti_stav_resort_itemu(GameObject obj)
    {
        if (PlayerPrefs.GetString("RESORT_items_" + obj.name.Split('_')[1] + "_STATUS") == "owned")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Destroys the scene objects back to front and empties the list; saved PlayerPrefs entries are
    /// left as they are.
    /// </summary>
    public static void DESTROY_RESORT_ITEMS()
    {
        for (int aa = ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene.Count - 1; aa >= 0; aa--)
        {
            Destroy(ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene[aa]);
        }
        ALL.RESORT_MANAGER_LINK.resort_objekty_na_scene.Clear();
    }

    /// <summary>
    /// Price from the merged list, using the saved type of the entry named by the object.
    /// </summary>
    public static int zisti_cenu_resort_itemu(GameObject obj)
    {
        return resort_objekty_all_ceny[PlayerPrefs.GetInt("RESORT_items_" + obj.name.Split('_')[1] + "_TYPE")];
    }

    public static string zisti_nazov_resort_itemu(GameObject obj)
    {
        return resort_objekty_all_nazvy[PlayerPrefs.GetInt("RESORT_items_" + obj.name.Split('_')[1] + "_TYPE")];
    }

    /// <summary>
    /// Suffix added to the display name for entries that are still plans.
    /// </summary>
    public static string zisti_nazov_resort_itemu_DODATOK(GameObject obj)
    {
        if (PlayerPrefs.GetString("RESORT_items_" + obj.name.Split('_')[1] + "_STATUS") == "owned")
        {
            return " ~ PLAN";
        }
        return string.Empty;
    }

    /// <summary>
    /// Saves first so moved positions and changed lines survive the rebuild from PlayerPrefs.
    /// </summary>
    public static void RELOAD_WHOLE_RESORT()
    {
        SAVE_RESORT();
        FindObjectOfType<RESORT_MANAGER>().LOAD_RESORT();
    }

    /// <summary>
    /// Changes the saved status of the last selected item; the scene shows it only after the next
    /// LOAD_RESORT.
    /// </summary>
    public static void change_resort_item_STATUS(string sss)
    {
        PlayerPrefs.SetString("RESORT_items_" + Button.last_selected_resort_item.name.Split('_')[1] + "_STATUS", sss);
    }

    /// <summary>
    /// Scans saved entries in index order for an action item with this sprite and returns its
    /// action string, or an empty string when none is found. It does not check the entry's status.
    /// </summary>
    public string player_has_active_action_resort_by_sprite(Sprite sprite)
    {
        ALL.pom_int10 = PlayerPrefs.GetInt("RESORT_items_count");

        //zistujeme ktore itemy na resorte maju ACTION !!!
        for (int aa = 0; aa < ALL.pom_int10; aa++)
        {
            ALL.pom_int3 = PlayerPrefs.GetInt("RESORT_items_" + aa + "_TYPE");
            if (ALL.pom_int3 >= resort_objekty_small.Count + resort_objekty_medium.Count + resort_objekty_landscapes.Count && ALL.pom_int3 < resort_objekty_all.Count)
            {
                if (resort_objekty_all[ALL.pom_int3] == sprite)
                {
                    return ALL.RESORT_MANAGER_LINK.get_action_item_action(resort_objekty_all[ALL.pom_int3]);
                }
            }
        }

        return string.Empty;
    }
}
