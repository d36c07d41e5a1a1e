/*
 * Runs a coin-toss bonus round. The player picks odd or even, hod_coinu throws a physics coin, and
 * FixedUpdate waits for it to settle, reads which face points up, and either advances a four-step
 * win ladder or spends the one retry. last_choose holds the pick, check_dopad counts down the
 * settling wait, and used_second_dicetry allows a single extra-chance offer per instance. end_game
 * pays the ladder value read from the highlighted label, then hands the screen back by fading the
 * event root in and turning off the coin camera.
 */
using UnityEngine;

public class ML_DRAGONS_MANAGER : MonoBehaviour {

    /// <summary>
    /// The player's pick: 0 wins when side1 faces up, and any other value wins when side2 does; it
    /// stays -1 until the first toss.
    /// </summary>
    private int last_choose = -1;


    void Awake()
    {

        // Picks a random starting face, so the coin's resting orientation before the first throw
        // does not favour a side.
        if (Random.Range(0, 100) < 50)
        {
            GameObject.Find("coin").transform.eulerAngles += ALL.newVector3(180f, 0f, 0f);
        }

        
    }


    /// <summary>
    /// Throws the coin and arms the landing check. multiplier scales only the upward force;
    /// re-tosses from FixedUpdate pass 0.30.
    /// </summary>
    public void hod_coinu(int type, float multiplier = 1.0f)
    {
        GameObject.Find("coin").GetComponent<Rigidbody>().AddForce(Random.Range(-150f,150f) * 3.25f, Random.Range(300, 380) * 2.50f * multiplier, Random.Range(-150f, 150f) * 3.25f);
        GameObject.Find("coin").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f) * 10f, Random.Range(-360, 360) * 10, Random.Range(-360f, 360f) * 10f);


        // Allows up to 280 physics steps before the result is read.
        check_dopad = 280;
        pos1 = GameObject.Find("coin").transform.localPosition;




        last_choose = type;
        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", true);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", true);

        // Both choice overlays are dimmed to 0.92 alpha, then the picked one drops to 0.50; type 0
        // marks the odd button and anything else the even one.
        cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;

        if (last_choose == 0)
        {
            cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.50f;
            GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }
        else
        {
            cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.50f;
            GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }

        GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;


    }



    /// <summary>
    /// Prepares another toss: shows the coin camera, hides both choice overlays and stops the
    /// root's colour fade.
    /// </summary>
    public void makeExtraTossRoll()
    {
        GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = true;

        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);

        GameObject.Find("MEGALINIA_EVENT_DRAGONS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = false;
        

    }

    /// <summary>
    /// Remaining FixedUpdate steps until the coin is judged.
    /// </summary>
    public int check_dopad = 0;

    /// <summary>
    /// pos1 holds the coin position from the latest step and _pos1 the one before. pos2 is never
    /// assigned in this class, so the pos2/_pos2 test always matches and only the position decides.
    /// </summary>
    private Vector3 pos1;
    private Vector3 pos2;

    private Vector3 _pos1;
    private Vector3 _pos2;


    Color cc;

    void FixedUpdate()
    {
        // A step in which the coin has not moved costs 26 instead of 1, so a resting coin is
        // judged after about 11 steps from 280 rather than after the full count.
        if (check_dopad > 0)
        {
            _pos1 = pos1;
            _pos2 = pos2;
            pos1 = GameObject.Find("coin").transform.localPosition;

            check_dopad--;

            if (pos1 == _pos1 && pos2 == _pos2) { check_dopad -= 25; }

            if (check_dopad <= 0)
            {
                // Below -29.10 local y the coin counts as landed on the table; otherwise it is
                // thrown again with weaker force and the same pick.
                if (GameObject.Find("coin").transform.localPosition.y < (-29.10f))
                {
                   Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_coin_drop, GameObject.Find("coin").transform.position - ALL.newVector3(0, 0.95f, 0), new Quaternion());
                    

                    float akt_pos = 0f;
                    float last_pos = 0f;

                    float akt_dist = 0f;


                    // The face whose marker is farthest from a point far below the scene is the
                    // highest one, i.e. the face pointing up; akt_pos becomes 1 or 2.
                    for (int i = 1; i <= 2; i++)
                    {
                        if (akt_dist < Vector3.Distance(GameObject.Find("coin").transform.Find("side" + i).transform.position, new Vector3(0, -1000f, 0)))
                        {
                            akt_dist = Vector3.Distance(GameObject.Find("coin").transform.Find("side" + i).transform.position, new Vector3(0, -1000f, 0));
                            akt_pos = i;
                        }

                    }




                    // last_pos stays 0, so the sum is even exactly when side2 is up, and in that
                    // case the result label is shifted 4.25 to the right.
                    float mem_pos = 0f;

                    if (((akt_pos + last_pos) % 2f) == 0)
                    {
                        mem_pos = 4.25f;
                    }


                    ALL.pom_obj = (GameObject)Instantiate( Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(1f+ mem_pos, -2f, -78.50f), new Quaternion());
                    ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet = 250;
                    ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.75f;
                    ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.0f;
                    ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350;
                    ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = Color.white;



                    // The player wins when pick 0 meets side1 or pick 1 meets side2.
                    if ((last_choose == 0 && ((akt_pos + last_pos) % 2f) != 0) || (last_choose == 1 && ((akt_pos + last_pos) % 2f) == 0))
                    {
                        //WIN
                        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
                        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);


                        // Each win moves the ladder marker one step and highlights only
                        // vyhry_txt<state>; reaching state 4 pays out at once. The end button is
                        // hidden after a win.
                        GameObject.Find("dicewin_selected").GetComponent<goTo2>().state += 1;

                        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
                        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
                        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
                        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
                        if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 1)
                        {
                            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
                        }
                        else
                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 2)
                            {
                                GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;

                            }
                            else
                                if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 3)
                                {
                                    GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
                                }
                                else
                                    if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4)
                                    {
                                        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
                                    }

                        if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4)
                        {
                            end_game_suc_delayed();
                        }

                        GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;

                    }
                    else
                    {
                        // The first loss offers an extra chance after 1.4 s, and a second loss
                        // ends the round with no reward after the same delay. Either way the end
                        // button stays available.
                        if (!used_second_dicetry)
                        {
                            used_second_dicetry = true;
                            Invoke("delayed_extra_dice", 1.4f);
                        }
                        else
                        {
                            //FAIL
                            Invoke("end_game_suc_failed", 1.4f);
                        }

                        GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;

                    }


                }
                else
                {
                    hod_coinu(last_choose, 0.30f);
                }

            }





        }



    }


    public void end_game_suc_delayed()
    {
        end_game(true);
    }
    public void end_game_suc_failed()
    {
        end_game(false);
    }



    /// <summary>
    /// On success the reward is the integer text of vyhry_txt&lt;state&gt;, so that label must hold
    /// a plain number or int.Parse throws. Both outcomes fade the event root back in and turn off
    /// the coin camera.
    /// </summary>
    public void end_game(bool successfull = false)
    {

        if (successfull)
        {
            //GIVE REWARD
            ALL.FX_MANAGER_LINK.dice_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.dice_game_reward_fx_cislo = GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text;
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1, 4));
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1");
        }



        GameObject.Find("MEGALINIA_EVENT_DRAGONS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = false;



    }


    /// <summary>
    /// Set on the first loss and never cleared here, so a manager instance offers the extra chance
    /// only once.
    /// </summary>
    private bool used_second_dicetry = false;

    /// <summary>
    /// A 50/50 split: either blur the scene, hide the coin camera and raise the ACTION_EXTRA_DICE
    /// offer, or end the round as a loss.
    /// </summary>
    public void delayed_extra_dice()
    {
        if (Random.Range(0, 100) < 50)
        {
            //UDELENE
            ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
            GameObject.Find("COIN_CAMERA").GetComponent<Camera>().enabled = false;
            GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
        }
        else
        {
            end_game(false);
        }
    }



}
