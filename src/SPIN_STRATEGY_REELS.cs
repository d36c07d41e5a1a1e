using UnityEngine;

// valce a mod hry aktualneho sveta, nastavuje ich Button.prepare_world
public class SPIN_STRATEGY_REELS : MonoBehaviour
{
    public static int current_reels_used = 5;
    public static bool classic_mod_hry = true;
    public static bool mixage_mod_hry = false;
    public static bool collector_mod_hry = false;

    // x stredu stlpca (1 = prvy valec) v suradniciach SLOT_MACHINE: itemy stoja na x svojej slot_line
    public static float get_x_from_column(int stlpec)
    {
        return GameObject.Find("SLOT_MACHINE").transform.InverseTransformPoint(GameObject.Find("slot_line_" + stlpec).transform.position).x;
    }
}
