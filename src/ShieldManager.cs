/*
 * Shows the six shields, shield_1 to shield_6, under this object, with shields_are_visible
 * tracking whether any of them is on; damage_AI_shield plays a hit effect on one of WORLD's
 * shields.
 */
using UnityEngine;
using System.Collections.Generic;

// stity sestich casti sveta (objekty shield_1..shield_6 vo WORLD), sila stitu 0-3 = jeho viditelnost
public class ShieldManager : MonoBehaviour {

    public static bool shields_are_visible = false;

    public void turn_off_all_shields()
    {
        for (int i = 0; i < 6; i++)
        {
            transform.Find("shield_" + (i + 1)).GetComponent<SpriteRenderer>().enabled = false;
        }
        shields_are_visible = false;
    }

    public void turn_on_specific_shields(List<int> stity)
    {
        shields_are_visible = false;
        for (int i = 0; i < 6; i++)
        {
            SpriteRenderer stit = transform.Find("shield_" + (i + 1)).GetComponent<SpriteRenderer>();
            // stity needs at least 6 entries; each strength sets alpha to strength / 3, so 3 is
            // opaque, 1 is one third and 0 hides the shield.
            stit.enabled = stity[i] > 0;
            Color farba = Color.white;
            farba.a = stity[i] / 3f;
            stit.color = farba;
            if (stity[i] > 0) shields_are_visible = true;
        }
    }

    // zasah stitu AI planety pri utoku hraca
    public static void damage_AI_shield(int index)
    {
        Transform svet = GameObject.Find("WORLD").transform;
        // index is 0-based; the effect spawns offset by -10 in z from the shield, and
        // Zemetras.time on WORLD is set to 10.
        Instantiate(ALL.GAMEENGINE_LINK.reward_FX_optimized, svet.Find("shield_" + (index + 1)).position + ALL.newVector3(0, 0, -10), default(Quaternion));
        svet.GetComponent<Zemetras>().time = 10;
    }
}
