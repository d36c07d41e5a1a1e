/*
 * Keeps a catalog of quests in four parallel lists indexed by quest id, plus up to three active
 * quests per player and the window that shows them. Active ids live in player_current_quests in
 * window order and are mirrored as strings in the PlayerPrefs keys player_quest1 to player_quest3.
 * Each quest's progress is a PlayerPrefs int keyed by its goal text. Game code calls
 * tick_quest_index to add progress, which schedules a collect effect and then
 * check_quests_completion; that method pays rewards through quest_index_fully_complete once play
 * is idle. New quests come from a weighted random draw in addRandomQuest, triggered by the window
 * refresh and by abandoning a quest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static and instance methods alike read and write the lists through ALL.QUESTS_MANAGER_LINK
/// rather than this. That reference must point at this component by the time Awake runs, or the
/// saved ids are loaded into a different list than the one created here.
/// </summary>
public class QUESTS_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Frame counter shared by all instances. FixedUpdate lowers it by one per physics step until
    /// it reaches 0, and openup_quest1 to 3 spawn their jackpot effect only while it is 0. This
    /// class only counts it down.
    /// </summary>
    static public int fx_timeout = 0;

    /// <summary>
    /// Goal text per quest id. Besides being shown, each string is the PlayerPrefs key of that
    /// quest's progress counter. Quests with identical text therefore read, advance and reset one
    /// shared counter: ids 24 and 27 ("Levelup 1x"), ids 26, 28 and 34 ("Levelup 3x"), and ids 41
    /// and 42.
    /// </summary>
    List<string> all_quest_goals_txt;
    /// <summary>
    /// Target per quest id; stored progress at or above it completes the quest in
    /// check_quests_completion.
    /// </summary>
    List<int> all_quest_required_nums;
    /// <summary>
    /// Reward code per quest id. Positive values are money amounts and must match one of the
    /// 2000/4000/10000/20000/30000 switch cases. Negative values are item codes: -11 to -15 are
    /// wheel rewards 1 to 5, -20 is a random chest, and -30 to -32 are resort items 1 to 3.
    /// </summary>
    List<int> all_quest_rewards;
    /// <summary>
    /// Relative draw weight per quest id, used by random_quest_number; a weight of 0 means the
    /// quest is never drawn.
    /// </summary>
    List<int> all_quest_frequency;
     /// <summary>
     /// Active quest ids in window order: entry i fills panel openup_quest(i+1). This order is not
     /// tied to the saved slot numbers, so abandon_quest_and_get_different has to search the slots
     /// to match them.
     /// </summary>
     public List<int> player_current_quests;
  
    /// <summary>
    /// Money reward badges, chosen by matching the reward amount in the switch statements.
    /// </summary>
    public Sprite reward2000;
    public Sprite reward4000;
    public Sprite reward10000;
    public Sprite reward20000;
    public Sprite reward30000;
    /// <summary>
    /// Default coin picture for bg_zlato, and the second reward sprite for money rewards.
    /// </summary>
    public Sprite zlato_bg;

    /// <summary>
    /// Caption and picture sprites for item rewards. quest_index_fully_complete picks which item to
    /// award by comparing FX_MANAGER's second reward sprite against these references. If two fields
    /// held the same sprite, the earlier branch there would always win.
    /// </summary>
    public Sprite resort_item_txt;
    public Sprite chest_txt;
    public Sprite spin_txt;
    public Sprite wheel_reward_1;
    public Sprite wheel_reward_2;
    public Sprite wheel_reward_3;
    public Sprite wheel_reward_4;
    public Sprite wheel_reward_5;
    public Sprite chest_reward_any;

    public Sprite resort_item_1;
    public Sprite resort_item_2;
    public Sprite resort_item_3;

    /// <summary>
    /// Overwrites all three saved slots with the starting quests 23, 35 and 31, then loads them.
    /// reload_quests_from_save only appends, so if the list already held ids, they stay and the new
    /// ones are added after them.
    /// </summary>
    static public void first_default_quests()
    {
        PlayerPrefs.SetString("player_quest" + 1,"" + 23);
        PlayerPrefs.SetString("player_quest" + 2,"" + 35);
        PlayerPrefs.SetString("player_quest" + 3,"" + 31);

        ALL.QUESTS_MANAGER_LINK.reload_quests_from_save();
    }

    public void reload_quests_from_save()
    {
        // Slots are read from 1 to 3 and empty ones are skipped, so list order follows slot order.
        // A non-numeric saved string makes int.Parse throw FormatException, and the list is
        // appended to rather than cleared.
        for (int i = 1; i <= 3; i++)
        {
            ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
            if (ALL.pom_string != "")
            {
                ALL.QUESTS_MANAGER_LINK.player_current_quests.Add(int.Parse(ALL.pom_string));
                
            }
        }
    }

    /// <summary>
    /// Creates the five lists, then loads the saved ids. Loading needs only the id list, so it can
    /// run before Awake fills the catalog.
    /// </summary>
    public void _awake()
    {
        all_quest_goals_txt = new List<string>();
        all_quest_required_nums = new List<int>();
        all_quest_rewards = new List<int>();
        player_current_quests = new List<int>();
        all_quest_frequency = new List<int>();
        ALL.QUESTS_MANAGER_LINK.reload_quests_from_save();
    }

    /// <summary>
    /// Builds the catalog. A quest's id is the position of its entries, so all four lists must grow
    /// together, in this order, and new quests belong at the end. Otherwise saved ids and slot
    /// contents point at the wrong quest.
    /// </summary>
    void Awake() {
        _awake();

        all_quest_goals_txt.Add("SPIN 500x " + "\nWITH MAX BET");
        all_quest_required_nums.Add(500);
        all_quest_rewards.Add(30000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SCORE 5" + "\nMEGA WINS");
        all_quest_required_nums.Add(5);
        all_quest_rewards.Add(2000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("FIND 5" + "\nMEGA SYMBOLS");
        all_quest_required_nums.Add(5);
        all_quest_rewards.Add(2000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("FIND 5" + "\nMINI GAMES");
        all_quest_required_nums.Add(5);
        all_quest_rewards.Add(2000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("PLAY 7" + "\nMINI GAMES");
        all_quest_required_nums.Add(7);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("MAKE 50" + "\nLINE COMBOS");
        all_quest_required_nums.Add(50);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("GET 25" + "\nCOLLECTABLES");
        all_quest_required_nums.Add(25);
        all_quest_rewards.Add(20000);
        all_quest_frequency.Add(10);
 
        all_quest_goals_txt.Add("PLAY 3" + "\nCARD GAMES");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);
 
        all_quest_goals_txt.Add("PLAY ANY 10" +  "   \nCHEST GAMES");
        all_quest_required_nums.Add(10);
        all_quest_rewards.Add(20000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("PLAY 3" + "\nCOIN GAMES");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("PLAY 3" + "\nDICE GAMES");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("PLAY 3" + "\nSHELL GAMES");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(4000);
        all_quest_frequency.Add(10);
      
        all_quest_goals_txt.Add("PLAY 5" + "\nWHEEL GAMES");
        all_quest_required_nums.Add(5);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 65x " + "\nIN EGYPT WORLD");
        all_quest_required_nums.Add(65);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 70x " + "\nIN OCEAN WORLD");
        all_quest_required_nums.Add(70);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 75x " + "\nCASINO WORLD");
        all_quest_required_nums.Add(75);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);
       
        all_quest_goals_txt.Add("SPIN 80x " + "\nSOCCER WORLD");
        all_quest_required_nums.Add(80);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 85x " + "\nJUNGLE WORLD");
        all_quest_required_nums.Add(85);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 90x " + "\nOASIS WORLD");
        all_quest_required_nums.Add(90);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("SPIN 95x " + "\nBOOTY WORLD");
        all_quest_required_nums.Add(95);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(10);

        all_quest_goals_txt.Add("2500 ITEMS " + "\nFRENZY SLOT");
        all_quest_required_nums.Add(2500);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(20);

        all_quest_goals_txt.Add("SPIN 100x " + "\nIN DAILY WORLDS");
        all_quest_required_nums.Add(100);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(80);

        all_quest_goals_txt.Add("SPIN 500x " + "\nIN DAILY WORLDS");
        all_quest_required_nums.Add(500);
        all_quest_rewards.Add(30000);
        all_quest_frequency.Add(50);

        all_quest_goals_txt.Add("SPIN 250x " + "\nWITH ANY BET");
        all_quest_required_nums.Add(250);
        all_quest_rewards.Add(10000);
        all_quest_frequency.Add(40);

        // From here on, negative rewards are item codes. They are handled by the sprite switches
        // and the sprite comparisons in quest_index_fully_complete, not paid as money.
        all_quest_goals_txt.Add("Levelup 1x");
        all_quest_required_nums.Add(1);
        all_quest_rewards.Add(-11);
        all_quest_frequency.Add(30);
    
        all_quest_goals_txt.Add("Levelup 2x");
        all_quest_required_nums.Add(2);
        all_quest_rewards.Add(-12);
        all_quest_frequency.Add(30);
    
        all_quest_goals_txt.Add("Levelup 3x");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(-13);
        all_quest_frequency.Add(20);
    
        all_quest_goals_txt.Add("Levelup 1x");
        all_quest_required_nums.Add(1);
        all_quest_rewards.Add(-14);
        all_quest_frequency.Add(30);
 
        all_quest_goals_txt.Add("Levelup 3x");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(-15);
        all_quest_frequency.Add(20);

        all_quest_goals_txt.Add("SPIN FAST 100x  " + "\n ");
        all_quest_required_nums.Add(100);
        all_quest_rewards.Add(-11);
        all_quest_frequency.Add(40);
 		
        all_quest_goals_txt.Add("SPIN FAST 125x  " + "\n ");
        all_quest_required_nums.Add(125);
        all_quest_rewards.Add(-12);
        all_quest_frequency.Add(40);
    
        all_quest_goals_txt.Add("SPIN FAST 150x  " + "\n ");
        all_quest_required_nums.Add(150);
        all_quest_rewards.Add(-13);
        all_quest_frequency.Add(40);
    
        all_quest_goals_txt.Add("SPIN FAST 140x  " + "\n ");
        all_quest_required_nums.Add(140);
        all_quest_rewards.Add(-14);
        all_quest_frequency.Add(40);
    
        all_quest_goals_txt.Add("SPIN FAST 110x  " + "\n ");
        all_quest_required_nums.Add(110);
        all_quest_rewards.Add(-15);
        all_quest_frequency.Add(40);

        all_quest_goals_txt.Add("Levelup 3x");
        all_quest_required_nums.Add(3);
        all_quest_rewards.Add(-20);
        all_quest_frequency.Add(100);

        all_quest_goals_txt.Add("Earn 40.000$" +  "   \n");
        all_quest_required_nums.Add(25000);
        all_quest_rewards.Add(-20);
        all_quest_frequency.Add(100);

        all_quest_goals_txt.Add("Earn 50.000$" +  "   \n");
        all_quest_required_nums.Add(50000);
        all_quest_rewards.Add(-20);
        all_quest_frequency.Add(100);

        all_quest_goals_txt.Add("Earn 60.000$" + "   \n");
        all_quest_required_nums.Add(100000);
        all_quest_rewards.Add(-20);
        all_quest_frequency.Add(100);
 
      
        // At 600, this is the largest weight. Out of the total of 2470, it takes rolls 1120 to
        // 1719, so about 24% of draws land on it.
        all_quest_goals_txt.Add("Bet 20.000$" + "    \n ");
        all_quest_required_nums.Add(20000);
        all_quest_rewards.Add(-30);
        all_quest_frequency.Add(600);

        all_quest_goals_txt.Add("Bet 50.000$" + "    \n ");
        all_quest_required_nums.Add(50000);
        all_quest_rewards.Add(-31);
        all_quest_frequency.Add(300);

        all_quest_goals_txt.Add("Bet 100.000$" + "     \n ");
        all_quest_required_nums.Add(100000);
        all_quest_rewards.Add(-32);
        all_quest_frequency.Add(150);
 
        all_quest_goals_txt.Add("Earn 7500$" + " \n with spins");
        all_quest_required_nums.Add(25000);
        all_quest_rewards.Add(-20);
        all_quest_frequency.Add(150);

        all_quest_goals_txt.Add("Earn 7500$" + " \n with spins");
        all_quest_required_nums.Add(25000);
        all_quest_rewards.Add(-30);
        all_quest_frequency.Add(150);

    }

    /// <summary>
    /// Adds num to the stored progress of quest id index, but only while that id is active; ticks
    /// for inactive quests are dropped. Each matching entry schedules the collect effect and a
    /// completion check, which may pay out at once or retry later.
    /// </summary>
    static public void tick_quest_index(int index, int num = 1)
    {
        for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
        {
            if (ALL.QUESTS_MANAGER_LINK.player_current_quests[i] == index)
            {
                ALL.QUESTS_MANAGER_LINK.delayed_quest_FX_collect1();
                // The counter key is the goal text. A missing key reads as 0, so the first tick
                // stores num.
                PlayerPrefs.SetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index], PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index]) + num);
                ALL.QUESTS_MANAGER_LINK.check_quests_completion();
            }
        }
    }
    /// <summary>
    /// Debounces the collect effect. Every call cancels the pending run and restarts the 1.25 s
    /// delay, so ticks at 0 s, 0.5 s and 1 s emit a single particle at 2.25 s.
    /// </summary>
    public void delayed_quest_FX_collect1()
    {
        CancelInvoke("delayed_quest_FX_collect2");
        Invoke("delayed_quest_FX_collect2", 1.25f);
    }
    public void delayed_quest_FX_collect2()
    {
        // Needs a scene object named quest_collected with a ParticleSystem. If Find returns null,
        // the GetComponent call throws NullReferenceException.
        GameObject.Find("quest_collected").GetComponent<ParticleSystem>().Emit(1);
        SOUND_MANAGER.play_sound("1", 0.09f);
    }
    
      /// <summary>
      /// Formats progress as "done / required", with done capped at required. A counter of 7
      /// against a target of 5 gives "5 / 5"; an unset counter gives "0 / 5".
      /// </summary>
      static public string get_quest_progress_as_string(int index)
    {
        return "" + Mathf.Min(PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index]), ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[index]) +  " / " + ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[index];  
    }

    /// <summary>
    /// Flags for skipping the pop-up effects once after an abandon. disable_fx_back makes the next
    /// refresh schedule panel effects with no delay. disable_fx_1 to 3 make the matching
    /// openup_questN skip its effect and clear its own flag.
    /// </summary>
    static bool disable_fx_back = false;
    static bool disable_fx_1 = false;
    static bool disable_fx_2 = false;
    static bool disable_fx_3 = false;
     /// <summary>
     /// Refreshes the quests window. If the quest timer is ready, it first tops up to three quests.
     /// It then resets all three panels to an empty look and fills those that have active quests.
     /// Finally it shows the next-quest countdown and sets the abandon buttons from the abandon
     /// timer.
     /// </summary>
     public void prepare_quests_window_visual_look_openup()
    {
         if (GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().ready_to_action == true)
        {
            // Only one quest is added per ready timer; countdown_next then restarts the wait for
            // the next one.
            if (ALL.QUESTS_MANAGER_LINK.player_current_quests.Count < 3)
            {
                addRandomQuest();
                GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().countdown_next();
            }
        }

        

        // All three panels are first disabled and tinted with magenta and ALL.COLOR_WHITE_EMPTY
        // mixed 1 to 3. Panels without a quest are left in that state by the next loop.
        for (int i = 0; i < 3; i++)
        {
            Button.setAllButtonsInMainHangarActive("openup_quest" + (i + 1), false);
            GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg").GetComponent<SpriteRenderer>().color = (Color.magenta + ALL.COLOR_WHITE_EMPTY*3f)/4;
             GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Filled panels are re-enabled and drawn. Their pop-up effects are staggered at 0.3, 0.7
        // and 1.1 s, or all run with no delay right after an abandon.
        for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
        {
            Button.setAllButtonsInMainHangarActive("openup_quest" + (i + 1), true);
            ALL.QUESTS_MANAGER_LINK.openup_quest(i + 1, ALL.QUESTS_MANAGER_LINK.player_current_quests[i]);

             if (disable_fx_back == true)
             {
                 // Invoke resolves the method by name, so openup_quest1 to openup_quest3 must keep
                 // these exact names.
                 Invoke("openup_quest" + (i+1),0);
             }
             else
             {
                 Invoke("openup_quest" + (i+1),0.3f + 0.4f*i);

             }
        }

        // The countdown counts filled saved slots, not list entries, and is shown only while fewer
        // than three slots are filled.
        GameObject.Find("quest_txt_odpocet").GetComponent<TextMesh>().text="";
        ALL.pom_int3 = 0;
        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetString("player_quest" + i) != "")
            {
                ALL.pom_int3++;
            }
        }

        if (ALL.pom_int3 < 3)
        {
            GameObject.Find("quest_txt_odpocet").GetComponent<TextMesh>().text = "Next quest will\nbe ready in \n" + ALL.time_prepocet(GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().time_to_end);
             
            // With exactly two quests, the text moves to local x 2.38; otherwise it sits at local
            // x 0.
            if (ALL.pom_int3 == 2)
            {
                GameObject.Find("quest_txt_odpocet").transform.localPosition = ALL.newVector3(2.38f,0,-1.5f);
            }
            else
            {
                GameObject.Find("quest_txt_odpocet").transform.localPosition = ALL.newVector3(0,0,-1.5f);
            }
        }

        // Cleared after use so that the next normal opening staggers its effects again.
        if (disable_fx_back == true)
        { 
            disable_fx_back = false;
        }


   
        // All three abandon buttons follow one shared timer. While it is not ready, they are drawn
        // half faded and their BoxCollider is disabled.
        for (int i = 0; i < 3; i++)
        {
             if (GameObject.Find("quest_abadon_timer").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            {
                GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg_abadon").GetComponent<SpriteRenderer>().color = Color.white;
                GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg_abadon").GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg_abadon").GetComponent<SpriteRenderer>().color = (Color.white + ALL.COLOR_WHITE_EMPTY)/2f;
                GameObject.Find("openup_quest" + (i + 1)).transform.Find("bg_abadon").GetComponent<BoxCollider>().enabled = false;
            }

        }

    }

    /// <summary>
    /// Draws quest id index into panel openup_quest{scene_index} (1 to 3): title, progress, reward
    /// badge, reward picture and tint. bg_zlato is first reset to the coin sprite at scale 1, so
    /// money rewards keep that default and item rewards override it. A reward code with no case
    /// leaves the badge and tint from the panel's previous use.
    /// </summary>
    public void openup_quest(int scene_index, int index)
    {
         GameObject.Find("openup_quest" + scene_index).transform.Find("txt_nadpis").GetComponent<TextMesh>().text =  ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index];
        GameObject.Find("openup_quest" + scene_index).transform.Find("txt_plnenie").GetComponent<TextMesh>().text = get_quest_progress_as_string(index);
        GameObject.Find("openup_quest" + scene_index).transform.Find("bg").GetComponent<SpriteRenderer>().color = Color.white;
        GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.zlato_bg;
        GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localScale = Vector3.one;
        switch (ALL.QUESTS_MANAGER_LINK.all_quest_rewards[index])
        {
            case 2000:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward2000;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = Color.white;
                break;
            case 4000:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward4000;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = Color.white;
                break;
            case 10000:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward10000;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = Color.white;
                break;
            case 20000:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward20000;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = Color.white;
                break;
            case 30000:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward30000;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = Color.white;
                break;
            case -11:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.spin_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.wheel_reward_1;
                // Wheel rewards use (blue + white) / 2, which is (0.5, 0.5, 1, 1).
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue + Color.white)/2;
                break;
            case -12:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.spin_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.wheel_reward_2;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue + Color.white) / 2;
                break;
            case -13:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.spin_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.wheel_reward_3;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue + Color.white) / 2;
                break;
            case -14:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.spin_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.wheel_reward_4;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue + Color.white) / 2;
                break;
            case -15:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.spin_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.wheel_reward_5;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue + Color.white) / 2;
                break;
            case -20:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.chest_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.chest_reward_any;
                // The chest tint averages two blues, one red and two whites, giving (0.6, 0.4,
                // 0.8, 1).
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.blue*2 + Color.red + Color.white*2) / 5;
                break;
            case -30:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_1;
                // Resort item pictures are drawn at 0.82 scale instead of the default 1.
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localScale = Vector3.one*0.82f;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.red + Color.yellow + Color.white) / 3; 
                break;
            case -31:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_2;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localScale = Vector3.one * 0.82f;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.red + Color.yellow + Color.white) / 3;
                break;
            case -32:
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_txt;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.resort_item_3;
                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localScale = Vector3.one * 0.82f;

                GameObject.Find("openup_quest" + scene_index).transform.Find("bg_colorness").GetComponent<SpriteRenderer>().color = (Color.red + Color.yellow + Color.white)/3;
                break;
        }
        // Wheel pictures are recognised by sprite name. Any bg_zlato sprite whose name contains
        // "Wheel" is shrunk to 0.13 and placed at y 0.051; all others use y 0.066.
        if (GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").GetComponent<SpriteRenderer>().sprite.name.Contains("Wheel"))
        {
            GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localScale = Vector3.one * 0.13f;
            GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localPosition = ALL.newVector3(0, 0.051f,-0.03f );
        }
        else
        {
            GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").transform.localScale = Vector3.one * 1f;
            GameObject.Find("openup_quest" + scene_index).transform.Find("bg_zlato").transform.localPosition = ALL.newVector3(0, 0.066f, -0.03f);
        }

        // Long progress text gets a smaller font. "0 / 20000" has 9 characters and uses 150, while
        // "3 / 3" and "0 / 2500" stay at 190.
        if (GameObject.Find("openup_quest" + scene_index).transform.Find("txt_plnenie").GetComponent<TextMesh>().text.Length >= 9)
        {
            GameObject.Find("openup_quest" + scene_index).transform.Find("txt_plnenie").GetComponent<TextMesh>().fontSize = 150;
        }
        else
        {
            GameObject.Find("openup_quest" + scene_index).transform.Find("txt_plnenie").GetComponent<TextMesh>().fontSize = 190;
        }
    }
    
     /// <summary>
     /// Delayed pop-up for panel 1, called by name through Invoke. If disable_fx_1 is set, it only
     /// clears the flag. Otherwise it sets the panel's FX_CONTINUITY state to 0 and resets its
     /// timer once past 51. It then spawns the jackpot prefab one unit in front of the panel unless
     /// fx_timeout is still counting down.
     /// </summary>
     public void openup_quest1()
    {
        if (disable_fx_1 == true)
        {
            disable_fx_1 = false;
        }
        else
        {

            GameObject.Find("openup_quest" + 1).GetComponent<FX_CONTINUITY>().state = 0;
            if (GameObject.Find("openup_quest" + 1).GetComponent<FX_CONTINUITY>().timer > 51)
            {
                GameObject.Find("openup_quest" + 1).GetComponent<FX_CONTINUITY>().timer = 0;
            }
            if (fx_timeout == 0)
            {
                GameObject.Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny, GameObject.Find("openup_quest" + 1).transform.position + ALL.newVector3(0, 0, -1), new Quaternion());

            }
        }
    }
      /// <summary>
      /// Same steps as openup_quest1, for panel 2, guarded by disable_fx_2.
      /// </summary>
      public void openup_quest2()
    {
        if (disable_fx_2 == true)
        {
            disable_fx_2 = false;
        }
        else
        {

            GameObject.Find("openup_quest" + 2).GetComponent<FX_CONTINUITY>().state = 0;
            if (GameObject.Find("openup_quest" + 2).GetComponent<FX_CONTINUITY>().timer > 51)
            {
                GameObject.Find("openup_quest" + 2).GetComponent<FX_CONTINUITY>().timer = 0;
            }
            if (fx_timeout == 0)
            {
                GameObject.Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny, GameObject.Find("openup_quest" + 2).transform.position + ALL.newVector3(0, 0, -1), new Quaternion());
                 
            }
        }
    }
    
   /// <summary>
   /// Same steps as openup_quest1, for panel 3, guarded by disable_fx_3.
   /// </summary>
   public void openup_quest3()
    {
        if (disable_fx_3 == true)
        {
            disable_fx_3 = false;
        }
        else
        {

            GameObject.Find("openup_quest" + 3).GetComponent<FX_CONTINUITY>().state = 0;
            if (GameObject.Find("openup_quest" + 3).GetComponent<FX_CONTINUITY>().timer > 51)
            {
                GameObject.Find("openup_quest" + 3).GetComponent<FX_CONTINUITY>().timer = 0;
            }
            if (fx_timeout == 0)
            {
                GameObject.Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny, GameObject.Find("openup_quest" + 3).transform.position + ALL.newVector3(0, 0, -1), new Quaternion());
            }
        }
    }

    /// <summary>
    /// Pays out every active quest whose progress has reached its target. It runs only when no
    /// button cooldown is active, no spin is in progress and SLOTS.JE_KLUD() returns true.
    /// Otherwise it calls itself again after 0.5 s, and keeps retrying until all three hold.
    /// </summary>
    public void check_quests_completion()
    {
        if (Button.min_time_to_press_any_button_again == 0 && SLOTS.spinning_in_progress == false && SLOTS.JE_KLUD())
        {
            for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
            {
                // Progress is read through the same goal-text key that tick_quest_index writes.
                if (PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ALL.QUESTS_MANAGER_LINK.player_current_quests[i]]) >= ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[ALL.QUESTS_MANAGER_LINK.player_current_quests[i]])
                {
                    // These FX_MANAGER fields carry the name, progress and reward sprites for the
                    // completion effect. The second sprite is also what quest_index_fully_complete
                    // compares to choose the item award, so it must be set before that call.
                    ALL.FX_MANAGER_LINK.quest_completed_reward_fx = true;
                    ALL.FX_MANAGER_LINK.quest_completed_name = ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ALL.QUESTS_MANAGER_LINK.player_current_quests[i]];
                    ALL.FX_MANAGER_LINK.quest_completed_plnenie = get_quest_progress_as_string(ALL.QUESTS_MANAGER_LINK.player_current_quests[i]);
                    // Money rewards pass their amount on. Item rewards pass 0, which sends the
                    // payout through the sprite comparison instead.
                    int money_reward = 0;
                    switch (ALL.QUESTS_MANAGER_LINK.all_quest_rewards[ALL.QUESTS_MANAGER_LINK.player_current_quests[i]])
                    {
                        case 2000:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward2000;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = zlato_bg;
                            money_reward = 2000;
                            break;
                        case 4000:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward4000;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = zlato_bg;
                            money_reward = 4000;
                            break;
                        case 10000:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward10000;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = zlato_bg;
                            money_reward = 10000;
                            break;
                        case 20000:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward20000;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = zlato_bg;
                            money_reward = 20000;
                            break;
                        case 30000:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward30000;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = zlato_bg;
                            money_reward = 30000;
                            break;

                        case -11:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = spin_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_1;
                            money_reward = 0;
                            break;
                        case -12:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = spin_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_2;
                            money_reward = 0;
                            break;
                        case -13:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = spin_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_3;
                            money_reward = 0;
                            break;
                        case -14:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = spin_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_4;
                            money_reward = 0;
                            break;
                        case -15:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = spin_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_5;
                            money_reward = 0;
                            break;
                        case -20:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = chest_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.chest_reward_any;
                            money_reward = 0;
                            break;
                        case -30:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = resort_item_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_1;
                            money_reward = 0;
                            break;
                        case -31:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = resort_item_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_2;
                            money_reward = 0;
                            break;
                        case -32:
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = resort_item_txt;
                            ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_3;
                            money_reward = 0;
                            break;
                    }
                    // Pays the reward and removes the quest from the list and saved slots;
                    // SLOTS.refresh_money is called after each payout.
                    quest_index_fully_complete(i, money_reward);
                    SLOTS.refresh_money();

                }
            }
        }
        else
        {
            Invoke("check_quests_completion", 0.5f);
        }
    }

    /// <summary>
    /// Completes the quest at list position index_hracovho_questu. It plays sounds, clears the
    /// saved slot holding its id, shows a "+amount" burst, then pays either money or the item
    /// picked by FX_MANAGER's second reward sprite. Finally it resets the progress counter and
    /// removes the id. Each step reads the id from the list, so the removal must stay last.
    /// </summary>
    static public void quest_index_fully_complete(int index_hracovho_questu, int money_reward)
    {
        SOUND_MANAGER.play_sound("yeah", 1.0f);
        // Random.Range with ints excludes the upper bound, so this plays CHEER_big1, 2 or 3.
        SOUND_MANAGER.play_sound("CHEER_big" + UnityEngine.Random.Range(1, 4), 1.0f);

        // Every saved slot holding this id is cleared, not just the first.
        for (int i = 1; i <= 3; i++)
        {
            ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
            if (ALL.pom_string != "")
            {
                if (int.Parse(ALL.pom_string) == ALL.QUESTS_MANAGER_LINK.player_current_quests[index_hracovho_questu])
                {
                    PlayerPrefs.SetString("player_quest" + i, "");
                }
            }
        }

        ALL.pom_obj = GameObject.Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(0, 0, -0.5f), new Quaternion());
        // Item rewards pass 0, so their burst reads "+0".
        ALL.pom_obj.GetComponent<TextMesh>().text = "+" + money_reward;
         if (money_reward > 0)
         {
             ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
             ALL.FX_MANAGER_LINK.mince_dazd_na_obrazovke = true;
         
 
             // Money is added straight to the PlayerPrefs int "money"; a missing key counts as 0.
             PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + money_reward);
             FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("QUEST COMPLETED\n+" + money_reward + " $");
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.wheel_reward_1)
         {
             // Items are chosen by reference equality between the second reward sprite and the
             // fields above, tested in this order. If none matches, no item is awarded.
             SLOTS.AWARD_WHEEL1();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.wheel_reward_2)
         {
             SLOTS.AWARD_WHEEL2();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.wheel_reward_3)
         {
             SLOTS.AWARD_WHEEL3();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.wheel_reward_4)
         {
             SLOTS.AWARD_WHEEL4();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.wheel_reward_5)
         {
             SLOTS.AWARD_WHEEL5();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.chest_reward_any)
         {
             SLOTS.AWARD_CHEST_RANDOM();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.resort_item_1)
         {
             SLOTS.AWARD_RESORT1();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.resort_item_2)
         {
             SLOTS.AWARD_RESORT2();
         }
         else
         if (ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite2 == ALL.QUESTS_MANAGER_LINK.resort_item_3)
         {
             SLOTS.AWARD_RESORT3();
         }
         
        // Resetting the counter through its text key also resets every other quest with the same
        // goal text.
        PlayerPrefs.SetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ALL.QUESTS_MANAGER_LINK.player_current_quests[index_hracovho_questu]],0);
        // List.Remove drops the first entry equal to this id. That is the entry at
        // index_hracovho_questu as long as the id is not in the list twice.
        ALL.QUESTS_MANAGER_LINK.player_current_quests.Remove(ALL.QUESTS_MANAGER_LINK.player_current_quests[index_hracovho_questu]);
        SOUND_MANAGER.play_sound("PEKNY", 1.0f);
         
    }

    /// <summary>
    /// Counts fx_timeout down once per physics step and stops at 0.
    /// </summary>
    public void FixedUpdate()
    {
        if (fx_timeout > 0)
        {
            fx_timeout--;
        }
    }

    /// <summary>
    /// Weighted draw of a quest id. It sums all weights (2470 for this catalog), rolls an int from
    /// 0 to total minus 1, and returns the first id whose running sum exceeds the roll. For
    /// example, a roll of 215 passes the sum of 200 at id 19 and stops at id 20, where the sum
    /// reaches 220. With an empty catalog or all weights 0, it returns -123456.
    /// </summary>
    public int random_quest_number()
    {
        ALL.pom_int8 = 0;
        for (int i = 0; i < all_quest_frequency.Count; i++)
        {
            ALL.pom_int8 += all_quest_frequency[i];
        }
        ALL.pom_int9 = UnityEngine.Random.Range(0, ALL.pom_int8);
        ALL.pom_int8 = 0;

        for (int i = 0; i < all_quest_frequency.Count; i++)
        {
            ALL.pom_int8 += all_quest_frequency[i];
            if (ALL.pom_int9 < ALL.pom_int8)
            {
                return i;
            }
        }
        return -123456;
    }

     /// <summary>
     /// Adds one quest unless all three saved slots are filled. forced_index -1 appends the quest
     /// to the list; any other value inserts it at that window position, which keeps a replacement
     /// in the abandoned panel. The id is then saved in a free slot and the new-quest effect is
     /// prepared.
     /// </summary>
     public void addRandomQuest(int forced_index = -1)
    {
        ALL.pom_int3 = 0;
         for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetString("player_quest" + i) != "")
            {
                ALL.pom_int3++;
            }
        }

        if (ALL.pom_int3 >= 3)
        {
            return;
        }

        ALL.pom_int = random_quest_number();

        // Redraws while the id is already active or equals the last abandoned id. That key reads 0
        // until a quest has been abandoned, so id 0 is excluded until then too. The loop ends as
        // long as some eligible id has a nonzero weight.
        ALL.pom_int7 = PlayerPrefs.GetInt("last abadonned quest id");
        while(ALL.QUESTS_MANAGER_LINK.player_current_quests.Contains(ALL.pom_int) || ALL.pom_int  == ALL.pom_int7)
        {
            ALL.pom_int = random_quest_number();
        }
 
        // The first two quests ever added are scripted: id 40, then id 39, tracked by this key
        // moving from 0 to 1 to 2. These forced ids skip the redraw checks above.
        if (PlayerPrefs.GetInt("prvy abadon naskriptovany") == 0)
        {
            PlayerPrefs.SetInt("prvy abadon naskriptovany", 1); 
            ALL.pom_int = 40;
        }
        else
        if (PlayerPrefs.GetInt("prvy abadon naskriptovany") == 1)
        {
            PlayerPrefs.SetInt("prvy abadon naskriptovany", 2); 
            ALL.pom_int = 39;
        }

        // Insert requires 0 <= forced_index <= Count. After an abandon this holds, because one
        // entry was just removed from the position being refilled.
        if (forced_index == -1)
        {
            ALL.QUESTS_MANAGER_LINK.player_current_quests.Add(ALL.pom_int);
        }
        else
        {
            ALL.QUESTS_MANAGER_LINK.player_current_quests.Insert(forced_index, ALL.pom_int);
        }


        // The id goes into the lowest empty slot, so slot numbers and list positions can differ.
        for (int i = 1; i <= 3; i++)
        {
            ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
            if (ALL.pom_string == "")
            {
                PlayerPrefs.SetString("player_quest" + i, "" + ALL.pom_int );
                break;
            }
        }
        // Fills the FX_MANAGER fields for the new-quest effect. The second sprite defaults to the
        // coin and is replaced only for item rewards.
        ALL.FX_MANAGER_LINK.quest_started_reward_fx = true;
        ALL.FX_MANAGER_LINK.quest_started_name = ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ALL.pom_int];
        ALL.FX_MANAGER_LINK.quest_started_plnenie = get_quest_progress_as_string(ALL.pom_int);
        ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = zlato_bg;
        int money_reward = 0;
        switch (ALL.QUESTS_MANAGER_LINK.all_quest_rewards[ALL.pom_int])
        {
            case 2000:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward2000;

                money_reward = 2000;
                break;
            case 4000:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward4000;
                money_reward = 4000;
                break;
            case 10000:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward10000;
                money_reward = 10000;
                break;
            case 20000:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward20000;
                money_reward = 20000;

                break;  
            case 30000:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward30000;
                money_reward = 30000;
                break;

            case -11:
                   ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = spin_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_1;
                money_reward = 0;
                break;
            case -12:
                  ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = spin_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_2;
                money_reward = 0;
                break;
            case -13:
                  ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = spin_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_3;
                money_reward = 0;
                break;
            case -14:
                  ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = spin_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_4;
                money_reward = 0;
                break;
            case -15:
                  ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = spin_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.wheel_reward_5;
                money_reward = 0;
                break;
            case -20:
                  ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = chest_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.chest_reward_any;
                money_reward = 0;
                break;
            case -30:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = resort_item_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_1;
                money_reward = 0;
                break;
            case -31:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = resort_item_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_2;
                money_reward = 0;
                break;
            case -32:
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite = resort_item_txt;
                ALL.FX_MANAGER_LINK.quest_started_reward_money_sprite2 = ALL.QUESTS_MANAGER_LINK.resort_item_3;
                money_reward = 0;
                break;
        }

        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW QUEST");
    }

    /// <summary>
    /// Replaces the quest shown at window position id. It finds the saved slot holding that quest's
    /// id and records the id so the next draw skips it. It then clears the quest from the list and
    /// the slot, inserts a new quest at the same position, and redraws the window with only the new
    /// panel's effect.
    /// </summary>
    public void abadon_quest_and_get_different(int id)
    {
        // id je poradie questu v okne (player_current_quests[id]), ulozeny je v player_quest<slot>
        int slot = id + 1;   // ak nie je v ziadnom, ako predtym slot id + 1
        // Scanning slots from 3 down to 1 lets the lowest matching slot win. If nothing matches
        // and slot id + 1 is also empty, int.Parse on the empty string throws FormatException.
        for (int i = 3; i >= 1; i--)
        {
            if (PlayerPrefs.GetString("player_quest" + i) == "" + ALL.QUESTS_MANAGER_LINK.player_current_quests[id]) slot = i;
        }
        PlayerPrefs.SetInt("last abadonned quest id", int.Parse(PlayerPrefs.GetString("player_quest" + slot)));

        // Removed by value, so later entries shift down one position before addRandomQuest inserts
        // at id.
        ALL.QUESTS_MANAGER_LINK.player_current_quests.Remove(int.Parse(PlayerPrefs.GetString("player_quest" + slot)));
        PlayerPrefs.SetString("player_quest" + slot, "");

         ALL.pom_int6 = ALL.QUESTS_MANAGER_LINK.player_current_quests.Count;

        addRandomQuest(id);

        // Every panel effect is muted for the refresh below except the replaced panel's, so only
        // the new quest pops. disable_fx_back makes that effect run without the stagger.
        disable_fx_back = true;
        disable_fx_1 = true;
        disable_fx_2 = true;
        disable_fx_3 = true;
        if (id == 0)
        {
            disable_fx_1 = false;
        }
        else
        if (id == 1)
        {
            disable_fx_2 = false;
        }
        else
        if (id == 2)
        {
            disable_fx_3 = false;
        }
        // Restarts the abandon cooldown before the refresh, so the refresh draws the abandon
        // buttons from the restarted timer.
        GameObject.Find("quest_abadon_timer").GetComponent<DateTime_CHECKER>().countdown_next();
        
        prepare_quests_window_visual_look_openup();
    }
}
