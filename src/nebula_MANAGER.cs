/*
 * Handles pointer input on the nebula map and moves this object's goTo2 target. A press on
 * NEBULA_BG hides the info panels and starts a drag, and each pointer move while held pans through
 * click_at3. A quick tap on NEBULA_BG centres on that point through click_at. Given a transform,
 * click_at keeps re-centring on it through scheduled click_at2 calls for 1.5 s. Static fields
 * carry drag state between frames and across instances, and raycast results pass through the
 * shared ALL.pom_hit. The last two methods set how each way sprite under NEBULA_MAP is shown,
 * based on PlayerPrefs.
 */
using UnityEngine;

public class Nebula_MANAGER : MonoBehaviour {

    /// <summary>
    /// Last pointer position seen while dragging; a move is handled only when the pointer differs
    /// from it.
    /// </summary>
    public static Vector2 pos_old;
    /// <summary>
    /// Transform tracked by the click_at2 calls that click_at schedules.
    /// </summary>
    public static Transform _t;
    /// <summary>
    /// True from a press on NEBULA_BG until release; only then do drags pan.
    /// </summary>
    public static bool out_clicked = false;
    /// <summary>
    /// World-space drag anchor; Vector2.zero means no anchor and makes click_at3 do nothing.
    /// </summary>
    public static Vector2 referencny_bod = Vector2.zero;
	void Update ()
	{

        // Starting a drag needs the press frame, the nebula warp and warp state 0; the later
        // branches don't check these.
        if (SystemZaznamenaniaKliknutia2.klik_first&& ALL.WARP_MANAGER_LINK.current_warp == "nebula" && ALL.WARP_MANAGER_LINK.state==0)
        {

            ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // A miss leaves no collider, which the next check treats as not being on the
            // background.
            Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
            if (ALL.pom_hit.collider != null && ALL.pom_hit.collider.gameObject == GameObject.Find("NEBULA_BG").gameObject)
            {

                // Moving to (1000,1000,1000) puts the panels out of view.
                GameObject.Find("nebula_info").transform.position = Vector3.one * 1000;
                  GameObject.Find("nebula_info_clear_way").transform.position = Vector3.one * 1000;
                  GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
                 out_clicked = true;
                 referencny_bod = ALL.pom_hit.point;

            }
        }
        // A zero pointer position is treated as no position and skipped.
        if (out_clicked && SystemZaznamenaniaKliknutia2.klik_down && SystemZaznamenaniaKliknutia2.myPosition != Vector2.zero)
        {
            if (SystemZaznamenaniaKliknutia2.myPosition != pos_old)
            {
               GameObject.Find("nebula_info").transform.position = Vector3.one * 1000;
               GameObject.Find("nebula_info_clear_way").transform.position = Vector3.one * 1000;
               
                ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
                // The hit point is used without checking which collider was hit.
                click_at3(ALL.pom_hit.point.x, ALL.pom_hit.point.y);

            }
            pos_old = SystemZaznamenaniaKliknutia2.myPosition;
        }

        // A fast press-and-release centres on the tapped point, but only when the ray hits
        // NEBULA_BG.
        if (SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero)
        {
           
                ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
            
            
            if (ALL.pom_hit.collider != null && ALL.pom_hit.collider.gameObject == GameObject.Find("NEBULA_BG").gameObject)
            {

            click_at(ALL.pom_hit.point.x * 1.0f, ALL.pom_hit.point.y * 1.0f);
            }
        }
        // Release ends the drag; referencny_bod is kept until the next press or click_at resets
        // it.
        if (SystemZaznamenaniaKliknutia2.klik_up)
        {
            out_clicked = false;
        }

	}

