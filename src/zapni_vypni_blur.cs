/*
 * Turns the blur backdrop on or off from one-shot request flags. Each FixedUpdate consumes a
 * request, sets the blur_black goTo2 state to 1 or 0 and clears the opposite timer. Unless
 * black-only mode is set, it also starts a 25-step static timer. If both flags are set in the same
 * step, the off request wins.
 */
using UnityEngine;

public class zapni_vypni_blur : MonoBehaviour {

    public bool zapni_blur = false;
    public bool vypni_blur = false;
    public bool use_black_instead_of_blur = false; // pri nizkom fps (ALL): len cierne pozadie bez prechodu blur
    public static int zapni_blur_timer = 0;
    public static int vypni_blur_timer = 0;
    int prechod = 25; // FixedUpdate krokov prechodu blur

    void FixedUpdate()
    {
        if (zapni_blur)
        {
            zapni_blur = false;
            vypni_blur_timer = 0;
            GameObject.Find("blur_black").GetComponent<goTo2>().state = 1;
            if (!use_black_instead_of_blur)
            {
                zapni_blur_timer = prechod;
            }
        }
        if (vypni_blur)
        {
            vypni_blur = false;
            zapni_blur_timer = 0;
            GameObject.Find("blur_black").GetComponent<goTo2>().state = 0;
            if (!use_black_instead_of_blur)
            {
                vypni_blur_timer = prechod;
            }
        }
        if (zapni_blur_timer > 0)
        {
            zapni_blur_timer--;
        }
        if (vypni_blur_timer > 0)
        {
            vypni_blur_timer--;
        }
    }
}
