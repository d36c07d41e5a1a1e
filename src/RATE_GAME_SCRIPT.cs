/*
 * Decides when to pop up the rate-game window and sets its starting look. FixedUpdate counts ticks
 * and on every 377th tick checks idle, UI and rating conditions; if they hold, it also needs
 * internet, a calm slot state and more than 103 spins. When all of these pass, it pauses autospin,
 * restarts the SLOTS calm timer, enables blur and slides the window in. set_default_visual runs at
 * Start.
 */
using UnityEngine;

public class RATE_GAME_SCRIPT : MonoBehaviour
{
    /// <summary>
    /// Counts FixedUpdate ticks; the popup is checked only when this is a multiple of 377.
    /// </summary>
    private int timer = 0;
    void Start()
    {
        set_default_visual();
    }
    void FixedUpdate()
    {
        timer++;

        //ak je to spravny cas zobraz okno
        if(timer%377==0&&Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko>=100&&!SLOTS.spinning_in_progress&& SLOTS.ACTION_klud_timer == 0&& !GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled && PlayerPrefs.GetInt("GAME_RATED") == 0 && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 0&& GameObject.Find("rate_game_window").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) //ak je internet
                if (SLOTS.JE_KLUD())
                    if (PlayerPrefs.GetInt("game_enter_spins") > 103)
                    {
                        Button.stop_autospin_if_active_PAUSE();
                        // Setting the calm timer and window state 1 makes the outer check fail on
                        // later ticks while the window is up.
                        SLOTS.ACTION_klud_timer = SLOTS.ACTION_klud_timer_DEFAULT;
                        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur=true;
                        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 1;
                        Button.min_time_to_press_any_button_again = 30;
                    }

        }
    }
    /// <summary>
    /// Setting state 0 first means the window snaps to list_of_pos[0], its hidden position, at
    /// speed 7.
    /// </summary>
    public static void set_default_visual()
    {
        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
        GameObject.Find("rate_game_window").GetComponent<goTo2>().speed = 7; //default 1
        GameObject.Find("rate_game_window").transform.localPosition = GameObject.Find("rate_game_window").GetComponent<goTo2>().list_of_pos[GameObject.Find("rate_game_window").GetComponent<goTo2>().state]; //zacni z pozicie zacnatku ziadny zaber

        //skry hviezdy
        GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star5").GetComponent<SpriteRenderer>().enabled = false;

        //zapni kolaidre
        GameObject.Find("star1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star3").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star4").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star5").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("antibutton").GetComponent<BoxCollider>().enabled = false;

        //vypni bonus text
        GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = false;

    }
}
