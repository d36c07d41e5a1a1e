/*
 * Tracks a per-object cooldown stored through ALL.save_date under a key built from the object's
 * name. tick recomputes the whole seconds left on start and every physics step and sets
 * ready_to_action at zero; countdown_next stores now plus odpocet_sekund times a multiplier and
 * clears the flag.
 */
using UnityEngine;

public class DateTime_CHECKER : MonoBehaviour {

    // dlzka jedneho odpoctu v sekundach (nastavene v scene pre kazdy objekt)
    public int odpocet_sekund = 3600;
    public bool ready_to_action = false;
    public int time_to_end = 0;

    void Start()
    {
        tick();
    }

    void FixedUpdate()
    {
        tick();
    }

    string kluc()
    {
        // Objects with the same name share one stored date.
        return "DateTime_CHECKER_" + name;
    }

    public void tick()
    {
        if (ALL.je_load_date_nenastaveny(kluc()))
        {
            time_to_end = 0; // este nikdy neodpocitavany = pripraveny
        }
        else
        {
            // CeilToInt keeps 0.3 s left as 1, so the checker turns ready only once the stored
            // time is reached.
            time_to_end = Mathf.Max(0, Mathf.CeilToInt((float)(ALL.load_date(kluc()) - ALL.DATETIME_NOW).TotalSeconds));
        }
        if (time_to_end == 0)
        {
            ready_to_action = true;
        }
    }

    public void countdown_next(int nasobok = 1)
    {
        ALL.save_date(kluc(), ALL.DATETIME_NOW.AddSeconds(odpocet_sekund * nasobok));
        ready_to_action = false;
        tick();
    }

    public string time_till_next_in_string()
    {
        tick();
        if (ready_to_action)
        {
            return "Ready";
        }
        // For example 3725 s gives 1:02:05.
        return (time_to_end / 3600) + ":" + (time_to_end / 60 % 60).ToString("00") + ":" + (time_to_end % 60).ToString("00");
    }
}
