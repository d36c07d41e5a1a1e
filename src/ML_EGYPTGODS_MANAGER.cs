/*
 * Runs a six-shell guessing bonus round. Awake picks one of six god variants from whichever
 * egyptgod sprite is visible, adds half the total bet to the WIN text, and sets aside the shell
 * slots not used in phase 1. start_shuffle hides one to three balls under randomly chosen active
 * shells. FixedUpdate then calls tick on a fixed cadence, and each tick swaps two slots through
 * switch_two_shells until the phase's swap count is reached. display_text opens the shells to
 * picks, and choose_win scores each chosen shell, advancing through four phases or spending one of
 * three lives before end_game runs. Shared state lives in the slot-ordered shells_list and in the
 * static ALL scratch fields.
 */
using System.Collections.Generic;
using UnityEngine;

public class ML_EGYPTGODS_MANAGER : MonoBehaviour
{
    public int state;
    public int timer;
    /// <summary>
    /// Runs 1..4 during play and indexes every per-phase array as phase-1. choose_win raises it to
    /// 5 after the fourth win, which ends the game.
    /// </summary>
    private int phase = 1;
    /// <summary>
    /// Counts down from 3 on each wrong pick. Its value before the decrement names the life sprite
    /// to hide, so life3, life2 and life1 go in that order.
    /// </summary>
    private int lifes = 3;
    /// <summary>
    /// FixedUpdate stops ticking once schuffle_count reaches the value for the current phase.
    /// </summary>
    private int[] phase_schuffles = { 15, 16, 18, 20 }; //shuffle
    /// <summary>
    /// start_shuffle copies this into goTo2.speed of each active shell.
    /// </summary>
    private int[] phase_item_speeds = { 16, 15, 13, 12 }; //speed ovols
    /// <summary>
    /// Awake replaces this array with one chosen per god_type.
    /// </summary>
    private int[] phase_used_items = { 1,2,2,3 }; // wins to find on phase x
    /// <summary>
    /// A tick fires when timer is a multiple of this value. With 12 in phase 1 the ticks come at
    /// 60, 72, 84 and so on, because the first one must also pass 50.
    /// </summary>
    private int[] phase_frekvencie = { 12,11,9,8 };
    /// <summary>
    /// Holds four rows per god variant, read at god_type*4 + phase-1, so six variants fill 24 rows.
    /// Each row lists the slot indices 0..5 in play. Membership is tested with string.Contains on
    /// one digit, which works because every index is a single character. Example: god_type 0 in
    /// phase 1 reads "2,0,5", so slots 1, 3 and 4 are set aside.
    /// </summary>
    private string[] phase_postupnosti = {
        "2,0,5",
        "1,2,4,5",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",

        "0,2,5",
        "1,2,4,5",
        "1,2,3,4,5",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",

        "1,2,4,5",
        "1,2,3,4,5",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
        "1,2,3,4,5,0",
    };
    /// <summary>
    /// Ranges 0..5, and stays 0 when none of the six god sprites is found visible.
    /// </summary>
    private int god_type;
    /// <summary>
    /// True from start_shuffle until FixedUpdate has made all of the phase's swaps.
    /// </summary>
    public bool prebieha_shuffle;
    /// <summary>
    /// Slot-ordered: shells_list[k] is the object now at slot k. switch_two_shells keeps its name
    /// equal to "shell"+(k+1), so GameObject.Find("shellN") anywhere resolves by slot, not to a
    /// fixed object.
    /// </summary>
    public List<GameObject> shells_list;
    int schuffle_count;
    /// <summary>
    /// Holds the slots in play this phase. start_shuffle removes each slot once it gets a ball, so
    /// no two balls share a shell.
    /// </summary>
    List<int> used_items;
    /// <summary>
    /// Parallel with win_items_type: entry n is a shell hiding a ball and that ball. They are
    /// object references, so they follow the shells through the swaps.
    /// </summary>
    List<GameObject> win_items;
    List<GameObject> win_items_type;
    int items_found;

