/*
 * Runs a timed cash-out round: money starts at 1000 and rises every physics step, at a rate that
 * steps up as the 1260-step timer falls. Anticomets are launched more and more often from a pool
 * of eight objects. Each launch has a 3% chance of being the losing one, which stops the round,
 * shows "TOO LATE" three times and plays a fail sound without paying. If the timer reaches 0
 * first, delayed_end3 adds the pot to the "money" PlayerPrefs value. Both endings schedule
 * closure, which starts the game's sprite colour change, and active gates all per-step work.
 */
using System;
using UnityEngine;

public class ML_COMETRUN_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Index of the last launched anticomet, cycling 0..7; the first launch uses anticomet_1.
    /// </summary>
    private int planet_num;
    /// <summary>
    /// Physics steps left; 1260 shows as 21 SEC through integer division by 60.
    /// </summary>
    private int timer = 1260;
    /// <summary>
    /// Pot shown on comet_text and paid only by delayed_end3.
    /// </summary>
    private int money = 1000;

    /// <summary>
    /// Cleared by either ending, which freezes the timer, the pot and launches.
    /// </summary>
    private bool active = true;

    private void Awake()
    {
    }

    private void FixedUpdate()
    {
        if (active)
        {
            if (timer > 0)
            {
                timer--;
            }
            transform.Find("txt_time").GetComponent<TextMesh>().text = "TIME " + (int)(timer / 60) + " SEC";
            if (timer == 0)
            {
                // -1 keeps the timer == 0 check from paying twice on later steps.
                timer = -1;
                Button.min_time_to_press_any_button_again = 30;
                delayed_end3();
            }

            // Per-step gain by remaining time: 1080 and above adds nothing, then 10, 20, 30, 40
            // and 60 as the bands drop; launches happen when the shared ALL.timer is a multiple of
            // 45, 35, 25, 10 and 5. E.g. timer 500 adds 30 per step and launches when ALL.timer %
            // 25 == 0.
            if (timer < 180)
            {
                money += 60;

                if ((ALL.timer % 5) == 0)
                {
                    spawn_anticomet();
                }
            }
            else if (timer < 420)
            {
                money += 40;

                if ((ALL.timer % 10) == 0)
                {
                    spawn_anticomet();
                }
            }
            else if (timer < 600)
            {
                money += 30;
                if ((ALL.timer % 25) == 0)
                {
                    spawn_anticomet();
                }
            }
            else if (timer < 840)
            {
                money += 20;
                if ((ALL.timer % 35) == 0)
                {
                    spawn_anticomet();
                }
            }
            else if (timer < 1080)
            {
                money += 10;
                if ((ALL.timer % 45) == 0)
                {
                    spawn_anticomet();
                }
            }


            // At each band boundary megaline_text_0 restarts its FX_CONTINUITY (enabled, timer and
            // state zeroed) and shows a red warning line.
            if (timer == 180)
            {
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "NO MORE.. !";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            }
            else if (timer == 420)
            {
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "POWER.. !";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            }
            else if (timer == 600)
            {
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "LEAVE.. !";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            }
            else if (timer == 840)
            {
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "FIRE.. !";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            }
            else if (timer == 1080)
            {
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "SOON.. !";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
            }

            // Redrawn on each active step, with dots inserted by SLOTS.ADD_DOTS_TO_MONEY.
            GameObject.Find("comet_text").GetComponent<TextMesh>().text = "" + SLOTS.ADD_DOTS_TO_MONEY(money);
        }
    }

    public void spawn_anticomet()
    {
        // Advances before use, so the eight objects are reused in order 1, 2, ..., 7, 0.
        planet_num = (planet_num + 1) % 8;

        // Enabling and zeroing state and timer restart the object's FX_CONTINUITY from its
        // beginning.
        GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().timer = 0;

        // Range(0, 100) yields 0..99, so only 0, 1 and 2 trigger this branch, a 3% chance per
        // launch.
        if (UnityEngine.Random.Range(0, 100) < 3)
        {
            GameObject.Find("anticomet_" + planet_num).transform.localPosition = GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0];
            // The losing comet's path is flattened to y = 0, its second waypoint set to x = -3,
            // and both legs set to speed 8.
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0].y = 0;
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[1].y = 0;
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[1].x = -3;
            
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 8;
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 8;
            
            // Ends the round without payout; comet_button is disabled and the pot turns red.
            active = false;

            Button.setAllButtonsInMainHangarActive("comet_button", false);
            GameObject.Find("comet_text").GetComponent<TextMesh>().color = Color.red;

            // Three calls repeat the TOO LATE effects at 0.3 s intervals, then the fail sound
            // follows at 1.4 s.
            Invoke("delayed_end", 0.5f);
            Invoke("delayed_end", 0.8f);
            Invoke("delayed_end", 1.1f);
            Invoke("delayed_end2", 1.4f);
        }
        else
        {
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                // Range(15, 50) returns 15..49, so the height is 1.5 to 4.9 above or below centre
                // with even odds.
                GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0].y = ((float)UnityEngine.Random.Range(15, 50) / 10);
            }
            else
            {
                GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0].y = -((float)UnityEngine.Random.Range(15, 50) / 10);
            }
            // Both waypoints get the same y, and the object is moved onto the first before its
            // movement runs.
            GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[1].y = GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0].y;
            GameObject.Find("anticomet_" + planet_num).transform.localPosition = GameObject.Find("anticomet_" + planet_num).GetComponent<FX_CONTINUITY>().list_of_positions[0];
        }
    }

    public void delayed_end()
    {
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "TOO LATE.. !";
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
        Instantiate(ALL.SLOTS_LINK.orange_boom_explosion, ALL.newVector3(0, 0, -100), new Quaternion());
        for (int i = 0; i < 5; i++)
        {
            // planet_num no longer changes once active is false, so this hides the comet whose
            // launch ended the round.
            GameObject.Find("anticomet_" + planet_num).GetComponent<SpriteRenderer>().enabled = false;
        }
        // Each of the three calls schedules closure, so it runs three times.
        Invoke("closure", 0.5f);
        FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("WAITING TOO LONG WAS A RISK..", null, 1);
    }

    public void delayed_end2()
    {
        SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
    }

    public void delayed_end3()
    {
        // Without a losing launch the pot paid here is 1000 + 240·10 + 240·20 + 180·30 + 240·40 +
        // 179·60 = 33,940, counting the steps each band lasts before timer reaches 0.
        active = false;
        ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
        ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + SLOTS.ADD_DOTS_TO_MONEY(money);
        // Adds the pot to the stored balance, then SLOTS.refresh_money is called to update the
        // shown money.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + money);
        SLOTS.refresh_money();
        Button.setAllButtonsInMainHangarActive("comet_button", false);
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "WE MET.. \nAGAIN.. ";
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;
        // Delay before the sprite colour change lets the final message start first.
        Invoke("closure", 0.5f);
    }

    public void closure()
    {
        // Enables the colour change on all sprites under the round's root object, the last step of
        // either ending.
        GameObject.Find("MEGALINIA_EVENT_COMETRUN_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }
}
