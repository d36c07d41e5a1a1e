/*
 * Runs a pick-a-chest bonus round. Start prices seven chests in lamps and tops up the saved lamp
 * count so that one of the first four is affordable. choose_box spends lamps on a clicked chest
 * and turns it into either a trap or a reward island. end_game scans the seven chest sprites,
 * hands out wheels, chests and resorts, and banks the coin total. Lamps live in the PlayerPrefs
 * key "LAMPS" and are read back from there for every check, while the coin total builds up in a
 * private field between clicks.
 */
using UnityEngine;

public class ML_DJIN1_MANAGER : MonoBehaviour {

    /// <summary>
    /// Multiplies the coin total when end_game banks it; nothing in this class changes it from 1.0,
    /// so the payout equals total_money_win_so_far.
    /// </summary>
    private float total_multiplier_win_so_far = 1.0f;
    /// <summary>
    /// Sum of island_rewards for every reward island opened this round; it is shown on
    /// pirate_win_txt after each click and paid out by end_game.
    /// </summary>
    private int total_money_win_so_far = 0;

    /// <summary>
    /// Once total_openings_count reaches this value, and life is above zero, choose_box ends the
    /// round.
    /// </summary>
    public int total_openings_maximum = 12;
    private int total_openings_count = 0;

    private int life = 3;
    private bool death_symbol_found = false;

    public bool opened_second_chest = false;

  

    public Sprite[] island_sprites;
    public int[] island_rewards;
    public float[] island_scales;
    public Sprite skull;
    public Sprite vulcano;

    /// <summary>
    /// Praise lines; pochvala shows one at random after each reward island.
    /// </summary>
    private string[] texty = {
        "WISH OF\nLUCK!","HAPPY\nWISH!","WISH OF\nWEALTH!","WISH\nGRANTED!","PERFECT\nWISH!" };

    /// <summary>
    /// Name of the root object that holds chest1 to chest7; end_game and closure look up children
    /// under it, so Start must run before either of them.
    /// </summary>
    private string event_name;

    public void Start()
    {
        // Two scene layouts exist, and whichever root is present decides where end_game finds the
        // chests; when the first name is absent the second one is used.
        if (GameObject.Find("MEGALINIA_EVENT_DJIN_GAME") != null)
        {
            event_name = "MEGALINIA_EVENT_DJIN_GAME";
        }
        else
        {
            event_name = "MEGALINIA_EVENT_DJIN_GAME2";
        }
        // Random.Range with ints excludes the upper bound, so each cost is 1 to 4.
        // chcene_najmensie keeps the smallest of the first four costs, e.g. costs 3, 2, 4, 2 give
        // 2; chests 5 to 7 are priced but ignored for the minimum.
        int chcene_najmensie = 5;
        for (int i = 1; i <= 7; i++)
        {
            ALL.pom_int10 = Random.Range(1, 5);
            if (chcene_najmensie > ALL.pom_int10 && i<=4)
            {
                chcene_najmensie = ALL.pom_int10;
            }
            GameObject.Find("lamp_cost_" + i).GetComponent<TextMesh>().text = "" + ALL.pom_int10;
        }

        // Tops up the saved lamps to that minimum so at least one of the first four chests is
        // affordable on entry; a player already holding more keeps their count.
        if (PlayerPrefs.GetInt("LAMPS") < chcene_najmensie)
        {
            PlayerPrefs.SetInt("LAMPS", chcene_najmensie);
        }

        refresh_lamps_life();


    }


    /// <summary>
    /// Copies the saved lamp count to the life_lamps label; call it after every change to LAMPS.
    /// </summary>
    public void refresh_lamps_life()
    {
        GameObject.Find("life_lamps").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("LAMPS");
    }



