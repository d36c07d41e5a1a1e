/*
 * Odpocitaj converts seconds into physics steps and turns the hangar buttons on. Each step shows
 * the remaining whole seconds, rounded up, in the txt child. At zero, Ukonci turns the buttons
 * off.
 */
using UnityEngine;

public class forced_bonus_adv_textovy_odpocet : MonoBehaviour {

    int odpocet = 0;

    public void Odpocitaj(int sekundy)
    {
        odpocet = Mathf.RoundToInt(sekundy / Time.fixedDeltaTime);
        Button.setAllButtonsInMainHangarActive(gameObject, true);
    }

    public void Ukonci()
    {
        odpocet = 0;
        Button.setAllButtonsInMainHangarActive(gameObject, false);
    }

    void FixedUpdate()
    {
        if (odpocet > 0)
        {
            odpocet--;
            transform.Find("txt").GetComponent<TextMesh>().text = "" + Mathf.CeilToInt(odpocet * Time.fixedDeltaTime);
            if (odpocet == 0)
            {
                Ukonci();
            }
        }
    }
}
