/*
 * While the static flag is set, each frame raycasts from the pointer. Over a button whose action
 * contains "auto spin", the marker jumps to it. On release the flag clears and the component
 * disables itself. If a choice was under the pointer, a click there is recorded.
 */
using UnityEngine;

// oznacenie na spin_options: po dlhom stlaceni spinu ide za prstom na volbu autospinu, pustenie prsta ju vyberie
public class autospin_swipe : MonoBehaviour {

    public static bool click_originated_on_spin = false;
    GameObject volba;
    RaycastHit hit;

    void Update()
    {
        if (!click_originated_on_spin)
        {
            return;
        }
        Physics.Raycast(Camera.main.ScreenPointToRay(SystemZaznamenaniaKliknutia2.myPosition), out hit, 1000000);
        if (hit.collider != null && hit.collider.GetComponent<Button>() != null && hit.collider.GetComponent<Button>().akciaPoKliknuti.Contains("auto spin"))
        {
            volba = hit.collider.gameObject;
            transform.position = new Vector3(volba.transform.position.x, volba.transform.position.y, transform.position.z);
        }
        else
        {
            volba = null;
        }

        if (!SystemZaznamenaniaKliknutia2.klik_down)
        {
            click_originated_on_spin = false;
            enabled = false;
            if (volba != null)
            {
                SystemZaznamenaniKliknutia.zaznamenaj_klik(SystemZaznamenaniaKliknutia2.myPosition);
            }
        }
    }
}