    /// <summary>
    /// Click handler for a chest. The price is read from the child label lamp_cost_&lt;c&gt;, where
    /// c is the sixth character of the object's name, so chest names must carry their index at
    /// position 5.
    /// </summary>
    public void choose_box(GameObject obj)
    {
        // When lamps are short nothing happens except the button cooldown at the end of the
        // method.
        if (PlayerPrefs.GetInt("LAMPS") >= int.Parse(obj.transform.Find("lamp_cost_" + obj.name[5]).GetComponent<TextMesh>().text)) { 
        PlayerPrefs.SetInt("LAMPS", PlayerPrefs.GetInt("LAMPS") - int.Parse(obj.transform.Find("lamp_cost_" + obj.name[5]).GetComponent<TextMesh>().text));

        refresh_lamps_life();
        obj.GetComponent<levitovanie>().enabled = false;
        obj.GetComponent<FX_CONTINUITY>().enabled = false;

        Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("p_life2").transform.position + ALL.newVector3(0, 0, -20), new Quaternion());

        // Trap branch: a 40 percent chance, but only for chests priced 1 to 3, so a 4-lamp chest
        // always yields an island. A trap gives nothing and ends the round only when it leaves the
        // player with zero lamps.
        if (UnityEngine.Random.Range(0, 100) < 40 && int.Parse(obj.transform.Find("lamp_cost_" + obj.name[5]).GetComponent<TextMesh>().text) < 4)
        {
            Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, obj.transform.position + ALL.newVector3(0, 0, -20), new Quaternion());
            obj.GetComponent<SpriteRenderer>().color = Color.white;
            obj.GetComponent<SpriteRenderer>().sprite = vulcano;
            obj.transform.localScale = Vector3.one * 1.2f;

            SOUND_MANAGER.play_sound("CHEER_fail1");


            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
            GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "MONKEY\nTRAP";
            GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            if (PlayerPrefs.GetInt("LAMPS") == 0)
            {
                end_game();
            }


        }
        else
        {

            Button.setAllButtonsInMainHangarActive("button_end_dark", false);

            SOUND_MANAGER.play_sound("yeah");
            // The island is picked uniformly over island_sprites and then, 70 percent of the time,
            // forced to index 11. island_sprites, island_scales and island_rewards therefore need
            // at least 12 entries in matching order.
            ALL.pom_int = Random.Range(0, island_sprites.Length);
            if (Random.Range(0, 100) < 70)
            {
                ALL.pom_int = 11;
            }

            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, obj.transform.position, new Quaternion());

            obj.GetComponent<SpriteRenderer>().color = Color.white;
            obj.GetComponent<SpriteRenderer>().sprite = island_sprites[ALL.pom_int];
            obj.transform.localScale = Vector3.one * island_scales[ALL.pom_int];

            obj.GetComponent<levitovanie>().enabled = true;

