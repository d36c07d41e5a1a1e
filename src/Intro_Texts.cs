/*
 * Fades two child texts in by 0.05 alpha per step while to_fade_out_counter counts down, then out
 * by 0.02 per step; with the default 100, full opacity comes after 20 steps and the fade-out takes
 * 50.
 */
using UnityEngine;

public class Intro_Texts : MonoBehaviour {

    public int to_fade_out_counter = 100;
    TextMesh txt, txt2;
    float alpha = 0;

    void Awake()
    {
        txt = transform.Find("txt").GetComponent<TextMesh>();
        txt2 = transform.Find("txt2").GetComponent<TextMesh>();
        nastav_alpha();
    }

    void FixedUpdate()
    {
        if (to_fade_out_counter > 0)
        {
            to_fade_out_counter--;
            alpha = Mathf.Min(1, alpha + 0.05f);
        }
        else
        {
            alpha = Mathf.Max(0, alpha - 0.02f);
        }
        nastav_alpha();
    }

    void nastav_alpha()
    {
        Color c = txt.color;
        c.a = alpha;
        txt.color = c;
        c = txt2.color;
        c.a = alpha;
        txt2.color = c;
    }
}
