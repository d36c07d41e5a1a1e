/*
 * Turns off this object's particle emission once ALL.fps_current_10sec is below 45. The check runs
 * every 120 fixed steps at a random per-object phase, and emission is never turned back on here.
 */
using UnityEngine;

public class PS_OPTIMIZATOR : MonoBehaviour {


    int posuv;
    void Awake()
    {
        posuv = Random.Range(0, 600);
    }

	void FixedUpdate () {
	
        if (ALL.fps_current_10sec < 45 && (ALL.timer + posuv) % 120 == 0)
        {
            if (GetComponent<ParticleSystem>() != null)
            {
                GetComponent<ParticleSystem>().enableEmission = false;
            }
        }
	}
}
