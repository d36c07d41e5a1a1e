/*
 * Loops a pulse without end: i rises by 2 per fixed step. From 50 to 75 the scale grows and z
 * rotation turns by smer degrees, and above 75 both reverse. After 100 the cycle restarts with a
 * one-in-two chance of flipping direction.
 */
using UnityEngine;

public class Pulzovanie2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    float i;

    Vector3 rot = ALL.newVector3(0,0,1);
    int smer = 1;
	void FixedUpdate () {
        
        i += 2;
        if (i >= 50 && i <= 75)
        {
            transform.localScale += Vector3.one * 0.002f;
            transform.eulerAngles += rot * smer ;
        }
        else if (i>75)
        {
            transform.localScale -= Vector3.one * 0.002f;
            transform.eulerAngles -= rot * smer;
        }

        if (i > 100)
        {
            i = 0;
            if ( UnityEngine.Random.Range(0,100) < 50)
            {
                smer = smer * -1; //prepni smer

            }
        }
	
	}
}
