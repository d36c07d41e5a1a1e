/*
 * Moves the shown number toward money_goto with SLOTS.postupny_nabiehac, up to
 * tick_per_fixedupdate times per physics step, and writes it formatted with dots.
 */
using UnityEngine;

public class money_anim_napocitavanie : MonoBehaviour {

    public int money_goto = 0;
    public int tick_per_fixedupdate = 1;
    int money_zobrazene = 0;

    void FixedUpdate()
    {
        for (int i = 0; i < tick_per_fixedupdate && money_zobrazene != money_goto; i++)
        {
            money_zobrazene = SLOTS.postupny_nabiehac(money_zobrazene, money_goto, 20);
        }
        GetComponent<TextMesh>().text = SLOTS.ADD_DOTS_TO_MONEY(money_zobrazene);
    }
}
