/*
 * Each frame, while the resort screen sits at goTo2 state 0, turns pointer movement into a
 * horizontal drag. The first press frame stores the pointer's world x. Each held frame then moves
 * by the change since the previous frame.
 */
using UnityEngine;

// na "SR_ziara 1": swipe posuva cely resort, alebo ked je vybrany item (use_for_whole_resort = false) posuva ten item po jeho linii
public class posuv_screenov : MonoBehaviour {

    public bool use_for_whole_resort = true;
    float stara_x;
    float start_x;

    void Start()
    {
        start_x = transform.parent.position.x;
    }

    void Update()
    {
        // Falls back to dragging the whole resort once no item is selected.
        if (!use_for_whole_resort && Button.last_selected_resort_item == null)
        {
            use_for_whole_resort = true;
        }
        if (GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state != 0)
        {
            return;
        }
        float x = Camera.main.ScreenToWorldPoint(SystemZaznamenaniaKliknutia2.myPosition).x;
        if (SystemZaznamenaniaKliknutia2.klik_first)
        {
            stara_x = x;
        }
        else if (SystemZaznamenaniaKliknutia2.klik_down)
        {
            float posun = x - stara_x;
            stara_x = x;
            // rozsah -8..8 ako pri ukladani itemov v RESORT_MANAGER
            if (use_for_whole_resort)
            {
                // The bound scales with this object's world scale; for example, a lossy scale of
                // 0.5 lets the parent move 4 units either way from its start x.
                float hranica = 8 * transform.lossyScale.x;
                Vector3 p = transform.parent.position;
                p.x = Mathf.Clamp(p.x + posun, start_x - hranica, start_x + hranica);
                transform.parent.position = p;
            }
            else
            {
                // The item moves in world space but is clamped in local x.
                Transform item = Button.last_selected_resort_item.transform;
                item.position += new Vector3(posun, 0, 0);
                Vector3 lp = item.localPosition;
                lp.x = Mathf.Clamp(lp.x, -8, 8);
                item.localPosition = lp;
            }
        }
    }
}
