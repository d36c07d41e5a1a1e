/*
 * Scales its GameObject so the world-space bounds of its WORLD child's bg_1 to bg_6 renderers
 * settle near 3 units. It can also shrink the object toward zero for warp_out or attack_zoom_2, or
 * grow it stepwise for attack_zoom. FixedUpdate scales only while the static xenabled is set, and
 * that flag is shared by every instance. zoom_na_item and end_zoom store the focused slot in
 * _zoom_na_item and push a pan offset to the WORLD child's goTo2. That slot both tightens the fit
 * target and is read by WPI_MANAGER when it picks indicator states.
 */
using UnityEngine;

public class WORLD_auto_sizer : MonoBehaviour
{

	public static bool xenabled = false;
	public Vector3 default_scale;
	public Vector3 goto_scale;  

	public float oddialenie = 0;
	public static float oddialenie_mid_item_multiply = 1.0f;
	public int out_item;
	public bool warp_out = false;
	public bool solar_system = false;
	public bool attack_zoom = false;
	private bool attack_zoom_old = false;
	public bool attack_zoom_2 = false;
	public bool move_away_when_too_small = false;
	public Vector3 default_boundsize = new Vector3(3, 3, 0);
	public int _zoom_na_item = -1;
	private float _item_zoom_konstanta = 1.2f;
	private float max1 = 0;
	private float max2 = 0;
	private float max3 = 0;

	void Start () {
		// Captures the scale set in the scene as the first fit target; the fit loop then adjusts
		// goto_scale multiplicatively from here.
		default_scale = this.transform.localScale;
		goto_scale = default_scale;		
	}

	public void set_shields_automaticaly()
	{
		oddialenie = 0;
		// Later checks overwrite earlier ones, so the highest threshold reached wins: a stored 2
		// gives 0.6, 3 or more gives 0.7, and a negative value leaves 0. PlayerPrefs.GetInt
		// returns 0 for a missing key, which gives 0.4. Worldpart 12 overrides all of these with
		// 1.65.
		if (PlayerPrefs.GetInt("Faza hry") >= 0) oddialenie = 0.4f;
		if (PlayerPrefs.GetInt("Faza hry") >= 1) oddialenie = 0.5f;
		if (PlayerPrefs.GetInt("Faza hry") >= 2) oddialenie = 0.6f;
		if (PlayerPrefs.GetInt("Faza hry") >= 3) oddialenie = 0.7f;
		if (Button.index_of_last_clicked_worldpart == 12) oddialenie = 1.65f;
	}

