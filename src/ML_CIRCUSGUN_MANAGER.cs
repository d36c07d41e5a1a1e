/*
 * Runs a timed shooting round paid for with tickets kept in PlayerPrefs "LISTKY". Each shoot call
 * spends one of three ammo sprites, and when all are gone it first reloads all three for two
 * tickets. A shot counts as a hit when the moving crosshair "gunmieritko" is within 1.05 units of
 * "gunstred". state holds the hit count and picks which of five prize texts is highlighted and
 * later paid. shoot schedules slow_mieritko at 0.01 s and start_mieritko at 1 s, which set the
 * crosshair's Zemetras3 speed and toggle the dark red button; FixedUpdate refreshes highlight and
 * countdown, and end_game adds the prize to "money".
 */
using System;
using System.Linq;
using UnityEngine;

public class ML_CIRCUSGUN_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Hits scored so far; end_game uses it as the suffix of the vyhry_txt object whose number is
    /// paid, and 0 means nothing is paid.
    /// </summary>
    public int state;

    /// <summary>
    /// Prefab spawned at the crosshair on every shot, given a random rotation and a 1 to 1.3 scale,
    /// then parented under the game root.
    /// </summary>
    public GameObject shot_hit;

    /// <summary>
    /// Counts FixedUpdate steps and is shown as timer/60 whole seconds, so 900 displays 15 SEC and
    /// 59 displays 0 SEC.
    /// </summary>
    private int timer = 900;
    private int last_selected_color = -1;

    private void Start()
    {
        // Guarantees at least two tickets when the game opens, enough for one reload of three
        // shots.
        if (PlayerPrefs.GetInt("LISTKY") <= 1)
        {
            PlayerPrefs.SetInt("LISTKY", 2);
        }
    }

    public void shoot()
    {
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;

        // ALL.pom_bool is a shared scratch flag; here it ends true if any of ammo1..ammo3 is still
        // shown.
        ALL.pom_bool = false;

        for (int i = 3; i >= 1; i--)
        {
            if (GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled == true)
            {
                ALL.pom_bool = true;
            }
        }

        // Scheduled before the ticket checks; the no-ammo path below cancels it again.
        Invoke("start_mieritko", 1f);

        // A reload costs two tickets and needs more than one: with 3 tickets and no ammo, tickets
        // drop to 1 and all three ammo sprites reappear; with 1 ticket nothing reloads and the
        // loop below ends the game.
        if (ALL.pom_bool == false && (PlayerPrefs.GetInt("LISTKY") > 1))
        {
            PlayerPrefs.SetInt("LISTKY", PlayerPrefs.GetInt("LISTKY") - 2);
            for (int i = 3; i >= 1; i--)
            {
                GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled = true;
            }
        }


        GameObject.Find("tickets_txt").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("LISTKY");

        // Spends the highest-numbered visible ammo first (ammo3, then ammo2, then ammo1) and stops
        // after one.
        for (int i = 3; i >= 1; i--)
        {
            if (GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled == true)
            {
                GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled = false;
                Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, ALL.newVector3(GameObject.Find("ammo" + i).transform.position.x, GameObject.Find("ammo" + i).transform.position.y, GameObject.Find("ammo" + i).transform.position.z - 0.5f), new Quaternion());
                ALL.pom_obj = Instantiate(shot_hit, ALL.newVector3(GameObject.Find("gunmieritko").transform.position.x, GameObject.Find("gunmieritko").transform.position.y, GameObject.Find("gunmieritko").transform.position.z - 0.01f), new Quaternion()).gameObject;
                ALL.pom_obj.transform.eulerAngles = ALL.newVector3(0, 0, UnityEngine.Random.Range(0, 360));
                ALL.pom_obj.transform.localScale *= 1f * (UnityEngine.Random.Range(1f, 1.3f));
                ALL.pom_obj.transform.parent = GameObject.Find("MEGALINIA_EVENT_CIRCUSGUN_GAME").transform;
                break;
            }
            else
            {
                // Reached only when ammo1 is also hidden, meaning no ammo was left even after the
                // reload attempt.
                if (i == 1)
                {
                    end_game(false);
                    FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("NO TICKETS = NO BULLETS", null, 1);
                    Button.min_time_to_press_any_button_again = 200;
                    GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
                    CancelInvoke("start_mieritko");
                    return;
                }
            }
        }


        SOUND_MANAGER.play_sound("door_klik", 1);

        // A hit needs the crosshair within 1.05 world units of the centre object; each hit
        // advances state by one.
        if (Vector3.Distance(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred").transform.position) < 1.05f)
        {
            state++;
            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.35f);
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, ALL.newVector3(GameObject.Find("gunmieritko").transform.position.x, GameObject.Find("gunmieritko").transform.position.y, GameObject.Find("gunmieritko").transform.position.z - 0.5f), new Quaternion());

            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
        }
        else
        {
            Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, ALL.newVector3(GameObject.Find("gunmieritko").transform.position.x, GameObject.Find("gunmieritko").transform.position.y, GameObject.Find("gunmieritko").transform.position.z - 0.5f), new Quaternion());
        }

        Button.min_time_to_press_any_button_again = 150;

        // Runs almost at once, well before the start_mieritko call scheduled above at 1 s.
        Invoke("slow_mieritko", 0.01f);
    }

    public void slow_mieritko()
    {
        // Shows the dark red button again and re-enables its collider, undoing what start_mieritko
        // hid.
        GameObject.Find("gunmieritko").GetComponent<Zemetras3>().speed = 20000;
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
    }

    public void start_mieritko()
    {
        GameObject.Find("gunmieritko").GetComponent<Zemetras3>().speed = 10;
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = false;
    }


    public void vyhra_showed()
    {
        // Resets all five prize texts to (0.75, 0.75, 0.75, 1): white times 3 is (3,3,3,3), plus
        // black (0,0,0,1) gives (3,3,3,4), divided by 4.
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = ((Color.white * 3) + Color.black) / 4;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = ((Color.white * 3) + Color.black) / 4;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = ((Color.white * 3) + Color.black) / 4;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = ((Color.white * 3) + Color.black) / 4;
        GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = ((Color.white * 3) + Color.black) / 4;

        // Only the text matching the current hit count is recoloured halfway between yellow and
        // green; with state 0 or above 5 none is.
        if (state == 1)
        {
            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 2)
        {
            GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 3)
        {
            GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 4)
        {
            GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 5)
        {
            GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;

            // At five hits the red, dark red and stop buttons are all deactivated, so the round
            // waits for another way to end.
            Button.setAllButtonsInMainHangarActive("button_red_dark", false);
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            Button.setAllButtonsInMainHangarActive("button_red", false);
        }
    }

    private void FixedUpdate()
    {
        // Called every physics step, so the highlight follows state without shoot touching the
        // prize texts.
        vyhra_showed();

        if (timer > 0)
        {
            timer--;
        }
        transform.Find("txt_time").GetComponent<TextMesh>().text = (int)(timer / 60) + " SEC";
        if (timer == 0)
        {
            // Setting -1 keeps the timer == 0 check from ending the game again on later steps.
            timer = -1;
            Button.min_time_to_press_any_button_again = 50;
            // Timing out is an ordinary end; end_game pays whatever prize state points at.
            end_game(true);
        }

        // While state is 6 the game is ended on every step; any other value drives cards_selected,
        // capped at 4, so state 5 still sends 4.
        if (state == 6)
        {
            FindObjectOfType<ML_CIRCUSGUN_MANAGER>().end_game(true);
        }
        else
        {
            GameObject.Find("cards_selected").GetComponent<goTo2>().state = Mathf.Min(4, state);
        }
    }

    public void end_game(bool successfull = false)
    {
        if (state != 0)
        {
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            // The prize text is read with int.Parse, so it must hold a plain integer; e.g. state 2
            // pays the number shown in vyhry_txt2.
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + SLOTS.ADD_DOTS_TO_MONEY(int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text));
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;

            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 1f);
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
        }

        // Starts the colour change on every sprite under the game root and disables the red and
        // end buttons' colliders.
        GameObject.Find("MEGALINIA_EVENT_CIRCUSGUN_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        GameObject.Find("button_red").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;
    }
}