    /// <summary>
    /// Centres on a point, or, when t is given, keeps following t for a while; it does nothing
    /// while options are open.
    /// </summary>
    public void click_at(float x, float y, Transform t=null)
    {

        if (GameEngine.OPTIONS_OPENED)
        {

            return;
        }

        // Cancels follow-ups from an earlier call so they don't keep overriding the new target.
        CancelInvoke("click_at2");
        // Unless the background is already at scale state 2, the nebula particle systems are
        // cleared and their emission turned on.
        if (GameObject.Find("NEBULA_BG").GetComponent<scale_by_state>().state != 2)
        {
            foreach (GameObject item2 in GameObject.FindGameObjectsWithTag("nebula_ps"))
            {
                item2.GetComponent<ParticleSystem>().enableEmission = true;
                item2.GetComponent<ParticleSystem>().Clear();
            }
        }
        // Schedules 34 calls from 0.01 s to 1.5 s, dense early on. Each call recomputes the target
        // from _t, so a moving t is tracked.
        if (t != null)
        {
            _t = t;
            Invoke("click_at2", 0.01f);
            Invoke("click_at2", 0.02f);
            Invoke("click_at2", 0.03f);
            Invoke("click_at2", 0.04f);
            Invoke("click_at2", 0.05f);
            Invoke("click_at2", 0.06f);
            Invoke("click_at2", 0.07f);
            Invoke("click_at2", 0.08f);
            Invoke("click_at2", 0.09f);
            Invoke("click_at2", 0.1f);
            Invoke("click_at2", 0.11f);
            Invoke("click_at2", 0.12f);
            Invoke("click_at2", 0.13f);
            Invoke("click_at2", 0.14f);
            Invoke("click_at2", 0.15f);
            Invoke("click_at2", 0.16f);
            Invoke("click_at2", 0.17f);
            Invoke("click_at2", 0.18f);
            Invoke("click_at2", 0.19f);
            Invoke("click_at2", 0.2f);
            Invoke("click_at2", 0.25f);
            Invoke("click_at2", 0.33f);
            Invoke("click_at2", 0.4f);
            Invoke("click_at2", 0.5f);
            Invoke("click_at2", 0.6f);
            Invoke("click_at2", 0.7f);
            Invoke("click_at2", 0.8f);
            Invoke("click_at2", 0.9f);
            Invoke("click_at2", 1f);
            Invoke("click_at2", 1.1f);
            Invoke("click_at2", 1.2f);
            Invoke("click_at2", 1.3f);
            Invoke("click_at2", 1.4f);
            Invoke("click_at2", 1.5f);
        }
        else
        {
            // Clearing the anchor stops click_at3 from panning until the next press on the
            // background.
            referencny_bod = Vector2.zero;
            GameObject.Find("SELECTED_circle").transform.position = Vector3.one * 1000;
            // The target maps the point inverted and scaled, offset by MAP_NEBULA_MAIN: x 3 and y
            // 5 with the map at the origin give (-4, -2, -117).
            GetComponent<goTo2>().list_of_pos[0] = ALL.newVector3(-x / 0.75f, -y / 2.5f, -117) + ALL.newVector3(GameObject.Find("MAP_NEBULA_MAIN").transform.position.x, GameObject.Find("MAP_NEBULA_MAIN").transform.position.y, 0);
            GameObject.Find("NEBULA_BG").GetComponent<scale_by_state>().state = 2;
        }
    }

    /// <summary>
    /// Re-applies click_at's mapping to _t's current position; _t must be set first, as click_at
    /// does.
    /// </summary>
    public void click_at2()
    {

        if (GameEngine.OPTIONS_OPENED)
        {

            return;
        }

        GetComponent<goTo2>().list_of_pos[0] = ALL.newVector3(-_t.position.x / 0.75f, -_t.position.y / 2.5f, -117) + ALL.newVector3(GameObject.Find("MAP_NEBULA_MAIN").transform.position.x, GameObject.Find("MAP_NEBULA_MAIN").transform.position.y, 0);
        GameObject.Find("NEBULA_BG").GetComponent<scale_by_state>().state = 2;

    }

    public void click_at3(float x, float y)
    {
        // Cancelling before the options check means a drag always stops any following, even with
        // options open.
        CancelInvoke("click_at2");

        if (GameEngine.OPTIONS_OPENED)
        {

            return;
        }
        GameObject.Find("SELECTED_circle").transform.position = Vector3.one * 1000;
        
        if (referencny_bod != Vector2.zero){
           // Each call moves the anchor a tenth of the way to the pointer and shifts the target by
           // half the remaining gap. For example, anchor (2,0) and point (3,0) give anchor (2.1,0)
           // and a shift of -0.45 in x.
           referencny_bod = (referencny_bod * 9 + ALL.newVector2(x, y)) / 10F;
            GetComponent<goTo2>().list_of_pos[0] += (ALL.newVector3(referencny_bod.x, referencny_bod.y, 0) - ALL.newVector3(x, y, 0))* 0.5F;
            GameObject.Find("NEBULA_BG").GetComponent<scale_by_state>().state = 2;

        }
    }




