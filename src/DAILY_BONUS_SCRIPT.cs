/*
 * Opens the daily bonus window with blur, marks each of the seven days whose PlayerPrefs flag
 * equals 1, shows the double-award mark as white or transparent, and points the background
 * button's click action at the current day's bonus key.
 */
using UnityEngine;

public class DAILY_BONUS_SCRIPT : MonoBehaviour {

    public static void open_daily_window()
    {
        GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state = 1;
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("db_" + i + "_done").GetComponent<SpriteRenderer>().enabled = PlayerPrefs.GetInt("daily bonus " + i) == 1;
        }
        if (PlayerPrefs.GetInt("double_daily_award") == 1)
            GameObject.Find("confirmed_double_award").GetComponent<SpriteRenderer>().color = Color.white;
        else
            GameObject.Find("confirmed_double_award").GetComponent<SpriteRenderer>().color = ALL.COLOR_WHITE_EMPTY;

        // kliknutie na okno vyberie dnesny bonus
        GameObject.Find("daily_bonus_window").transform.Find("bg").GetComponent<Button>().akciaPoKliknuti = "daily bonus " + PlayerPrefs.GetInt("current daily bonus");
    }
}
