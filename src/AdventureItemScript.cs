/*
 * Drives one mission list entry. Awake finds its child text objects. _Start reads the start date
 * from field 8 of the comma-separated mission record, so mission_index must be set before it runs.
 * FixedUpdate then calls tick on a throttle that tick itself retunes. tick measures the remaining
 * time against ALL.DATETIME_NOW and labels the expiration text by range; when time runs out, it
 * marks the mission with status "3" through BM_MANAGER and restyles the entry as complete.
 */
using UnityEngine;
using System;

public class AdventureItemScript : MonoBehaviour {

    /// <summary>
    /// Seconds between ticks; tick retunes it to 0.25, 10 or 30 depending on the time left, and
    /// _Start resets it to 1.
    /// </summary>
    public float obnovovacia_frekvencia_sekund = 1;
    int timer;
    TextMesh text;
    TextMesh text_start_time;
    int fps;
    int time_to_end;
    public double total_time_to_expire;
    /// <summary>
    /// Mission length in seconds, counted from odpocet_plnenia_date.
    /// </summary>
    public int total_time_needed;
    public bool odpocet_plnenia = false;
    public GameObject obj_odpocet_plnenia;
    /// <summary>
    /// Start time as text, parsed with DateTime.Parse on every tick.
    /// </summary>
    public string odpocet_plnenia_date;
    public Sprite bg_complete;
    public int mission_index = -1;

    void Awake () {
        text = transform.Find("item_expiration").GetComponent<TextMesh>();
        text_start_time = transform.Find("item_expiration_time").GetComponent<TextMesh>();
        obj_odpocet_plnenia = transform.Find("item_odpocet_plnenia").gameObject;
        fps = ALL.fps;
    }

    public void _Start() {
        obnovovacia_frekvencia_sekund = 1;
        if (odpocet_plnenia)
        {
            obj_odpocet_plnenia.GetComponent<MeshRenderer>().enabled = true;
            odpocet_plnenia_date = BM_MANAGER.current_missions_list[mission_index].Split(new char[] { ',' })[8];
        }
        else
        {
            obj_odpocet_plnenia.GetComponent<MeshRenderer>().enabled = false;
        }
        // Starting at -1 makes the next FixedUpdate raise timer to 0, which passes the modulo
        // test, so the first tick runs immediately.
        timer = -1;
    }

    void FixedUpdate () {
        timer++;
        // The period is fps * obnovovacia_frekvencia_sekund steps, which is 15, 60, 600 or 1800
        // with fps 60. timer keeps counting when the period changes, so the next tick falls on the
        // next multiple of the new period.
        if (timer % (fps * obnovovacia_frekvencia_sekund) == 0) // throttle
        {
            tick();
        }
    }
    public void tick()
    {
        if (odpocet_plnenia)
        {
            // Remaining seconds are total_time_needed minus the whole seconds elapsed by the game
            // clock. With 3600 needed, a start at 10:00:00 and a current time of 10:15:00, this
            // gives 2700, shown as "Exp. 45 mins".
            int total_cas_sec = total_time_needed - (int)(ALL.DATETIME_NOW - DateTime.Parse(odpocet_plnenia_date)).TotalSeconds;
            // Under a minute, the text turns red and ticks run every quarter second; at zero or
            // below, the label switches to the closing message.
            if (total_cas_sec < 60)
            {
                text.color = Color.red;
                text.text = "Exp. " + total_cas_sec + " seconds";
                if (total_cas_sec <= 0)
                {
                    text.color = Color.red;
                    text.text = "Expire after closing!";
                }
                obnovovacia_frekvencia_sekund = 0.25f;
            }
            else if (total_cas_sec < 3600)
                {
                text.color = (Color.red + Color.yellow*2)/3;
                text.text = "Exp. " + (int)(total_cas_sec / 60) + " mins";
                obnovovacia_frekvencia_sekund = 10;
            }
            else
            {
                // Hours are truncated, so 7199 seconds shows "Exp. 1 hrs"; this branch leaves the
                // text colour as it was.
                text.text = "Exp. " + (int)(total_cas_sec / 3600) + " hrs";
                
                obnovovacia_frekvencia_sekund = 30;
            }


            if (total_cas_sec > 0) // nastavuje sa uz na tomto mieste
            {
                obj_odpocet_plnenia.GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<GameEngine>().time_prepocet(total_cas_sec);
            } else
            {
                // Clearing odpocet_plnenia makes every later tick do nothing, so the completion
                // steps below run only once.
                odpocet_plnenia = false;
                obj_odpocet_plnenia.GetComponent<TextMesh>().text = "COMPLETE";
                BM_MANAGER.change_mission_status(mission_index, "3");
                transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;
                transform.Find("bg").GetComponent<SpriteRenderer>().sprite = bg_complete;
                transform.Find("item_expiration").GetComponent<MeshRenderer>().enabled = false;
                // Hides the four element slots elementy_0 to elementy_3 and empties their labels.
                for (int i = 0; i < 4; i++)
                {
                    transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().enabled = false;
                    transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = string.Empty;
                }
                // Keeps the name up to the first '~'; a name without '~' is left whole.
                transform.Find("item_name").GetComponent<TextMesh>().text = transform.Find("item_name").GetComponent<TextMesh>().text.Split(new char[] {'~'})[0];
                transform.Find("item_name").transform.localPosition = ALL.newVector3(-2.89f, 0.5f,-0.32f);
                transform.Find("item_odpocet_plnenia").transform.localPosition = ALL.newVector3(-0.73f,-0.36f,-0.31f);
                transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().color = ((Color.yellow * 2) + Color.white) / 3;
                transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().fontSize = 150;
            }
            
        }      
        
    }


    
}
