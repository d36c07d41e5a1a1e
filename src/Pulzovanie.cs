/*
 * Plays queued scale pulses: start_pulz_todo queues one and sets i to 49 so it begins almost at
 * once. FixedUpdate advances i by 0.5, grows the scale from i 50 to 75 and shrinks it above 75.
 * Past 100 it restores the saved scale, and any further queued pulse starts from i 0, which means
 * a 100-step wait.
 */
using UnityEngine;

public class Pulzovanie : MonoBehaviour {

    float i;
    public int pulz_todo = 0;
    public float multiplier = 1;
    bool pulz_in_progress = false;
    Vector3 scale_default;
    void Start()
    {
        scale_default = transform.localScale;
    }

    public void start_pulz_todo()
    {
        i = 49;
        pulz_todo++;
    }


    void FixedUpdate()
    {
        if (pulz_todo > 0)
        {
            i += 0.5f;
            if (i <= 0 && !pulz_in_progress)
            {

                pulz_in_progress = true;
            }
            if (i >= 50 && i <= 75)
            {
                transform.localScale += Vector3.one * 0.003f*multiplier;
            }
            else if (i > 75)
            {
                transform.localScale -= Vector3.one * 0.003f* multiplier;
            }

            if (i > 100)
            {
                i = 0;
                pulz_in_progress = false;
                pulz_todo--;
                transform.localScale = scale_default;
            }
        }
    }

}
