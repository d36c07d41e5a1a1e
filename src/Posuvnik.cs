/*
 * Drag-scrolls this transform vertically while the shop is open, then lets it coast with decaying
 * momentum. Update turns pointer movement into a step in dobeh, and FixedUpdate keeps applying a
 * shrinking dobeh. LateUpdate then clamps the position and briefly lights the matching edge
 * marker. The allowed y range is [max, min]: min is the upper limit and max the lower one.
 */
using UnityEngine;

public class Posuvnik : MonoBehaviour {

    Vector2 oldpos = Vector2.zero;
    Vector2 currpos = Vector2.zero;
    /// <summary>
    /// Current scroll velocity, shared by drag input and coasting; it is zeroed whenever a limit is
    /// hit.
    /// </summary>
    float dobeh = 0;
    /// <summary>
    /// Only gates dragging in Update.
    /// </summary>
    public bool enabled = true;
    public float min;
    public float max;
	void Start () {
        change_to_missions_posun_vysku();
	
	}
    public void change_to_missions_posun_vysku()
    {
        max = 1.62f - GameEngine.vyska_itemov_shopu;
        min = -8.22f;
    }
    public void change_to_bazzar_posun_vysku()
    {

        min = -6.90f;
        max = -6.90f - GameEngine.vyska_itemov_shopu + 8.50f;


    }
    
    /// <summary>
    /// Pushes y up by 1000 so LateUpdate clamps it to min. It also resyncs both pointer positions
    /// so the next drag step starts from zero.
    /// </summary>
    public void resetniPoziciuNadol()
    {
        transform.localPosition -= ALL.newVector3(0, -1000, 0);
        currpos = SystemZaznamenaniaKliknutia2.myPosition;
        oldpos = SystemZaznamenaniaKliknutia2.myPosition;
    }

    void FixedUpdate()
    {

        // Coasts until the absolute value of dobeh is at most 0.1, keeping 90% each step: for
        // example, 5 becomes 4.5 and moves 4.5/35, about 0.13 units.
        if (dobeh > 0.1f || dobeh < -0.1f)
        {
            dobeh *= 0.9f;
            transform.localPosition -= ALL.newVector3(0, dobeh, 0) / 35;

        }


    }

    void LateUpdate()
        {

            // Above min: snap back to it, light shop_zarazka_dolna for 0.4 s and kill the
            // momentum.
            if (transform.localPosition.y > min)
            {
                transform.localPosition += ALL.newVector3(0, min - transform.localPosition.y, 0);
                GameObject.Find("shop_zarazka_dolna").GetComponent<fade_in_out_by_state>().state = 1;
                Invoke("zruz_ziaru_dolnu", 0.4f);
                dobeh = 0;

            }
            if (transform.localPosition.y < max)
            {
                transform.localPosition += ALL.newVector3(0, max - transform.localPosition.y, 0);
                GameObject.Find("shop_zarazka_horna").GetComponent<fade_in_out_by_state>().state = 1;
                Invoke("zruz_ziaru_hornu", 0.4f);
                dobeh = 0;

            }

    }

    public void zruz_ziaru_dolnu()
    {
        GameObject.Find("shop_zarazka_dolna").GetComponent<fade_in_out_by_state>().state = 0;
    }
    public void zruz_ziaru_hornu()
    {
        GameObject.Find("shop_zarazka_horna").GetComponent<fade_in_out_by_state>().state = 0;
    }
    void Update()
    {

        if (Shop_HideShow.open && enabled){

            // On the first press frame it only records the position, so no jump comes from a stale
            // earlier point.
            if (SystemZaznamenaniaKliknutia2.klik_first)
            {
                currpos = SystemZaznamenaniaKliknutia2.myPosition;
                oldpos = SystemZaznamenaniaKliknutia2.myPosition;
            }
            else if (SystemZaznamenaniaKliknutia2.klik_down)
            {
                currpos = SystemZaznamenaniaKliknutia2.myPosition;

                // A zero coefficient is replaced by 1.5 so the division below is never by zero.
                // For example, a drag of 30 then gives dobeh 30/6 = 5 and an immediate move of
                // 0.2.
                if (GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT == 0)
                {
                    GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT = 1.5f;
                }
                dobeh = (currpos.y - oldpos.y) / (GameEngine.POMER_STRAN_ZARIADENI_KOEFICIENT * 4);
                transform.localPosition -= ALL.newVector3(0, dobeh, 0) / 25;

                oldpos = currpos;

            }
        }

    }
}
