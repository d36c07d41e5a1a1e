/*
 * Runs a shell-game bonus round in which drinks are hidden under some of five shells, the shells
 * are swapped around, and the player must click every shell that holds a drink. Awake seats the
 * shells and adds the bet to the shown win. start_shuffle picks the active shells and hides the
 * drinks, and FixedUpdate then calls tick at a fixed rhythm, swapping two shells through
 * switch_two_shells until the phase's swap count is reached. choose_win judges each click, raising
 * the win and the phase or taking a life, and end_game pays out or fails after a delay. The phase
 * counter, the per-phase tables and the parallel lists win_items and win_items_type tie these
 * steps together, while the win amount lives only in the text of win_txt.
 */
using UnityEngine;
using System.Collections.Generic;   //for list

public class ML_BARGIRL_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Current round, 1 to 5; every per-phase table is read at phase - 1, and reaching 6 ends the
    /// game with a win.
    /// </summary>
    int phase = 1;
    /// <summary>
    /// Lives are shared by all phases, since start_shuffle never resets them; each wrong click
    /// hides sprite life&lt;lifes&gt; before decrementing, so life5 goes first.
    /// </summary>
    int lifes = 5;
           
    /// <summary>
    /// Number of swaps per phase, compared against schuffle_count in FixedUpdate.
    /// </summary>
    int[] phase_schuffles = { 10, 17, 20, 22, 25 };
    /// <summary>
    /// Per-phase speed handed to each active shell's goTo2 in start_shuffle.
    /// </summary>
    int[] phase_item_speeds = { 15, 12, 10, 8, 6 };
    /// <summary>
    /// Drinks (shell_ball1..3) hidden per phase; three at most, matching the three sets of ballN_
    /// methods called by name.
    /// </summary>
    int[] phase_used_items = { 1, 2, 2, 3, 3 };
    /// <summary>
    /// FixedUpdate steps between swaps; in phase 1 the first swap comes at step 60, then 90, 120
    /// and so on.
    /// </summary>
    int[] phase_frekvencie = { 30, 26, 22, 19, 16 };
    /// <summary>
    /// Digits of the shell slots used per round, read at god_type * 4 + phase - 1; with god_type at
    /// 0, phases 1..5 read entries 0..4. Membership is tested with string Contains, which works
    /// because slots are single digits.
    /// </summary>
    string[] phase_postupnosti = { "1,2,3", "1,2,3,4", "1,2,3,4","0,1,2,3,4","0,1,2,3,4"};

    public int state; //0 - je momentalne klikatelne 1 - neni aktinvne uz
    /// <summary>
    /// Counts FixedUpdate steps since start_shuffle, advanced only while swaps remain.
    /// </summary>
    public int timer;

    /// <summary>
    /// True from start_shuffle until the last swap of the phase is done.
    /// </summary>
    public bool prebieha_shuffle;

    /// <summary>
    /// Slot-ordered shells: index k holds the shell now standing in slot k, and switch_two_shells
    /// keeps its name equal to shell&lt;k+1&gt;, so GameObject.Find by that name reaches the same
    /// object.
    /// </summary>
    public List<GameObject> shells_list;

    /// <summary>
    /// Swaps done in the current phase.
    /// </summary>
    int schuffle_count;

    int god_type;



    /// <summary>
    /// Each slot that receives a drink is removed, so no two drinks share a shell.
    /// </summary>
    List<int> used_items;   //ktore indexy krabiciek ced shell_listu su aktivne
    /// <summary>
    /// Equal indices in win_items and win_items_type pair a shell with its drink; shells are held
    /// as objects, so the pairs survive the renaming done by swaps.
    /// </summary>
    List<GameObject> win_items; //ku ktorym krabickam sa schovyvaju itemy    (battons)
    List<GameObject> win_items_type; //ku ktorym krabickam sa schovyvaju itemy    (itemy)
    /// <summary>
    /// The phase is won when this reaches win_items.Count.
    /// </summary>
    int items_found;
    void Awake()
    {
        //vstupna trasfromacia krabiciek
        shells_list = new List<GameObject>();
        // Order matters: index k must start as the child named shell<k+1>, which the naming rule
        // of switch_two_shells relies on.
        shells_list.Add(transform.Find("shell1").gameObject);
        shells_list.Add(transform.Find("shell2").gameObject);
        shells_list.Add(transform.Find("shell3").gameObject);
        shells_list.Add(transform.Find("shell4").gameObject);
        shells_list.Add(transform.Find("shell5").gameObject);

        // win_txt must read "WIN <number>"; the bet is added once on entry, so "WIN 100" with a
        // bet of 20 becomes "WIN 120".
        ALL.pom_int16 = int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]);
        ALL.pom_int17 = int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
        GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + (ALL.pom_int16 + ALL.pom_int17);
        print("" + ALL.pom_int16 + " " + ALL.pom_int17);
        //schovat za bariera
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 0;
            GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
        }

        //krabice ktore nebudeme pouzivat
        for (int i = 0; i < 5; i++)
        {
            // With the phase-1 pattern "1,2,3", slots 0 and 4 are set to scale_by_state 1 and stay
            // without colliders.
            if (!phase_postupnosti[god_type * 4 + phase - 1].Contains("" + i))
            {
                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
            }
        }
		
		// All three drinks are hidden, then only as many as phase 1 uses, one, are shown again.
		for (int i = 1; i <= 3; i++) {
			GameObject.Find ("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false;
		}
        for (int i = 1; i <= phase_used_items[phase - 1]; i++)
        {
            GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = true;
        }
        //text bar girl

        Invoke("delayed1", 0.02f);
        // Text and shell effects are staggered so the welcome message plays first.
        Invoke("delayed2", 2.15f);
        Invoke("delayed3", 3.50f);  //obrazky boxov sa davaju neskor

        Button.min_time_to_press_any_button_again = 150;

    }

    void delayed1()
    {
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("WELCOME TO THE BAR!");
    }
    void delayed2()
    {
        GameObject.Find("bargirl_text_" + 0).GetComponent<FX_CONTINUITY>().enabled = true;
    }
    void delayed3()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = true;
        }
    }


    /// <summary>
    /// Prepares one phase: resets counters and lists, activates the shells in the phase pattern,
    /// and hides each drink in a different random active shell before FixedUpdate starts swapping.
    /// choose_win depends on the lists built here.
    /// </summary>
    public void start_shuffle()
    {
        timer = 0;
        items_found = 0;
        schuffle_count = 0;

        used_items = new List<int>();
        win_items = new List<GameObject>();
        win_items_type = new List<GameObject>();

        prebieha_shuffle = true;

        Button.setAllButtonsInMainHangarActive("button_shuffle", false);

        GameObject.Find("phase_txt").GetComponent<TextMesh>().text = phase + "/5";
        GameObject.Find("bargirl_text_" + phase).GetComponent<FX_CONTINUITY>().enabled = true;

        for (int i = 1; i <= 3; i++)
        {
            // Drinks regain goTo2 and are hidden before new ones are placed.
            GameObject.Find("shell_ball" + i).GetComponent<goTo2>().enabled = true;
            GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false;
        }

        ALL.pom_string = phase_postupnosti[god_type * 4 + phase - 1];
        print("aktualny pattern pouzivanych krabiciek: " + ALL.pom_string);
        print("aktualny pattern pouzivanych itemov: " + phase_used_items[phase - 1]);
        print("aaa = " + (god_type * 4 + phase - 1) + "  ==  " + (god_type * 4) + " " + (phase - 1));
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = false;
            // Active shells get a button, the phase speed and an entry in used_items; the others
            // are put in state 1.
            if (phase_postupnosti[god_type*4 + phase-1].Contains("" + i)){
                Button.setAllButtonsInMainHangarActive(shells_list[i], true);
                used_items.Add(i);

                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 0;
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;

           
                GameObject.Find("shell" + (i + 1)).GetComponent<goTo2>().speed = phase_item_speeds[phase - 1];

            }
            else {
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
            }
        }
        for (int i = 0; i < used_items.Count; i++)
        {
            print("aktivne krabicky = " + i + " = " + used_items[i]);
        }

        // Example in phase 4 with slots 0..4: if the first pick is index 2, slot 2 gets drink 1
        // and is removed, so drink 2 draws from the four remaining slots.
        for (int i = 1; i <= phase_used_items[phase - 1]; i++)
        {
            // Invoke runs these on a later frame, so the target set below is in place first; the
            // drink is shown at once, released after 0.5 s and hidden at 1 s.
            Invoke("ball" + i + "_enabled", 0.0f);
            Invoke("ball" + i + "_disabled", 0.5f);
            Invoke("ball" + i + "_hide", 1.0f);

            ALL.pom_int10 = Random.Range(0, used_items.Count);

            GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = true;
            // The drink takes its shell's goTo2 target, so it goes to the spot where that shell
            // stands.
            GameObject.Find("shell_ball" + i).GetComponent<goTo2>().state = GameObject.Find("shell" + (1 + used_items[ALL.pom_int10])).GetComponent<goTo2>().state;

            win_items.Add(GameObject.Find("shell" + (1 + used_items[ALL.pom_int10])));
            win_items_type.Add(GameObject.Find("shell_ball" + i));
            used_items.RemoveAt(ALL.pom_int10);
        }
        
    }

    /// <summary>
    /// Waits 50 steps, then calls tick each time timer is a multiple of the phase frequency; phase
    /// 1 swaps at steps 60, 90 ... 330. Once the count is met, prebieha_shuffle is cleared so
    /// display_text is scheduled only once.
    /// </summary>
    void FixedUpdate()
    {

        if (prebieha_shuffle)
        {
            if (schuffle_count < phase_schuffles[phase - 1])
            {
                timer++;
                if (timer > 50 && timer % phase_frekvencie[phase - 1] == 0)
                {
                    tick();
                }
            }
            else
            {
                Invoke("display_text", 0.25f);
                prebieha_shuffle = false;
            }
        }
    }

    /// <summary>
    /// Opens the guessing step by turning on colliders and FX for all five shells.
    /// </summary>
    public void display_text() {
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = true;
        }

        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("WHERE ARE MY DRINKS ?");
    }

    //vystrihat vsetky moznosti co obsahuju predmet, vybrat nahodnu a aplikovat prehodenie dvoch krabiciek
    public void tick()
    {
		// Random.Range with ints excludes the top, so phase 1 picks slot 1..3 and a partner one or
		// two slots away; slot 1 gives {2,3}, slot 2 gives {1,3}.
		if (phase == 1) {
			ALL.pom_int13 = Random.Range (1, 4);
			List<int> mamy = new List<int> ();
			for (int i = 1; i < 4; i++) {		//moze to byt aj o jedna na oboch stranach
				if (Mathf.Abs (ALL.pom_int13 - i) >= 1 && Mathf.Abs (ALL.pom_int13 - i) <= 2) {
					mamy.Add (i);
				}
			}
			switch_two_shells (ALL.pom_int13, mamy [Random.Range (0, mamy.Count)]);
		} else if (phase == 2 || phase == 3) {
			// Phases 2 and 3 use slots 1..4; slot 4 gives partners {2,3}.
			ALL.pom_int13 = Random.Range (1, 5);
			List<int> mamy = new List<int> ();
			for (int i = 1; i < 5; i++) {		//moze to byt aj o jedna na oboch stranach
				if (Mathf.Abs (ALL.pom_int13 - i) >= 1 && Mathf.Abs (ALL.pom_int13 - i) <= 2) {
					mamy.Add (i);
				}
			}
			switch_two_shells (ALL.pom_int13, mamy [Random.Range (0, mamy.Count)]);
		}else if (phase == 3 || phase == 4 || phase == 5) {
			// Slots 0..4 are used here; slot 0 gives {1,2} and slot 2 gives {0,1,3,4}.
			ALL.pom_int13 = Random.Range (0, 5);
			List<int> mamy = new List<int> ();
			for (int i = 0; i < 5; i++) {		//moze to byt aj o jedna na oboch stranach
				if (Mathf.Abs (ALL.pom_int13 - i) >= 1 && Mathf.Abs (ALL.pom_int13 - i) <= 2) {
					mamy.Add (i);
				}
			}
			switch_two_shells (ALL.pom_int13, mamy [Random.Range (0, mamy.Count)]);
		}
    }

    /// <summary>
    /// Each shell is sent toward the other's slot through goTo2.state, then names and list entries
    /// are swapped so slot k still holds an object named shell&lt;k+1&gt;. Example: swapping 1 and
    /// 3 moves the object from slot 1 to list index 3 and renames it shell4.
    /// </summary>
    public void switch_two_shells(int i, int j)
    {
        // Counted here, so every swap counts toward phase_schuffles.
        schuffle_count++;

        shells_list[i].GetComponent<goTo2>().state = j;
        shells_list[j].GetComponent<goTo2>().state = i;

        shells_list[i].GetComponent<goTo2>().set_next_sided_movement(3);
        shells_list[j].GetComponent<goTo2>().set_next_sided_movement(3);

        ALL.pom_string2 = shells_list[i].name;       //vymena premennej name
        shells_list[i].name = shells_list[j].name;
        shells_list[j].name = ALL.pom_string2;

        ALL.pom_obj = shells_list[i];         //vymena krabiciek v liste v datovom ponime
        shells_list[i] = shells_list[j];
        shells_list[j] = ALL.pom_obj;
    }


    /// <summary>
    /// Handles a clicked shell obj; num is not read. A shell in win_items reveals its drink, and
    /// any other shell costs a life.
    /// </summary>
    public void choose_win(GameObject obj, int num)
    {
        if (win_items.Contains(obj))
        {
            //spln
            Instantiate(ALL.SLOTS_LINK.red_boom_explosion, obj.transform.position + ALL.newVector3(0, 0, -20), new Quaternion());

            obj.GetComponent<scale_by_state>().state = 1;
            items_found++;

            for (int i = 0; i < win_items.Count; i++)
            {
                if (win_items[i] == obj)
                {
                    win_items_type[i].GetComponent<SpriteRenderer>().enabled = true;
                    // The drink moves to the shell's x and y but keeps its own depth, then gets
                    // goTo2 state 7.
                    win_items_type[i].transform.localPosition = ALL.newVector3(obj.transform.localPosition.x, obj.transform.localPosition.y, win_items_type[i].transform.localPosition.z);
                    win_items_type[i].GetComponent<goTo2>().state = 7;
                }
            }
            //ak su vsetky
            if (items_found >= win_items.Count)
            {
                // All drinks found: a quarter of the bet (integer division) plus 1000 per phase is
                // added, so "WIN 500" with bet 200 in phase 2 becomes "WIN 2550".
                ALL.pom_int16 = int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]);
                ALL.pom_int17 = int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) / 4;
                GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + (ALL.pom_int16 + ALL.pom_int17 + 1000 * phase);

                // State and timer are reset so the excellent text replays from its start each
                // phase.
                GameObject.Find("bargirl_text_" + "excellent").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("bargirl_text_" + "excellent").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("bargirl_text_" + "excellent").GetComponent<FX_CONTINUITY>().enabled = true;

                //nastav novu fazu a enable button
                if (phase < 5)
                {
                    // The shuffle button stays off after phase 5, since no next phase exists.
                    Button.setAllButtonsInMainHangarActive("button_shuffle", true);
                }
                Button.setAllButtonsInMainHangarActive("shell1", true);
                Button.setAllButtonsInMainHangarActive("shell2", true);
                Button.setAllButtonsInMainHangarActive("shell3", true);
                Button.setAllButtonsInMainHangarActive("shell4", true);
                Button.setAllButtonsInMainHangarActive("shell5", true);

                //schovaj krabice - znova - ^^
                for (int i = 0; i < 5; i++)
                {
                    GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                }
                //wow senconds
                SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 0.50f);

                // Incremented last, so the payout above uses the phase just completed.
                phase++;
            }
            //ak fáza bola 5
            if (phase >= 6)
            {
                // phase reaches 6 only when phase 5 is won; the shells are hidden and the payout
                // runs after 3 seconds.
                for (int i = 0; i < 5; i++)
                {
                    GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
                    GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                }
                //wow senconds
                SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1, 4), 0.75f);

                Invoke("end_game_suc_delayed", 3.0f);
            }
        }
        else
        {
            //strat
            obj.GetComponent<scale_by_state>().state = 1;
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position + ALL.newVector3(0, 0, -20), new Quaternion());
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("life_bg").transform.position + ALL.newVector3(0, 0, -20), new Quaternion());

            print(lifes);
            // The icon matching the count before it drops is hidden, so five lives remove life5
            // down to life1.
            GameObject.Find("life" + (lifes)).GetComponent<SpriteRenderer>().enabled = false;
            lifes--;
            // With no lives left, each drink is shown at its shell with goTo2 off so it stays
            // there, and the fail ending runs after 3.25 seconds.
            if (lifes <= 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
                    GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                }

                for (int i = 0; i < win_items.Count; i++)
                {
                    win_items_type[i].GetComponent<SpriteRenderer>().enabled = true;
                    win_items_type[i].transform.localPosition = ALL.newVector3(win_items[i].transform.localPosition.x, win_items[i].transform.localPosition.y, win_items_type[i].transform.localPosition.z);
                    win_items_type[i].GetComponent<goTo2>().enabled = false;
                }
                //wow senconds
                SOUND_MANAGER.play_sound("CHEER_fail1", 0.75f);

                Invoke("end_game_suc_failed", 3.25f);

                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("BETTER LUCK NEXT TIME");

            }
        }
    }


    /// <summary>
    /// Parameterless wrappers, because Invoke calls methods by name without arguments.
    /// </summary>
    public void end_game_suc_delayed()
    {
        end_game(true);
    }
    public void end_game_suc_failed()
    {
        end_game();
    }

    /// <summary>
    /// On success, the number in win_txt is added to the money PlayerPrefs entry and shown by the
    /// reward FX. Both outcomes then enable colorGoTo_all_sprites_inside on the event root.
    /// </summary>
    public void end_game(bool successfull = false)
    {
        print("MEGALINIA_EVENT_bargirl_GAME  end_game");

        if (successfull)      //ak je to na uspech
        {
            //FX
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = ("" + GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]);
            // win_txt is read again, so the sum paid includes every phase bonus.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]));
            SLOTS.refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;

            SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1f);
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
        }
        //wow senconds
        GameObject.Find("MEGALINIA_EVENT_BARGIRL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }



    //instantne zobrazie a schovanie gul
    public void ball1_enabled()
    {
        // Called by name at 0 seconds: the drink's fx child gets scale_by_state 1 and its goTo2
        // stops, so it holds still while shown.
        GameObject.Find("shell_ball1").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("shell_ball1").GetComponent<goTo2>().enabled = false;
    }
    public void ball2_enabled()
    {
        GameObject.Find("shell_ball2").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("shell_ball2").GetComponent<goTo2>().enabled = false;
    }
    public void ball3_enabled()
    {
        GameObject.Find("shell_ball3").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("shell_ball3").GetComponent<goTo2>().enabled = false;
    }
    public void ball1_disabled()
    {
        // At 0.5 seconds the fx returns to state 0 and goTo2 runs again, letting the drink follow
        // its target.
        GameObject.Find("shell_ball1").transform.Find("fx").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("shell_ball1").GetComponent<goTo2>().enabled = true;
    }
    public void ball2_disabled()
    {
        GameObject.Find("shell_ball2").transform.Find("fx").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("shell_ball2").GetComponent<goTo2>().enabled = true;
    }
    public void ball3_disabled()
    {
        GameObject.Find("shell_ball3").transform.Find("fx").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("shell_ball3").GetComponent<goTo2>().enabled = true;
    }

    public void ball1_hide()
    {
        // At 1 second the drink sprite is hidden, so the player must track the shell.
        GameObject.Find("shell_ball1").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void ball2_hide()
    {
        GameObject.Find("shell_ball2").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void ball3_hide()
    {
        GameObject.Find("shell_ball3").GetComponent<SpriteRenderer>().enabled = false;
    }
}
