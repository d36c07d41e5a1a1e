/*
 * Spins a wheel to a target angle with easing and calls SLOTS when it stops.
 */
using UnityEngine;

public class KOLESO_ROTATION_SCRIPT : MonoBehaviour {

    public bool rotating_going = false;
    float ciel;
    float zostava = 0; // kolko stupnov sa este otoci
    float do_tiku = 45;

    // otoci koleso 5 celych otacok a zastavi na uhle z SLOTS.urci_uhol_podla_vyhry
    public void startSpinningToRot(float uhol)
    {
        ciel = uhol;
        // Remaining degrees are the gap going down in z plus five turns; e.g. from 30 to 90, ((30
        // - 90) % 360 + 360) % 360 is 300, plus 1800 gives 2100.
        zostava = ((transform.eulerAngles.z - uhol) % 360 + 360) % 360 + 360 * 5;
        rotating_going = true;
    }

    void FixedUpdate()
    {
        if (!rotating_going)
        {
            return;
        }
        // Each step turns 3% of what remains but at least 0.3 degrees; the final step snaps
        // exactly to ciel.
        float krok = Mathf.Max(0.3f, zostava * 0.03f);
        if (krok >= zostava)
        {
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, ciel);
            rotating_going = false;
            ALL.SLOTS_LINK.ziskaj_vyhru_ukaz_fx();
            return;
        }
        zostava -= krok;
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - krok);

        // Requests a tick sound every 45 degrees turned.
        do_tiku -= krok;
        if (do_tiku <= 0)
        {
            do_tiku += 45;
            Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_rolling = true;
        }
    }
}