    /// <summary>
    /// Fades every sprite under NEBULA_MAP whose name contains "way", plus its path and sipka
    /// children, to state 0 at speed 5, and turns off its collider. Each such sprite must carry
    /// color_by_state and SphereCollider.
    /// </summary>
    public void vypni_vsetky_cesty()
    {
        foreach (var item in GameObject.Find("NEBULA_MAP").GetComponentsInChildren<SpriteRenderer>())
        {
            if (item.name.Contains("way"))
            {
                item.GetComponent<color_by_state>().state = 0;
                item.GetComponent<color_by_state>().speed = 5;
                item.GetComponent<SphereCollider>().enabled = false;
                if (item.transform.Find("path") != null)
                {
                    item.transform.Find("path").GetComponent<color_by_state>().state = 0;
                    item.transform.Find("path").GetComponent<color_by_state>().speed = 5;
                }
                if (item.transform.Find("sipka") != null)
                {
                    item.transform.Find("sipka").GetComponent<color_by_state>().state = 0;
                    item.transform.Find("sipka").GetComponent<color_by_state>().speed = 5;
                }


            }
        }
        GameObject.Find("home_flare_bg").GetComponent<color_by_state>().state = 0;
    }


    /// <summary>
    /// Starts with all ways off, then shows ways according to PlayerPrefs. A way's name is split on
    /// '_' and needs at least three parts: in "way_A_B", part A picks its own key and part B picks
    /// the key checked for the sipka child.
    /// </summary>
    public void zapni_odhalene_cesty()
    {
        // Resetting first means ways skipped below stay faded out.
        vypni_vsetky_cesty();
        GameObject.Find("home_flare_bg").GetComponent<color_by_state>().state = 1;

        foreach (var item in GameObject.Find("NEBULA_MAP").GetComponentsInChildren<SpriteRenderer>())
        {
            if (item.name.Contains("way"))
            {

                item.GetComponent<SphereCollider>().enabled = false;

                ALL.pom_string = item.name.Split('_')[1];
                ALL.pom_string2 = item.name.Split('_')[2];

                // GetString returns an empty string for a missing key, so a way is shown when its
                // key is unset or empty; ways with a stored value stay off.
                if (PlayerPrefs.GetString("nebula_way_unlocked_" + ALL.pom_string) == string.Empty)
                {


                    item.GetComponent<SphereCollider>().enabled = true;

                    item.GetComponent<color_by_state>().state = 1;
                    item.GetComponent<color_by_state>().speed = 25;

                    // The target colour is one part white to five parts ALL.COLOR_WHITE_EMPTY.
                    item.GetComponent<color_by_state>().color_to_go[1] = (Color.white + ALL.COLOR_WHITE_EMPTY * 5) / 6;
                    item.GetComponent<color_by_state>().color_change_pending = true;


                    if (item.transform.Find("path") != null)
                    {
                        item.transform.Find("path").GetComponent<color_by_state>().color_to_go[1] = (Color.white + ALL.COLOR_WHITE_EMPTY * 5) / 6;
                        item.transform.Find("path").GetComponent<color_by_state>().state = 1;
                        item.transform.Find("path").GetComponent<color_by_state>().speed = 25;
                    }
                    // The arrow shows only if the second part's key holds a value. Otherwise,
                    // including when there is no sipka child, the way and its path take the
                    // brighter mix of three parts white to one part COLOR_WHITE_EMPTY.
                    if (item.transform.Find("sipka") != null && PlayerPrefs.GetString("nebula_way_unlocked_" + ALL.pom_string2) != string.Empty)
                    {
                        item.transform.Find("sipka").GetComponent<color_by_state>().state = 1;
                        item.transform.Find("sipka").GetComponent<color_by_state>().speed = 25;
                    }else
                    {
                        if (item.transform.Find("path") != null)
                        {
                            item.transform.Find("path").GetComponent<color_by_state>().color_to_go[1] = (Color.white*3 + ALL.COLOR_WHITE_EMPTY) / 4;
                            item.transform.Find("path").GetComponent<color_by_state>().color_change_pending = true;
                            item.transform.Find("path").GetComponent<color_by_state>().speed = 25;
                        }
                        item.GetComponent<color_by_state>().color_to_go[1] = (Color.white * 3 + ALL.COLOR_WHITE_EMPTY) / 4;
                        item.GetComponent<color_by_state>().color_change_pending = true;
                    }
                }

            }
        }

    }

}