    void Awake()
    {
        // The checks run in the order egyptgod1..6 and the first visible sprite wins.
        if (GameObject.Find("egyptgod1") != null && GameObject.Find("egyptgod1").GetComponent<SpriteRenderer>().enabled) { god_type = 0; phase_used_items = new int[] { 1, 2, 2, 3 }; }
        else if (GameObject.Find("egyptgod2") != null && GameObject.Find("egyptgod2").GetComponent<SpriteRenderer>().enabled) { god_type = 1; phase_used_items = new int[] { 1, 1, 1, 1 }; }
        else if (GameObject.Find("egyptgod3") != null && GameObject.Find("egyptgod3").GetComponent<SpriteRenderer>().enabled) { god_type = 2; phase_used_items = new int[] { 1, 2, 2, 3 }; }
        else if (GameObject.Find("egyptgod4") != null && GameObject.Find("egyptgod4").GetComponent<SpriteRenderer>().enabled) { god_type = 3; phase_used_items = new int[] { 1, 1, 2, 3 }; }
        else if (GameObject.Find("egyptgod5") != null && GameObject.Find("egyptgod5").GetComponent<SpriteRenderer>().enabled) { god_type = 4; phase_used_items = new int[] { 2, 2, 2, 2 }; }
        else if (GameObject.Find("egyptgod6") != null && GameObject.Find("egyptgod6").GetComponent<SpriteRenderer>().enabled) { god_type = 5; phase_used_items = new int[] { 1, 2, 2, 3 }; }



        // Built in slot order before any swap, so names and slots start out aligned.
        shells_list = new List<GameObject>();
        shells_list.Add(transform.Find("shell1").gameObject);
        shells_list.Add(transform.Find("shell2").gameObject);
        shells_list.Add(transform.Find("shell3").gameObject);
        shells_list.Add(transform.Find("shell4").gameObject);
        shells_list.Add(transform.Find("shell5").gameObject);
        shells_list.Add(transform.Find("shell6").gameObject);

        // win_txt is expected as "WIN <integer>". The second token is parsed and half the total
        // bet is added with integer division. Example: "WIN 300" with a bet of 51 becomes "WIN
        // 325". A text with no numeric second token makes the parse throw.
        ALL.pom_int16 = int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]);
        ALL.pom_int17 = int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)/2;
        GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + (ALL.pom_int16 + ALL.pom_int17);
        print(ALL.pom_int16 + " " + ALL.pom_int17);

        // All six shells are reset first, then the next loop sets aside the ones missing from the
        // phase 1 row. Colliders stay off, so nothing can be picked during the intro.
        for (int i = 0; i < 6; i++) { GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 0;  GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false; }
        for (int i = 0; i < 6; i++)
        {
            if (!phase_postupnosti[(god_type * 4) + phase - 1].Contains("" + i))
            {
                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
            }
        }

        // Only as many balls are shown as phase 1 hides.
        for (int i = 1; i <= 3; i++) { GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false; }
        for (int i = 1; i <= phase_used_items[phase - 1]; i++) { GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = true; }


        // Staggered intro: the message at 0.02s, the first god text at 2.15s and the shell effects
        // at 3.5s.
        Invoke("delayed1", 0.02f);
        Invoke("delayed2", 2.15f);
        Invoke("delayed3", 3.5f);
        Button.min_time_to_press_any_button_again = 100;
    }

    void delayed1() { FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("EGYPT-GOD SHUFFLE IS UNIQUE..", null, 1); }
    /// <summary>
    /// Uses text index 0. start_shuffle enables indices 1..4, one per phase.
    /// </summary>
    void delayed2()
    {
        GameObject.Find("egyptgods_text_" + 0).GetComponent<FX_CONTINUITY>().enabled = true;
    }
    void delayed3()
    {
        for (int i = 0; i < 6; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = true;
        }
    }

    /// <summary>
    /// Starts one phase. It resets the counters and the parallel lists, lays out the phase's slots,
    /// then places the balls. All of this happens in one call, so FixedUpdate sees a complete setup
    /// when it starts counting on its next step.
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
        GameObject.Find("phase_txt").GetComponent<TextMesh>().text = phase + "/4";
        // The guard keeps the lookup within egyptgods_text_1..4.
        if (phase <= 4)
            GameObject.Find("egyptgods_text_" + phase).GetComponent<FX_CONTINUITY>().enabled = true;


        // Each ball is hidden with goTo2 on so it follows its target. The loop below reshows only
        // the balls in use.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("shell_ball" + i).GetComponent<goTo2>().enabled = true;
            GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = false;
        }
        ALL.pom_string = phase_postupnosti[(god_type * 4) + phase - 1];
        for (int i = 0; i < 6; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = false;
            GameObject.Find("shell" + (i + 1)).transform.eulerAngles = Vector3.zero;
            // Active shells become buttons and take the phase speed. Their colliders stay off
            // until display_text, so no pick can land mid-shuffle.
            if (phase_postupnosti[(god_type*4) + phase-1].Contains("" + i))
            {
                Button.setAllButtonsInMainHangarActive(shells_list[i], true);
                used_items.Add(i);
                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 0;
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("shell" + (i + 1)).GetComponent<goTo2>().speed = phase_item_speeds[phase - 1];
            }
            else
            {
                GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;
            }
        }
        // Handler names are built from i, and only balls 1..3 have handlers, which matches the
        // largest count in phase_used_items. Each ball is frozen over its shell at once, follows
        // again at 0.5s and is hidden at 1s.
        for (int i = 1; i <= phase_used_items[phase-1]; i++)
        {
            Invoke("ball" + i + "_enabled", 0);
            Invoke("ball" + i + "_disabled", 500 * 0.001f);
            Invoke("ball" + i + "_hide", 1f);

            // Drawn without replacement. Example: with used_items [0,2,5] and a draw of 1, the
            // ball goes under slot 2 ("shell3") and used_items becomes [0,5].
            ALL.pom_int10 = Random.Range(0, used_items.Count);
            GameObject.Find("shell_ball" + i).GetComponent<SpriteRenderer>().enabled = true;
            // The ball's goTo2 target copies the shell's target slot, so it sits at that shell's
            // place.
            GameObject.Find("shell_ball" + i).GetComponent<goTo2>().state = GameObject.Find("shell" + (1+used_items[ALL.pom_int10])).GetComponent<goTo2>().state;
            win_items.Add(GameObject.Find("shell" + (1 + used_items[ALL.pom_int10])));
            win_items_type.Add(GameObject.Find("shell_ball" + i));
            used_items.RemoveAt(ALL.pom_int10);
        }
    }
    
    /// <summary>
    /// timer counts FixedUpdate steps, and the first 50 are a lead-in with no swaps. Every branch
    /// of tick makes exactly one swap for the current tables. So god_type 0 in phase 1 makes its 15
    /// swaps at timers 60 through 60+14*12=228.
    /// </summary>
    void FixedUpdate()
    {
        if (prebieha_shuffle)
        {
            if (schuffle_count < phase_schuffles[phase-1])
            {
                timer++;
                if (timer > 500 / 10) if ((timer % phase_frekvencie[phase - 1]) == 0) tick();
            }
            else
            {
                // Scheduled once per phase because prebieha_shuffle is cleared in the same step.
                Invoke("display_text", 0.25f);
                prebieha_shuffle = false;
            }
        }
    }

    /// <summary>
    /// Opens all six colliders and restarts their effects. The prompt count is win_items.Count, the
    /// number of balls hidden.
    /// </summary>
    public void display_text()
    {
        for (int i = 0; i < 6; i++)
        {
            GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("shell" + (i + 1)).GetComponent<FX_CONTINUITY>().enabled = true;
        }
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(("FIND " + win_items.Count + " RELICS NOW"),null,1);
    }

    /// <summary>
    /// Given a non-negative start, ALL.pom_int drifts by a random step and stays in 0..99, and that
    /// value picks a swap band. Example: 80 + 45 = 125, which wraps to 25. For god_type 0 in phase
    /// 2 that fails &lt;25 and passes &lt;50, so slots 2 and 5 swap. Bands of 17 run up to 102, so
    /// the sixth band covers only 85..99, 15 values.
    /// </summary>
    public void tick()
    {
        ALL.pom_int = (ALL.pom_int + Random.Range(0, 100)) % 100;
        if (god_type == 0)
        {
            if (phase == 1)
            {
                // Three bands of 33. The last bound is 100 so that 99 is included.
                if (ALL.pom_int < 33) { switch_two_shells(2, 0); }
                else if (ALL.pom_int < 33 * 2) { switch_two_shells(0, 5); }
                else if (ALL.pom_int < 33 * 3 + 1) { switch_two_shells(5, 2); }
            }
            else if (phase == 2) //1-2-45        1  2  * 4 5
            {
                if (ALL.pom_int < 25) { switch_two_shells(1, 2); }
                else if (ALL.pom_int < 25 * 2) { switch_two_shells(2, 5); }
                else if (ALL.pom_int < 25 * 3) { switch_two_shells(5, 4); }
                else if (ALL.pom_int < 25 * 4) { switch_two_shells(4, 1); }
            }

            
            else if (phase == 3 || phase == 4) //1-2-3-4-50
            {
                // Phases 3 and 4 share this six-swap ring over all slots.
                if (ALL.pom_int < 17) { switch_two_shells(0, 1); }
                else if (ALL.pom_int < 17 * 2) { switch_two_shells(1, 2); }
                else if (ALL.pom_int < 17 * 3) { switch_two_shells(2, 3); }
                else if (ALL.pom_int < 17 * 4) { switch_two_shells(3, 5); }
                else if (ALL.pom_int < 17 * 5) { switch_two_shells(5, 4); }
                else if (ALL.pom_int < 17 * 6) { switch_two_shells(4, 0); }
            }
        }
        else if (god_type == 1)
        {
            if (phase == 1) //     0  1  2  3  4  5
            {
                // god_type 1 draws two distinct slots from the phase's active set. Removing the
                // first pick forces the second to differ, so any pair can swap.
                List<int> items_pool = new List<int>();
                items_pool.Add(0);
                items_pool.Add(2);
                items_pool.Add(5);
                ALL.pom_int13 = items_pool[Random.Range(0, items_pool.Count)];
                items_pool.Remove(ALL.pom_int13);
                ALL.pom_int14 = items_pool[Random.Range(0, items_pool.Count)];
                switch_two_shells(ALL.pom_int13, ALL.pom_int14);
            }
            else if (phase == 2) //1-2-45    0  1  2  3  4  5
            {
                List<int> items_pool = new List<int>();
                items_pool.Add(1);
                items_pool.Add(2);
                items_pool.Add(4);
                items_pool.Add(5);
                ALL.pom_int13 = items_pool[Random.Range(0, items_pool.Count)];
                items_pool.Remove(ALL.pom_int13);
                ALL.pom_int14 = items_pool[Random.Range(0, items_pool.Count)];
                switch_two_shells(ALL.pom_int13, ALL.pom_int14);
            }
            else if (phase == 3) //1-2-3-4-5  0  1  2  3  4  5
            {
                List<int> items_pool = new List<int>();
                items_pool.Add(1);
                items_pool.Add(2);
                items_pool.Add(3);
                items_pool.Add(4);
                items_pool.Add(5);
                ALL.pom_int13 = items_pool[Random.Range(0, items_pool.Count)];
                items_pool.Remove(ALL.pom_int13);
                ALL.pom_int14 = items_pool[Random.Range(0, items_pool.Count)];
                switch_two_shells(ALL.pom_int13, ALL.pom_int14);
            }
            else if (phase == 4) //1-2-3-4-50     // 0  1  2  3  4  5
            {
                List<int> items_pool = new List<int>();
                items_pool.Add(0);
                items_pool.Add(1);
                items_pool.Add(2);
                items_pool.Add(3);
                items_pool.Add(4);
                items_pool.Add(5);
                ALL.pom_int13 = items_pool[Random.Range(0, items_pool.Count)];
                items_pool.Remove(ALL.pom_int13);
                ALL.pom_int14 = items_pool[Random.Range(0, items_pool.Count)];
                switch_two_shells(ALL.pom_int13, ALL.pom_int14);
            }
        }
        else if (god_type == 2)
        {
            // god_type 2 uses one table in every phase. The pair (0,3) appears in both the third
            // and sixth bands, so it gets 32 of the 100 values.
            if (ALL.pom_int < 17) { switch_two_shells(0, 1); }
            else if (ALL.pom_int < 17 * 2) { switch_two_shells(0, 4); }
            else if (ALL.pom_int < 17 * 3) { switch_two_shells(0, 3); }
            else if (ALL.pom_int < 17 * 4) { switch_two_shells(2, 3); }
            else if (ALL.pom_int < 17 * 5) { switch_two_shells(3, 5); }
            else if (ALL.pom_int < 17 * 6) { switch_two_shells(0, 3); }
        }
        else if (god_type == 3)
        {
            // god_type 3 also ignores the phase and uses one table.
            if (ALL.pom_int < 17) { switch_two_shells(1, 2); }
            else if (ALL.pom_int < 17 * 2) { switch_two_shells(2, 5); }
            else if (ALL.pom_int < 17 * 3) { switch_two_shells(5, 4); }
            else if (ALL.pom_int < 17 * 4) { switch_two_shells(4, 1); }
            else if (ALL.pom_int < 17 * 5) { switch_two_shells(3, 2); }
            else if (ALL.pom_int < 17 * 6) { switch_two_shells(0, 4); }
        }
        
        else if (god_type == 4)
        {
            if (phase == 1) // 0  1  2  3  4  5
            {
                if (ALL.pom_int < 25) { switch_two_shells(1, 5); }
                else if (ALL.pom_int < 25 * 2) { switch_two_shells(5, 2); }
                else if (ALL.pom_int < 25 * 3) { switch_two_shells(2, 4); }
                else if (ALL.pom_int < 25 * 4) { switch_two_shells(4, 1); }
            }
            else if (phase == 2) // 0  1  2  3  4  5
            {
                // Five bands of 20 cover 0..99 exactly.
                if (ALL.pom_int < 20) { switch_two_shells(1, 5); }
                else if (ALL.pom_int < 20 * 2) { switch_two_shells(2, 3); }
                else if (ALL.pom_int < 20 * 3) { switch_two_shells(2, 4); }
                else if (ALL.pom_int < 20 * 4) { switch_two_shells(4, 1); }
                else if (ALL.pom_int < 20 * 5) { switch_two_shells(5, 3); }
            }
            else if (phase == 3 || phase == 4) // 0  1  2  3  4  5
            {
                if (ALL.pom_int < 17) { switch_two_shells(0, 1); }
                else if (ALL.pom_int < 17 * 2) { switch_two_shells(1, 5); }
                else if (ALL.pom_int < 17 * 3) { switch_two_shells(5, 3); }
                else if (ALL.pom_int < 17 * 4) { switch_two_shells(3, 2); }
                else if (ALL.pom_int < 17 * 5) { switch_two_shells(2, 4); }
                else if (ALL.pom_int < 17 * 6) { switch_two_shells(4, 0); }
            }
        }

        else if (god_type == 5)
        {
            // Explicit bounds matching the 17-wide bands used above.
            if (ALL.pom_int < 17) { switch_two_shells(0, 3); }
            else if (ALL.pom_int < 34) { switch_two_shells(3, 5); }
            else if (ALL.pom_int < 51) { switch_two_shells(5, 2); }
            else if (ALL.pom_int < 68) { switch_two_shells(1, 2); }
            else if (ALL.pom_int < 85) { switch_two_shells(1, 4); }
            else if (ALL.pom_int < 102) { switch_two_shells(4, 0); }
        }
    }

    /// <summary>
    /// i and j are slot indices. goTo2.state is set to the destination slot, so each shell moves to
    /// the other's place. Swapping both names and list entries keeps the slot invariant. Trace: A
    /// at slot 0 is named "shell1" and B at slot 2 is "shell3". Afterwards slot 0 holds B named
    /// "shell1" and slot 2 holds A named "shell3". schuffle_count rises once per call.
    /// </summary>
    public void switch_two_shells(int i, int j)
    {
        schuffle_count++;
        shells_list[i].GetComponent<goTo2>().state = j;
        shells_list[j].GetComponent<goTo2>().state = i;
        shells_list[i].GetComponent<goTo2>().set_next_sided_movement(1);
        shells_list[j].GetComponent<goTo2>().set_next_sided_movement(1);

        ALL.pom_string2 = shells_list[i].name;  shells_list[i].name = shells_list[j].name; shells_list[j].name = ALL.pom_string2;
        ALL.pom_obj = shells_list[i]; shells_list[i] = shells_list[j]; shells_list[j] = ALL.pom_obj;
        // Each moved shell gets a random z offset within ±0.05.
        shells_list[i].transform.localPosition = shells_list[i].transform.localPosition + ALL.newVector3(0, 0, Random.Range(-1f, 1f) * 0.05f);
        shells_list[j].transform.localPosition = shells_list[j].transform.localPosition + ALL.newVector3(0, 0, Random.Range(-1f, 1f) * 0.05f);
    }


    /// <summary>
    /// A shell is a win when it is one of the objects in win_items. Otherwise the pick costs a
    /// life.
    /// </summary>
    public void choose_win(GameObject obj, int num)
    {
        if (win_items.Contains(obj))
        {
            Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion, obj.transform.position + ALL.newVector3(0, 0, -20), new Quaternion());
            obj.GetComponent<scale_by_state>().state = 1;
            items_found++;

            for (int i = 0; i < win_items.Count; i++)
            {
                print(win_items[i].name + "==" + obj.name);
                // Only the ball paired with this shell is shown, placed at the shell's x and y
                // while keeping its own z.
                if (win_items[i] == obj)
                {
                win_items_type[i].GetComponent<SpriteRenderer>().enabled = true;
                win_items_type[i].transform.localPosition = ALL.newVector3(obj.transform.localPosition.x, obj.transform.localPosition.y, win_items_type[i].transform.localPosition.z);
                win_items_type[i].GetComponent<goTo2>().state = 7;
                }
            }

            //skontrolujem ci to nie je posledny obrazok..
            if (items_found >= win_items.Count)
            {
                // The phase bonus is the parsed win plus phase times the full total bet plus 2500.
                // Example: "WIN 325" with a bet of 50 in phase 2 gives "WIN 2925".
                ALL.pom_int16 = int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1]);
                ALL.pom_int17 = int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
                GameObject.Find("win_txt").GetComponent<TextMesh>().text = "WIN " + (ALL.pom_int16 + (phase * ALL.pom_int17) + 2500);
                // state and timer are reset before enabling so the effect replays from its start.
                GameObject.Find("egyptgods_text_excellent").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("egyptgods_text_excellent").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("egyptgods_text_excellent").GetComponent<FX_CONTINUITY>().enabled = true;

                // After the fourth phase the shuffle button stays off, so no fifth start_shuffle
                // can be requested.
                if (phase < 4)
                    Button.setAllButtonsInMainHangarActive("button_shuffle", true);

                Button.setAllButtonsInMainHangarActive("shell1", true);
                Button.setAllButtonsInMainHangarActive("shell2", true);
                Button.setAllButtonsInMainHangarActive("shell3", true);
                Button.setAllButtonsInMainHangarActive("shell4", true);
                Button.setAllButtonsInMainHangarActive("shell5", true);
                Button.setAllButtonsInMainHangarActive("shell6", true);
                // Colliders stay closed until the next display_text.
                for (int i = 0; i < 6; i++) { GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false; }


                SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 0.5f);

                // phase is advanced last, so the bonus above uses the phase just won.
                phase++;
            }
            //ak som uz nasiel vsetky obrazky
            if (phase >= 5)
            {
                // Reached only right after the fourth phase is won, because phase changes only in
                // the block above.
                for (int i = 0; i < 6; i++) { GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1;  GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false; }
                SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1, 4), 0.75f);
                Invoke("end_game_suc_delayed", 3f);
            }
        }
        else
        {
            // The wrong shell is set aside, with one effect at the shell and one at the life
            // display.
            obj.GetComponent<scale_by_state>().state = 1;
            Object.Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position + ALL.newVector3(0, 0, -20), new Quaternion());
            Object.Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("life_bg").transform.position + ALL.newVector3(0, 0, -20), new Quaternion());
            GameObject.Find("life" + lifes).GetComponent<SpriteRenderer>().enabled = false;
            lifes--;
            if (lifes <= 0)
            {
                // At zero lives the board closes. Every ball is shown at its shell with goTo2 off
                // so it stays put.
                for (int i = 0; i < 6; i++) { GameObject.Find("shell" + (i + 1)).GetComponent<scale_by_state>().state = 1; GameObject.Find("shell" + (i + 1)).GetComponent<BoxCollider>().enabled = false; }
                for (int i = 0; i < win_items.Count; i++) { win_items_type[i].GetComponent<SpriteRenderer>().enabled = true; win_items_type[i].transform.localPosition = ALL.newVector3(win_items[i].transform.localPosition.x, win_items[i].transform.localPosition.y, win_items_type[i].transform.localPosition.z); win_items_type[i].GetComponent<goTo2>().enabled = false; }
                SOUND_MANAGER.play_sound("CHEER_fail1", 0.75f);
                // end_game_suc_failed calls end_game with the default false.
                Invoke("end_game_suc_failed", 3.25f);
            }
        }
    }
    public void end_game_suc_delayed() { end_game(true); }
    public void end_game_suc_failed() { end_game(); }
    /// <summary>
    /// On success, the final WIN number is read back from the text and added to the PlayerPrefs
    /// "money" value, which GetInt reads as 0 when the key is absent. Both outcomes then enable the
    /// effect on the event object.
    /// </summary>
    public void end_game(bool successfull=false)
    {
        if (successfull)
        {
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1];
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text.Split(' ')[1])); SLOTS.refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4), 1);
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1", 1);
        }

        // The default name is kept only if none of GAME1..GAME6 exists. Otherwise the first match
        // in that order is used.
        ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME";
        if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME1") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME1";
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME2") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME2";
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME3") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME3";
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME4") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME4";
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME5") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME5";
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTGODS_GAME6") != null)
            ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTGODS_GAME6";
        GameObject.Find(ALL.pom_string4).GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }

    /// <summary>
    /// Called by name through Invoke from start_shuffle, so renaming them breaks those string
    /// lookups. _enabled sets fx state 1 and stops goTo2, freezing the ball. _disabled reverses
    /// both, and _hide turns the sprite off.
    /// </summary>
    public void ball1_enabled() { GameObject.Find("shell_ball1").transform.Find("fx").GetComponent<scale_by_state>().state = 1; GameObject.Find("shell_ball1").GetComponent<goTo2>().enabled = false; }
    public void ball2_enabled() { GameObject.Find("shell_ball2").transform.Find("fx").GetComponent<scale_by_state>().state = 1; GameObject.Find("shell_ball2").GetComponent<goTo2>().enabled = false; }
    public void ball3_enabled() { GameObject.Find("shell_ball3").transform.Find("fx").GetComponent<scale_by_state>().state = 1; GameObject.Find("shell_ball3").GetComponent<goTo2>().enabled = false; }
    public void ball1_disabled() { GameObject.Find("shell_ball1").transform.Find("fx").GetComponent<scale_by_state>().state = 0; GameObject.Find("shell_ball1").GetComponent<goTo2>().enabled = true; }
    public void ball2_disabled() { GameObject.Find("shell_ball2").transform.Find("fx").GetComponent<scale_by_state>().state = 0; GameObject.Find("shell_ball2").GetComponent<goTo2>().enabled = true; }
    public void ball3_disabled() { GameObject.Find("shell_ball3").transform.Find("fx").GetComponent<scale_by_state>().state = 0; GameObject.Find("shell_ball3").GetComponent<goTo2>().enabled = true; }
    public void ball1_hide() { GameObject.Find("shell_ball1").GetComponent<SpriteRenderer>().enabled = false; }
    public void ball2_hide() { GameObject.Find("shell_ball2").GetComponent<SpriteRenderer>().enabled = false; }
    public void ball3_hide() { GameObject.Find("shell_ball3").GetComponent<SpriteRenderer>().enabled = false; }
}