    void FixedUpdate()
    {
		if (xenabled)
        {
            if (warp_out || attack_zoom_2)
            {
                // Keeps 17/18 of the scale each fixed step, so it decays toward zero without
                // reaching it; the move_away_when_too_small check below waits for x to drop under
                // 0.001.
                this.transform.localScale = (this.transform.localScale * 17.0f + Vector3.zero) / 18.0f;
            }
            else
            {
                if (attack_zoom && this.transform.localScale.x < 3.0f)
                {
                    // Adds 10/250 = 0.04 to each axis per step until x reaches 3, after which the
                    // normal fit branch takes over.
                    this.transform.localScale = (this.transform.localScale * 250.0f + Vector3.one * 10.0f) / 250.0f;
                }
                else
                {
                    if (solar_system)
                    {
                        oddialenie = 1.75f;
                    }

                    max1 = 0;
                    max2 = 0;
                    max3 = 0;
                    for (int i = 1; i < 7; i++)
                    {
                        // Renderer.bounds is in world space, so these sizes grow and shrink with
                        // this object's scale; that feedback is what lets the goto_scale steps
                        // below settle.
                        max1 = Mathf.Max(max1, this.transform.Find("WORLD").transform.Find("bg_" + i).GetComponent<Renderer>().bounds.size.x);
                        max2 = Mathf.Max(max2, this.transform.Find("WORLD").transform.Find("bg_" + i).GetComponent<Renderer>().bounds.size.y);
                    }
                    // Example: largest extent 2.6, oddialenie 0.4 and multiplier 1 give 3.0,
                    // inside the 2.85 to 3.15 band, so goto_scale stays put. Visible shields make
                    // it 3.75, and the target then shrinks 1.5% per step until the measured bounds
                    // fall back into the band.
                    max3 = Mathf.Max(max1, max2) + oddialenie * oddialenie_mid_item_multiply;
                    if (ShieldManager.shields_are_visible) max3 *= 1.25f;
                    if (this._zoom_na_item != -1 && this._zoom_na_item != 12)
                    {
                        max3 *= 0.825f; //kompenzacia pre this.transform.localScale = (this.transform.localScale * 10.0f + goto_scale) / 11.0f;
                    }
                    if (max3 > 3.15f) goto_scale *= 0.985f;
                    if (max3 < 2.85f) goto_scale *= 1.015f;
                    if (Vector3.Distance(this.transform.localScale, goto_scale) > 0.01f)
                    {
                        // Moves 1/11 of the remaining gap per step and stops once within 0.01 of
                        // the target.
                        this.transform.localScale = (this.transform.localScale * 10.0f + goto_scale) / 11.0f;
                    }
                }
            }

            if (move_away_when_too_small)
            {
                // Parks the object far to the left once it has all but vanished, and returns it to
                // (0, 0.5, 0) on the first step its scale is back at or above 0.001.
                if (this.transform.localScale.x < 0.001f)
                {
                    this.transform.position = ALL.newVector3(-11000.0f, 0.0f, 0.0f);
                }
                else
                {
                    if (Mathf.Abs(this.transform.position.x) > 10000.0f)
                    {
                        this.transform.position = ALL.newVector3(0.0f, 0.5f, 0.0f);
                    }
                }
            }
        }
    }

    //priblizenie kamery s dany item
    public void zoom_na_item(int index)
    {
        this._zoom_na_item = index;
        Vector3 POS1_local = GameObject.Find("WORLD").transform.localPosition;
        // index % 6 + 1 maps slots onto the six bg_ objects, so index 7 uses bg_2, while the
        // placement is looked up as bg_(index+1)_placement, e.g. bg_8_placement.
        Vector3 POS2_coresponding_with_atmosfera_local = GameObject.Find("bg_" + (index % 6 + 1)).transform.localPosition; //plus 1 bo index od 0 * 6
        Vector3 POS3_aten1_item_pozicia_local = GameObject.Find("bg_" + (index + 1) + "_placement").transform.localPosition;
        Vector3 POS4_scale1 = GameObject.Find("WORLD").transform.localScale;
        Vector3 POS5_scale2 = GameObject.Find("bg_" + (index % 6 + 1)).transform.localScale;
        Vector3 POS6_scale3 = GameObject.Find("bg_" + (index + 1) + "_placement").transform.localScale;
        Vector3 POS7_pos1 = GameObject.Find("WORLD").transform.position;
        Vector3 POS8_pos2 = GameObject.Find("bg_" + (index % 6 + 1)).transform.position;
        Vector3 POS9_pos3 = GameObject.Find("bg_" + (index + 1) + "_placement").transform.position; //iteam.transform : celkovy item, glow, atmosfer, etc.
        Vector3 POS10_supaMAINscale = GameObject.Find("WORLD_MAIN").transform.localScale;

        // The offset is twice the x/y difference between the world positions of WORLD and the
        // placement, with z zeroed.
        this.transform.Find("WORLD").GetComponent<goTo2>().nastav_extra_posun(ALL.newVector3(POS7_pos1.x - POS9_pos3.x, POS7_pos1.y - POS9_pos3.y, 0.0f) * 2.0f);
    }

    public void end_zoom()
    {
        // -1 is the no-focus value that FixedUpdate and WPI_MANAGER test for.
        this._zoom_na_item = -1;
        this.transform.Find("WORLD").GetComponent<goTo2>().nastav_extra_posun(new Vector3(0, 0, 0));
    }

}