            // Only index 11 gets the large floating +amount label; end_game gives no item for this
            // sprite, so its value reaches the player solely through island_rewards.
            if (ALL.pom_int == 11)
            {


                GameObject c = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(obj.transform.position.x, obj.transform.position.y, -80.5f), new Quaternion());
                c.GetComponent<TextMesh>().text = "+" + island_rewards[ALL.pom_int] + "\n";
                c.GetComponent<SelfDestroyTimer>().odpocet = 450;
                c.GetComponent<UpAndFade>().alpha_multiply = 0.8f;
                c.GetComponent<UpAndFade>().move_up = 0.01f;
                c.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350;
                c.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = (Color.yellow * 7f + Color.red) / 8;

            }

            // Every island, item islands included, adds its island_rewards entry to the coin
            // total.
            total_money_win_so_far += island_rewards[ALL.pom_int];
            Instantiate(ALL.SLOTS_LINK.blue_boom_water, obj.transform.position, new Quaternion());


            pochvala();

        }
        // Clearing the price label marks the chest as opened.
        obj.transform.Find("lamp_cost_" + obj.name[5]).GetComponent<TextMesh>().text = "";

        GameObject.Find("pirate_win_txt").GetComponent<TextMesh>().text = "" + total_money_win_so_far;

        // Traps count as openings too.
        total_openings_count++;

        if (total_openings_count >= total_openings_maximum && life > 0)
        {
            end_game();
        }




        }
        // Runs on every click, affordable or not, to throttle repeated presses.
        Button.min_time_to_press_any_button_again = 50;

    }



    /// <summary>
    /// Restarts the megaline_text_0 banner animation from state 0, with 50-tick timings for its
    /// first two states, and shows a random praise line in black.
    /// </summary>
    public void pochvala()
    {
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = texty[Random.Range(0, texty.Length)];
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.black;
    }



    /// <summary>
    /// Settles the round. ALL.pom_int3, pom_int4 and pom_int5 count the wheels, chests and resorts
    /// found among chest1 to chest7, and pom_int6 is zeroed; these are shared globals, so any other
    /// code reading them sees this round's counts.
    /// </summary>
    public void end_game()
    {
        ALL.pom_int3= 0; //wheels
        ALL.pom_int4=0;  //chests
        ALL.pom_int5=0;  //resorts

        ALL.pom_int6=0; //bonus

        // Each chest's current sprite is matched against island_sprites by reference. Indexes 0-4
        // award wheels 1-5, 5-7 award basic, epic and legendary chests, 8-10 award resorts 1-3,
        // and 11 awards nothing. Unopened chests and trap volcanoes match no entry and are
        // skipped.
        for (int i=1;i<=7;i++)
        {
            if (island_sprites[0] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
            {
                SLOTS.AWARD_WHEEL1(); ALL.pom_int3++;
            }
            else
                if (island_sprites[1] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                {
                    SLOTS.AWARD_WHEEL2();
                    ALL.pom_int3++;
                }
                else
                    if (island_sprites[2] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                    {
                        SLOTS.AWARD_WHEEL3();
                        ALL.pom_int3++;
                    }
                    else
                        if (island_sprites[3] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                        {
                            SLOTS.AWARD_WHEEL4();
                            ALL.pom_int3++;
                        }
                        else
                            if (island_sprites[4] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                            {
                                SLOTS.AWARD_WHEEL5();
                                ALL.pom_int3++;
                            }
                            else
                                if (island_sprites[5] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                {
                                    SLOTS.AWARD_CHEST_BASIC();
                                    ALL.pom_int4++;
                                }
                                else
                                    if (island_sprites[6] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                    {
                                        SLOTS.AWARD_CHEST_EPIC();
                                        ALL.pom_int4++;
                                    }
                                    else
                                        if (island_sprites[7] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                        {
                                            SLOTS.AWARD_CHEST_LEGENDARY();
                                            ALL.pom_int4++;
                                        }
                                        else
                                            if (island_sprites[8] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                            {
                                                SLOTS.AWARD_RESORT1();
                                                ALL.pom_int5++;
                                            }
                                            else
                                                if (island_sprites[9] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                                {
                                                    SLOTS.AWARD_RESORT2();
                                                    ALL.pom_int5++;
                                                }
                                                else
                                                    if (island_sprites[10] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                                    {
                                                        SLOTS.AWARD_RESORT3();
                                                        ALL.pom_int5++;
                                                    }
                                                    else
                                                        if (island_sprites[11] == GameObject.Find(event_name).transform.Find("chest" + i).GetComponent<SpriteRenderer>().sprite)
                                                        {
                                                            //nic
                                                        }
        }

        // Builds the summary: two wheels, one chest and some coins give "+2x WHEEL    +1x CHEST
        // +" followed by the total as formatted by ADD_DOTS_TO_MONEY. When nothing was won the
        // string stays empty and no text is shown.
        ALL.pom_string2 = "";

        if (ALL.pom_int3 > 0)
        {
            ALL.pom_string2 += "+" + ALL.pom_int3 + "x WHEEL    ";
        }
        if (ALL.pom_int4 > 0)
        {
            ALL.pom_string2 += "+" + ALL.pom_int4 + "x CHEST    ";
        }
        if (ALL.pom_int5 > 0)
        {
            ALL.pom_string2 += "+" + ALL.pom_int5 + "x RESORT     ";
        }

        if (total_money_win_so_far > 0)
        {
            ALL.pom_string2 += "+" + SLOTS.ADD_DOTS_TO_MONEY(total_money_win_so_far) + "";
        }

        if (ALL.pom_string2 != "")
        {

            FX_MANAGER.text_clean_queue();
            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR(ALL.pom_string2);
        }

        // After settlement the cooldown is longer and the end button is enabled again.
        Button.min_time_to_press_any_button_again = 250;
        Button.setAllButtonsInMainHangarActive("button_end_dark", true);


        // Coins are added to the saved money as the total times the multiplier, truncated to int.
        if (total_money_win_so_far*total_multiplier_win_so_far > 0)
        {
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + total_money_win_so_far * total_multiplier_win_so_far;

            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(total_money_win_so_far * total_multiplier_win_so_far));

            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            SLOTS.refresh_money();

            SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4));

            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
            GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "OUR SPIRITS\nTHANKS YOU!";
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1");
        }


        // This block runs on every path and overwrites the banner text and colour set above, so
        // the banner always ends on the farewell line.
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "I  WILL\nRETURN..";
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.black;


        GameObject.Find("djin_fx").GetComponent<particles_size_by_state>().enabled = true;
        // After one second, closure starts the colour fade on the event root.
        Invoke("closure", 1.0f);
    }

    public void closure()
    {
        GameObject.Find(event_name).GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }

    /// <summary>
    /// A 50/50 split: either blur the scene and raise the ACTION_EXTRA_CHEST offer through its
    /// scale state, or settle the round at once.
    /// </summary>
    public void delayed_extra_chest()
    {
        if (Random.Range(0, 100) < 50)
        {
            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
            GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
        }
        else
        {
            end_game();
        }
    }

}
