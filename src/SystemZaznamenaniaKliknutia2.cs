/*
 * Copies the state of mouse or touch button 0 into static fields every frame for other scripts to
 * read, and detects quick taps.
 */
using UnityEngine;

// na main camera: kazdy frame zaznamena stav kliku z Input
public class SystemZaznamenaniaKliknutia2 : MonoBehaviour {

    public static bool klik_first = false;
    public static bool klik_down = false;
    public static bool klik_up = false;
    public static Vector2 myPosition = Vector2.zero;
    public static Vector2 click_down_and_up_fast = Vector2.zero;
    float cas_stlacenia;

    void Update()
    {
        klik_first = Input.GetMouseButtonDown(0);
        klik_down = Input.GetMouseButton(0);
        klik_up = Input.GetMouseButtonUp(0);
        myPosition = Input.mousePosition;

        // Zero means no fast click; a release within 0.3 s of the last press stores the release
        // position for that frame only.
        click_down_and_up_fast = Vector2.zero;
        if (klik_first)
        {
            cas_stlacenia = Time.time;
        }
        if (klik_up && Time.time - cas_stlacenia < 0.3f)
        {
            click_down_and_up_fast = myPosition;
        }
    }
}
