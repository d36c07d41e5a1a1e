/*
 * Loops a small shrink-and-tilt, then grow-and-untilt motion once per rendered frame over a
 * 100-count cycle of i, so its pace follows the frame rate.
 */
using UnityEngine;

public class Pulzovanie_hand_help : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    float i;

    Vector3 rot = ALL.newVector3(0,0,0.2f);
    int smer = -1;
	void Update () {
        
          i++;
        if (i >= 50 && i <= 75)
        {
            transform.localScale -= Vector3.one * 0.00015f;
            transform.eulerAngles -= rot * smer ;
        }
        else if (i>75)
        {
            transform.localScale += Vector3.one * 0.00015f;
            transform.eulerAngles += rot * smer;
        }

        if (i > 100)
        {
            i = 0;

        }
	
	}
}
