/*
 * Builds the quest panel shown before a level-up and the reveal of newly unlocked items after it.
 * refresh_quests clears the three quest rows and reads the saved player level from PlayerPrefs.
 * For that level it computes up to three progress values in ALL.pom_int, pom_int2 and pom_int3 and
 * hands each to zapni_quest_item with a target; that method fills a row and bumps the static
 * counters of shown and completed quests. Once every row is set, those counters decide the
 * separators and whether Button_level_up1 can be used. fx_anim_newly_unlocked_items schedules
 * item_fx_spawner once per new item, and later show_continue_button, through Invoke, with
 * anim_id_index as their shared cursor.
 */
using System;
using UnityEngine;

public class QUEST_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned once per unlocked item by item_fx_spawner; it needs children named name,
    /// item_in, item_out, bg_in and bg_out.
    /// </summary>
    public GameObject item_in_next_level;
    /// <summary>
    /// Both counters are reset by refresh_quests and raised only by zapni_quest_item; when they are
    /// equal after a refresh, the level-up button is unlocked.
    /// </summary>
    public static int pocet_aktualne_splnenych_questov = 0;
    public static int pocet_aktualne_zadanych_questov = 0;

    void Start()
    {
        
    }
    /// <summary>
    /// Needs QUEST_WINDOW and Button_level_up1 in the scene. The order matters: rows are cleared
    /// and counters zeroed before the switch, so each zapni_quest_item call below counts from
    /// scratch, and separators and the button are judged only after all rows are set.
    /// </summary>
    public static void refresh_quests()
    {
        vypni_quest_item(1);
        vypni_quest_item(2);
        vypni_quest_item(3);
        // State 0 keeps the window locked until the final check at the end of this method sets 1.
        GameObject.Find("Button_level_up1").GetComponent<goTo2>().state = 0; //na zaciatku nastav ze nemozem odist s okna 
        pocet_aktualne_zadanych_questov = 0;
        pocet_aktualne_splnenych_questov = 0;

        //prejdi cez kazdy level a generuj zodpovedajuce questy podla current levelu
        switch(PlayerPrefs.GetInt("PLAYER_LEVEL"))
        {
            case 0:
                {
                    // The key is built from the level, so at this level it always reads
                    // Wheel_Rolled_0.
                    ALL.pom_int = PlayerPrefs.GetInt("Wheel_Rolled_" + PlayerPrefs.GetInt("PLAYER_LEVEL"));
                    // Counts asteroid entries in slots 0 to 5 of the current world; every other
                    // slot, including a missing or empty one, counts as a finished core part, e.g.
                    // 2 asteroids give pom_int2 = 4 of 6.
                    int pocet_Astroidov_predtym = 0;
                    for (int i = 0;i<6;i++)
                    {
                        if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid")) //ak je tam asteroid pripocitaj 
                            pocet_Astroidov_predtym++;
                    }
                   ALL.pom_int2 = 6 - pocet_Astroidov_predtym;


                    ALL.pom_int3 = PlayerPrefs.GetInt("player_ELEMENTS" + 0);
                
                    // Rows after the first are gated: row 2 is shown only once rolls reach 10, row
                    // 3 only once core parts reach 6. Hidden rows never call zapni_quest_item, so
                    // they don't count as assigned, e.g. 12 rolls and 4 parts give 2 assigned, 1
                    // completed, and the button stays locked.
                    zapni_quest_item(1, "Wheel of Fortune","Successfull Rolls", ALL.pom_int , 10);
                    if (ALL.pom_int >= 10)
                    {
                        // The tutorial flag is written again on every refresh while the condition
                        // holds and is never cleared here.
                        PlayerPrefs.SetInt("tutorial_1_quest_completed", 1);
                        zapni_quest_item(2, "Build Planet Core", "Inner parts Completed", ALL.pom_int2 , 6);
                    }
                    else
                        vypni_quest_item(2);

                    if (ALL.pom_int2>=6)
                    {
                        PlayerPrefs.SetInt("tutorial_2_quest_completed", 1);
                        zapni_quest_item(3, "Craft Life Elements", "3 Green Elements", ALL.pom_int3 , 5);
                    }
                    else
                        vypni_quest_item(3);

                    // Reaching 5 elements only sets the third tutorial flag; the row itself was
                    // already drawn above.
                    if(ALL.pom_int3>=5)
                    {
                        PlayerPrefs.SetInt("tutorial_3_quest_completed",1);
                    }
                }
                break;
            case 1:
                {
                    ALL.pom_int = 0;
                    // Counts slots 6 to 11 that hold something other than an asteroid; unlike
                    // level 0, empty entries are not counted, e.g. 3 buildings, 1 asteroid and 2
                    // empty slots show 3/6.
                    for (int i = 6; i < 12; i++)
                    {
                        if (!PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid") && PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) != string.Empty) //ak tam nie je astoroid medzi blokmi 6 az 11
                        {
                            ALL.pom_int = ALL.pom_int + 1;
                        }
                    }

                    ALL.pom_int2 = PlayerPrefs.GetInt("player_ELEMENTS" + 1);


                    // Fixed at 0, so this row shows 0/5 and counts as not completed.
                    ALL.pom_int3 = 0;

                    zapni_quest_item(1, "Build Planet Surfaces", "Outer parts Completed", ALL.pom_int, 6);
                    zapni_quest_item(2, "Craft Dune Elements", "3 Dune Elements", ALL.pom_int2, 10);
                    zapni_quest_item(3, "Mission Victories", "Win Five Missions", ALL.pom_int3, 5);
                    break;
                }
            case 2:
                {
                    ALL.pom_int = 0;
                    // Same rule as level 1 but over all 12 slots.
                    for (int i = 0; i < 12; i++)
                    {
                        if (!PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid") && PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) != string.Empty)
                            ALL.pom_int = ALL.pom_int + 1;
                    }

                    // Fixed at 0, so the shields row shows 0/5.
                    ALL.pom_int2 = 0;
                    ALL.pom_int3 = PlayerPrefs.GetInt("player_ELEMENTS" + 2);

                    zapni_quest_item(1, "Colonize Planet", "World parts Completed", ALL.pom_int, 12);
                    zapni_quest_item(2, "Defend Your Planet", "Shields Deployed", ALL.pom_int2, 5);
                    zapni_quest_item(3, "Heat Isolation", "Craft Ice Elements", ALL.pom_int3, 10);
                    break;
                }
            case 3:
                {
                    // From here on the progress values are fixed at 0; only the money quest below
                    // reads a live value.
                    ALL.pom_int = 0;
                    ALL.pom_int2 = 0;
                    ALL.pom_int3 = 0;
                    zapni_quest_item(1, "Atmospheric Generator", "Cores Magma Missions", ALL.pom_int , 5);
                    zapni_quest_item(2, "Attack Other Planets", "Attacks Completed", ALL.pom_int2 , 5);
                    // The score is clamped in the row, e.g. 12500 shows 10000/10000 and counts as
                    // completed.
                    zapni_quest_item(3, "Piles of Gold", "Collect Money", GameEngine.SCORE, 10000);
                    break;
                }
            case 4:
                {
                    ALL.pom_int = 0;
                    ALL.pom_int2 = 0;
                    ALL.pom_int3 = 0;
                    zapni_quest_item(1, "Robber Other Planets", "Goods Stealed", ALL.pom_int, 5);
                    zapni_quest_item(2, "New Technology", "Elements of Research",ALL.pom_int2 , 10);
                    zapni_quest_item(3, "Space Travel", "Starship Completed",ALL.pom_int3 , 5);
                    break;
                }
            case 5:
                {
                    ALL.pom_int = 0;
                    ALL.pom_int2 = 0;
                    ALL.pom_int3 = 0;
                    zapni_quest_item(1, "Build Mystic Energy", "Goods Stealed",ALL.pom_int , 5);
                    zapni_quest_item(2, "Warp Highway", "Secured Pathways",ALL.pom_int2 , 2);
                    zapni_quest_item(3, "First Space Colony", "Asteroid Base",ALL.pom_int3 , 3);
                    break;
                }
            case 6:
                {
                    ALL.pom_int = 0;
                    ALL.pom_int2 = 0;
                    ALL.pom_int3 = 0;
                    zapni_quest_item(1, "Colony in Danger", "Secure Base",ALL.pom_int , 6);
                    zapni_quest_item(2, "Secure new Path", "Secured Pathways",ALL.pom_int2 , 2);
                    zapni_quest_item(3, "Second Space Base", "Gather Ice-Water",ALL.pom_int3 , 3);
                    break;
                }
            case 7:
                {
                    ALL.pom_int = 0;
                    ALL.pom_int2 = 0;
                    // Only two rows are filled here; row 3 stays blank from the clear at the top
                    // of the method.
                    zapni_quest_item(1, "??? Heavy Fire Survived", "Secured Pathways",ALL.pom_int , 2);
                    zapni_quest_item(2, "??? Resources Consumption", "Craft Elements",ALL.pom_int2 , 2);
                    break;
                }
            // Levels 8 and 9, and any level not listed, assign no quests, so both counters stay 0
            // and the check at the end unlocks the button.
            case 8:
                {
                    break;
                }
            case 9:
                {
                    break;
                }
        }

        //ak treba vypni oddelovace
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = false;
        // Both separator pairs are hidden first, then shown again below according to how many
        // quests were assigned.
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = false;

        // The separator between rows 1 and 2 needs at least one assigned quest, the one between
        // rows 2 and 3 at least two.
        if (pocet_aktualne_zadanych_questov >= 1)
        {
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (pocet_aktualne_zadanych_questov >= 2)
        {
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = true;
        }

        ///skontroluj nakoniec ci je mozne postupit dalej (  pocet_aktualne_splnenych_questov   ==  pocet_aktualne_zadanych_questov  ? )
        if (pocet_aktualne_zadanych_questov == pocet_aktualne_splnenych_questov)
            GameObject.Find("Button_level_up1").GetComponent<goTo2>().state = 1;
         
    }
    /// <summary>
    /// Hides both icons and blanks all six texts of row quest_item_index; counters and alpha are
    /// left alone, so zapni_quest_item sets alpha itself in both of its branches.
    /// </summary>
    public static void vypni_quest_item(int index)
    {
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2").GetComponent<TextMesh>().text = string.Empty;
    }
    /// <summary>
    /// Every call counts as one assigned quest, even when the same index is filled twice. Each text
    /// is written to two TextMesh children, as the existing comments mark, and each pair is resized
    /// by length: titles with resize1, subtitles with resize2.
    /// </summary>
    public static void zapni_quest_item(int index, string _description1, string _description2, int _progress1,int _progress2)
    {
        pocet_aktualne_zadanych_questov++;

        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_1").GetComponent<TextMesh>().text = _description1;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2").GetComponent<TextMesh>().text = _description1; //efect
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_3").GetComponent<TextMesh>().text = _description2;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4").GetComponent<TextMesh>().text = _description2; //efect
        resize1(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1"));
        resize1(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2"));
        resize2(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3"));
        resize2(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4"));
        // Progress is clamped to the target, so 14 of 10 is shown as 10/10.
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("progress_text_1").GetComponent<TextMesh>().text = Mathf.Min(_progress1,_progress2)+ "/" + _progress2;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2").GetComponent<TextMesh>().text = Mathf.Min(_progress1, _progress2) + "/" + _progress2; //efect
        // Completed when the clamped value equals the target, i.e. progress ≥ target; a target of
        // 0 would always count as completed.
        if(Mathf.Min(_progress1,_progress2)==_progress2)
        {
            pocet_aktualne_splnenych_questov++;
            // Completed rows fade all texts to 0.13 and icon to 0.2, and show icon2 fully; open
            // rows get full alpha everywhere except icon2 at 0.
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_1"),0.13f); //set opacity low
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_2"),0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_3"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("description_4"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_"+index).transform.Find("progress_text_1"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon"), 0.2f); //novy nie disabled
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2"), 1f); //disabled
        }
        else
        {
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2"), 1f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon"), 1f); //novy nie disabled
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2"), 0f); //disabled
        }
    }
    /// <summary>
    /// Uses the SpriteRenderer if the object has one, otherwise the TextMesh, so the object must
    /// carry one of the two. Only alpha changes: the colour is copied into the shared ALL.pom_color
    /// and written back whole, because Color is a struct and the property returns a copy.
    /// </summary>
    public static void set_alpha(Transform o, float alpha)
    {
        if (o.GetComponent<SpriteRenderer>() != null)
            ALL.pom_color = o.GetComponent<SpriteRenderer>().color;
        else
            ALL.pom_color = o.GetComponent<TextMesh>().color;

        ALL.pom_color.a = alpha;

        if(o.GetComponent<SpriteRenderer>()!=null)
            o.GetComponent<SpriteRenderer>().color = ALL.pom_color;
        else
            o.GetComponent<TextMesh>().color = ALL.pom_color;
    }
    /// <summary>
    /// Title font size: 150 up to 20 characters, then 6 smaller per extra character, e.g.
    /// "Atmospheric Generator" has 21 characters and gets 144.
    /// </summary>
    public static void resize1(Transform o)
    {
        ALL.pom_int5 = o.GetComponent<TextMesh>().text.Length;
        o.GetComponent<TextMesh>().fontSize = 150 - Mathf.Max(0, ALL.pom_int5 - 20)*6; //po 20 a viac specialnom znaku zmensuj o 6 
    }
    /// <summary>
    /// Same scheme with a threshold of 16, e.g. "Inner parts Completed" has 21 characters and gets
    /// 150 − 5·6 = 120.
    /// </summary>
    public static void resize2(Transform o)
    {
        ALL.pom_int5 = o.GetComponent<TextMesh>().text.Length;
        o.GetComponent<TextMesh>().fontSize = 150 - Mathf.Max(0, ALL.pom_int5 - 16) * 6; //po 16 a viac specialnom znaku zmensuj o 6 
    }
    /// <summary>
    /// Cursor into BM_MANAGER.new_leveluped_bazzar_itemlist: reset to 0 when a reveal starts and
    /// advanced by each item_fx_spawner call, so the k-th scheduled call shows item k.
    /// </summary>
    int anim_id_index = 0;
    /// <summary>
    /// Removes objects from an earlier reveal by tag, refills the item list, locks Button_level_up2
    /// and snaps it to its first position, then schedules the spawns and the unlock.
    /// </summary>
    public void fx_anim_newly_unlocked_items()
    {
        //vymaz super itemy
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("unlocked_itemy_in_new_level"))
            Destroy(x);

        BM_MANAGER.new_items_after_levelup();
        
        print("fx_anim_newly_unlocked_items");
        GameObject.Find("Button_level_up2").GetComponent<goTo2>().state = 0; //cakaj k skonci animacia
        GameObject.Find("Button_level_up2").transform.localPosition = GameObject.Find("Button_level_up2").GetComponent<goTo2>().list_of_pos[0]; //cakaj k skonci animacia
        anim_id_index = 0;
        for (int i = 0; i < BM_MANAGER.new_leveluped_bazzar_itemlist.Count; i++) //spusti opetovne toto pre kazdy novy item
        {
            // Item i appears at 0.65 s, 0.80 s and so on (0.5 + (i+1)·0.15); the button unlock is
            // fixed at 2 s, so from the tenth item on, items appear at or after the unlock.
            Invoke("item_fx_spawner", 0.5F + (1 + i) * 0.15F);
        }

        //napokon v hlavnej invoke zavolaj spawn itemu
        Invoke("show_continue_button", 2F);
    }
    public void item_fx_spawner()
    {
        print("item_fx_spawner" + anim_id_index);

       
        // Each clone is a child of LEVELUP_WINDOW/okno, placed on a grid of 3 columns 1.5 apart
        // from x = −0.9 and rows 1.85 apart from y = 0.4, e.g. index 4 lands at (0.6, −1.45,
        // −0.2).
        ALL.pom_obj = GameObject.Instantiate(item_in_next_level);
        //inicializuj fx na parenta

        ALL.pom_obj.transform.parent = GameObject.Find("LEVELUP_WINDOW").transform.Find("okno").transform;
        ALL.pom_obj.transform.localPosition = ALL.newVector3(-0.9F+(anim_id_index%3)*1.5F,  0.4F -(anim_id_index/3)*1.85F    ,-0.2F );
        // Each list entry is comma-separated: field 0 is the shown name, field 2 selects the in or
        // out look, and field 4 must parse as an integer, otherwise Int32.Parse throws.
        ALL.pom_obj.transform.Find("name").GetComponent<TextMesh>().text = BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[0]; 
        
        //hlavna sprita itemu
        if (BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2] == "in") //ak je to generator itemov
        {
            ALL.pom_obj.transform.Find("item_in").GetComponent<SpriteRenderer>().sprite = ALL.WORLD_MANAGER_LINK.get_graphic_by_index(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2]/*either in or out*/, Int32.Parse(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[4]));
            ALL.pom_obj.transform.Find("item_out").GetComponent<SpriteRenderer>().sprite = null;

            ALL.pom_obj.transform.Find("bg_in").GetComponent<SpriteRenderer>().enabled = true;
            ALL.pom_obj.transform.Find("bg_out").GetComponent<SpriteRenderer>().enabled = false;
        }
        else
        {
            ALL.pom_obj.transform.Find("item_in").GetComponent<SpriteRenderer>().sprite = null;
            ALL.pom_obj.transform.Find("item_out").GetComponent<SpriteRenderer>().sprite = ALL.WORLD_MANAGER_LINK.get_graphic_by_index(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2]/*either in or out*/, Int32.Parse(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[4]));

            ALL.pom_obj.transform.Find("bg_in").GetComponent<SpriteRenderer>().enabled = false;
            ALL.pom_obj.transform.Find("bg_out").GetComponent<SpriteRenderer>().enabled = true;
        }
        anim_id_index++;
        
    }
    /// <summary>
    /// Runs 2 s after the reveal starts and unlocks the continue button.
    /// </summary>
    public void show_continue_button()
    {
        GameObject.Find("Button_level_up2").GetComponent<goTo2>().state = 1;
    }
}
