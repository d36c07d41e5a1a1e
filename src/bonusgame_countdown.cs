using UnityEngine;

public class bonusgame_countdown : MonoBehaviour {

    int odpocet = 0;

    public void odpocitaj(int sekundy)
    {
        odpocet = Mathf.RoundToInt(sekundy / Time.fixedDeltaTime);
    }

    // zastavi odpocet; tlacitka schovava volajuci (SLOTS.STEP_BACK)
    public void ukonci3()
    {
        odpocet = 0;
    }

    void FixedUpdate()
    {
        if (odpocet > 0)
        {
            if (odpocet == 1 && SLOTS.spinning_in_progress)
            {
                return; // cas vyprsal, pocka na koniec spinu
            }
            odpocet--;
            if (odpocet == 0)
            {
                GetComponent<goTo2>().state = 0;
                // cas bonusoveho sveta vyprsal: odchod zo sveta
                if (Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") || Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
                {
                    SLOTS.STEP_BACK();
                }
            }
        }
    }
}
