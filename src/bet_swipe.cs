/*
 * Changes the bet by horizontal dragging. A press that starts on a child of this object, or on a
 * bet or max bet button, begins a drag and remembers the pointer x and the stored bet.
 */
using UnityEngine;

public class bet_swipe : MonoBehaviour {

    bool tahanie = false;
    float start_x;
    int start_bet;
    RaycastHit hit;

    void Update()
    {
        if (!SystemZaznamenaniaKliknutia2.klik_down)
        {
            tahanie = false;
            return;
        }
        if (!tahanie)
        {
            // swipe zacina len na tlacitku bet / max bet alebo na BET_LOADER
            Physics.Raycast(Camera.main.ScreenPointToRay(SystemZaznamenaniaKliknutia2.myPosition), out hit, 1000000);
            if (hit.collider != null && (hit.collider.transform.IsChildOf(transform) || hit.collider.GetComponent<Button>() != null &&
                (hit.collider.GetComponent<Button>().akciaPoKliknuti == "bet" || hit.collider.GetComponent<Button>().akciaPoKliknuti == "max bet")))
            {
                tahanie = true;
                start_x = SystemZaznamenaniaKliknutia2.myPosition.x;
                start_bet = PlayerPrefs.GetInt("bet");
            }
            // The starting frame only records; the bet changes from the next held frame on.
            return;
        }
        // While the reels spin, the bet stays fixed but the drag stays alive.
        if (SLOTS.spinning_in_progress)
        {
            return;
        }
        // pol sirky obrazovky = cely rozsah betu
        int min = SLOTS.calculate_current_bet_min();
        int max = SLOTS.calculate_current_bet_maximum();
        // For example, with min 10, max 1010 and a 1000 px wide screen, dragging 250 px right is
        // half of the 500 px range. That adds 500 to the start bet, clamped to 10 to 1010.
        int bet = Mathf.Clamp(start_bet + Mathf.RoundToInt((SystemZaznamenaniaKliknutia2.myPosition.x - start_x) / (Screen.width * 0.5f) * (max - min)), min, max);
        // Writes only on a real change, so the bet is not set again every frame. The max and mid
        // bet flags are reset to 0 first.
        if (bet != PlayerPrefs.GetInt("bet"))
        {
            PlayerPrefs.SetInt("max_bet", 0);
            PlayerPrefs.SetInt("mid_bet", 0);
            SLOTS.set_bet(bet);
            SLOTS.max_mid_bet_refresh(false);
        }
    }
}
