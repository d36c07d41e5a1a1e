using UnityEngine;

public class bonusgame_countdown : MonoBehaviour {

    int odpocet = 0;
    int svet = -1; // svet, z ktoreho bonus prisiel (odpocitaj volaju pred prepare_world bonusoveho sveta)

    public void odpocitaj(int sekundy)
    {
        odpocet = Mathf.RoundToInt(sekundy / Time.fixedDeltaTime);
        svet = SLOTS.current_world;
    }

    // zastavi odpocet a vrati hraca do sveta pred bonusom, ak nejaky je; tlacitka schovava volajuci (SLOTS.STEP_BACK)
    public void ukonci3()
    {
        odpocet = 0;
        if (v_bonusovom_svete() && Button.PREVIOUS_PREPARED_WORLD_LEVEL_SETUP != string.Empty)
        {
            Button.prepare_world(Button.PREVIOUS_PREPARED_WORLD_LEVEL_SETUP, svet);
        }
    }

    static bool v_bonusovom_svete()
    {
        return Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") || Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL");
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
                // cas bonusoveho sveta vyprsal: navrat do sveta pred bonusom, bez neho (resort) odchod zo sveta
                if (v_bonusovom_svete())
                {
                    if (Button.PREVIOUS_PREPARED_WORLD_LEVEL_SETUP != string.Empty) ukonci3();
                    else SLOTS.STEP_BACK();
                }
            }
        }
    }
}
