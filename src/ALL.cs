/*
 * Keeps game-wide static state and helpers for the scene. Awake caches manager components found in
 * the scene, fixes a 60 fps target and builds the game clock DATETIME_NOW as real time plus a
 * seconds offset saved in PlayerPrefs. The static links are filled in there, so other code reads
 * them after this Awake. FixedUpdate refreshes that clock on every fourth step, and Update
 * averages measured frame rates over 60 and 600 frames, possibly switching the blur component to
 * black. The static helpers save dates as six PlayerPrefs integers, price speed-ups in diamonds,
 * format durations and spawn collectible effect objects from GameEngine prefabs.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ALL : MonoBehaviour {

    /// <summary>
    /// Frame-rate target, copied from Application.targetFrameRate in Awake; FixedUpdate and
    /// AdventureItemScript count fixed steps in multiples of it.
    /// </summary>
    public static int fps = 60;
    /// <summary>
    /// Rate of the last frame as (int)(1 / Time.deltaTime); the next two fields are its averages
    /// over 60-frame and 600-frame windows, and all three start at 60 so they hold a value before
    /// the first window closes.
    /// </summary>
    public static int fps_current = 60;
    public static int fps_current_1sec = 60;
    public static int fps_current_10sec = 60;
    /// <summary>
    /// Frame counter and running sum for the 60-frame window (fps_cnt, fps_cnt2), then the same
    /// pair for the 600-frame window (fps_cnt_X, fps_cnt_X_2).
    /// </summary>
    int fps_cnt;
    int fps_cnt2;
    int fps_cnt_X;
    int fps_cnt_X_2;

    /// <summary>
    /// Base for vypocitaj_dia_pocet_k_zaplateniu_ceny, which divides by this value plus one.
    /// </summary>
    public static int dia_to_gold_conversion = 250;

    public static float cas1,cas2;
    /// <summary>
    /// Counts FixedUpdate calls in whole steps; the % tests in FixedUpdate use it to run work only
    /// on every 4th and every fps-th step.
    /// </summary>
    public static float timer = 0;

    /// <summary>
    /// Transparent white and black (alpha 0), set in Awake; before that they hold default(Color).
    /// </summary>
    public static Color COLOR_WHITE_EMPTY;
    public static Color COLOR_BLACK_EMPTY;
    /// <summary>
    /// zbytocne pomocne premenne pre funkcie
    /// </summary>
    public static DateTime pom_date;
        /// <summary>
        /// Shared static scratch values. Because they are static, a helper that writes one
        /// overwrites whatever another caller left there: swap_two_dates writes pom_date and the
        /// spawn methods write pom_obj. Read a value before calling anything that writes the same
        /// field.
        /// </summary>
        public static int pom_int,pom_int2, pom_int3,pom_int4,pom_int5,pom_int6,pom_int7,pom_int8,pom_int9,pom_int10,pom_int11,pom_int12,pom_int13,pom_int14,pom_int15,pom_int16,pom_int17,pom_int18,pom_int19,pom_int20,
                    pom_int21, pom_int22, pom_int23, pom_int24, pom_int25, pom_int26, pom_int27, pom_int28, pom_int29, pom_int30;
        public static float pom_float, pom_float2, pom_float3, pom_float4;
        public static string pom_string, pom_string2, pom_string3, pom_string4, pom_string5, pom_string6;
        public static GameObject pom_obj, pom_obj2;
        public static Color   pom_color;
        public static Ray pom_ray;
        public static RaycastHit pom_hit;
        public static bool pom_bool;
        public static Transform pom_transform;
    /// <summary>
    /// Single backing struct for newVector3. Vector3 is a value type, so each return hands the
    /// caller its own copy, and later calls do not change earlier results.
    /// </summary>
    private static Vector3 newVector3_pom = Vector3.zero;
        public static Vector3 pom_vector3;
    private static Vector2 newVector2_pom = Vector2.zero;
    
    /// <summary>
    /// Game clock: DateTime.Now shifted by DATETIME_PLUS seconds and refreshed on every 4th fixed
    /// step, so it can trail real time by up to three steps.
    /// </summary>
    public static DateTime DATETIME_NOW;
    /// <summary>
    /// Clock offset in seconds, persisted under the PlayerPrefs key "DATETIME_PLUS"; besides the
    /// load in Awake, only DATETIME_PLUS_ADD_SECS changes it.
    /// </summary>
    static int DATETIME_PLUS;

    /// <summary>
    /// Scene-wide component links assigned in Awake by FindObjectOfType, which returns null when no
    /// active object of that type exists, so a missing manager leaves its link null.
    /// BM_MANAGER_LINK, WORLD_LINK, WARP_MANAGER_LINK, NEBULA_MANAGER_LINK,
    /// SPACESHIP_BUILD_MANAGER_LINK and TUTORIAL_MANAGER_LINK are not assigned in Awake.
    /// </summary>
    public static WORLD_MANAGER     WORLD_MANAGER_LINK;
    public static BM_MANAGER        BM_MANAGER_LINK ;
    public static GameEngine        GAMEENGINE_LINK ;
    public static Transform        WORLD_LINK;
    public static QUESTS_MANAGER    QUESTS_MANAGER_LINK ;
    public static RESORT_MANAGER    RESORT_MANAGER_LINK;
    public static posuv_screenov    POSUV_SCREENOV_LINK;
    public static WPI_MANAGER       WPI_MANAGER_LINK;
    public static WARP_MANAGER      WARP_MANAGER_LINK ;
    public static Nebula_MANAGER    NEBULA_MANAGER_LINK;
    public static SPACESHIP_BUILD_MANAGER       SPACESHIP_BUILD_MANAGER_LINK;
    public static TUTORIAL_MANAGER  TUTORIAL_MANAGER_LINK;
    public static WORLD_auto_sizer WORLD_auto_sizer_LINK ;
    public static zapni_vypni_blur ZAPNI_VYPNI_BLUR_LINK;
    public static FAKE_LOADING_MANAGER FAKE_LOADING_MANAGER_LINK;
    public static Button  BUTTON_LINK;
    public static SLOTS SLOTS_LINK;
    public static SLOT_WORLDS_MANAGER SLOT_WORLDS_MANAGER_LINK;
    public static FX_MANAGER FX_MANAGER_LINK;
    public static SOUND_MANAGER SOUND_MANAGER_LINK;
    public static Soundtrack SOUNDTRACK_LINK;

    /// <summary>
    /// Parallel six-entry tables indexed by element; for example, index 2 has a build cost of 100
    /// and a time cost of 300.
    /// </summary>
    public static int[] element_build_cost = new int[]  {50,50,100,100,150,200};
    public static int[] element_time_cost = new int[]  {120,180,300, 600, 1200, 1800};
    /// <summary>
    /// Six text colours matching the element tables. The mixes divide all four channels, and alpha
    /// is 1 in both inputs, so (Color.green + Color.black*2)/3 gives (0, 0.33, 0, 1): a darker
    /// green that stays opaque.
    /// </summary>
    public static Color[] element_text_colors = new Color[] {((Color.green + Color.black*2)/3),
                                                                ((Color.red + Color.black)/2),
                                                                ((Color.blue + Color.black)/2),
                                                                Color.white,
                                                                ((Color.blue + Color.black)/2),
                                                                Color.white            };
    /// <summary>
    /// Black and white at 80% opacity.
    /// </summary>
    public static Color BLACK_ALPHA_ALMOST = new Color(0,0,0, 0.8f),   WHITE_ALPHA_ALMOST = new Color(1,1,1, 0.8f);
    /// <summary>
    /// While HACK_SPEEDUP_TIME is true, FixedUpdate pushes the clock offset forward.
    /// </summary>
    public static bool HACK_SOURCES = false, HACK_SPEEDUP_TIME = false;

	/// <summary>
	/// Unity runs Awake before any Start of the objects loaded with the scene, so the links,
	/// colours and clock are ready when those Start methods run.
	/// </summary>
	void Awake () {
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Button.ENABLE_ALL_BUTTONS = true;
        BUTTON_LINK = FindObjectOfType<Button>();
        SOUND_MANAGER_LINK = FindObjectOfType<SOUND_MANAGER> ();
        SOUNDTRACK_LINK = FindObjectOfType<Soundtrack>();
        FX_MANAGER_LINK = FindObjectOfType<FX_MANAGER>();
        SLOTS_LINK = FindObjectOfType<SLOTS>();
        SLOT_WORLDS_MANAGER_LINK = FindObjectOfType<SLOT_WORLDS_MANAGER>();
        // GameEngine is taken from the main camera rather than searched for, so it must sit on the
        // camera tagged MainCamera.
        GAMEENGINE_LINK = Camera.main.GetComponent<GameEngine>();
        ZAPNI_VYPNI_BLUR_LINK = FindObjectOfType<zapni_vypni_blur>();
        QUESTS_MANAGER_LINK = FindObjectOfType<QUESTS_MANAGER>();
        RESORT_MANAGER_LINK = FindObjectOfType<RESORT_MANAGER>();
        POSUV_SCREENOV_LINK = FindObjectOfType<posuv_screenov>();
        FAKE_LOADING_MANAGER_LINK = FindObjectOfType<FAKE_LOADING_MANAGER>();
        WORLD_MANAGER_LINK = FindObjectOfType<WORLD_MANAGER>();
        WPI_MANAGER_LINK = FindObjectOfType<WPI_MANAGER>();
        WORLD_auto_sizer_LINK = FindObjectOfType<WORLD_auto_sizer>();
        pom_color = Color.white;
        // Color is a struct, so setting .a changes only this static field, leaving it at (1, 1, 1,
        // 0).
        ALL.COLOR_WHITE_EMPTY = Color.white;
        ALL.COLOR_WHITE_EMPTY.a = 0;
        pom_color = Color.black;
        ALL.COLOR_BLACK_EMPTY = Color.black;
        ALL.COLOR_BLACK_EMPTY.a = 0;
        // Sets the target, then seeds all three averages from it so they read 60 until measured
        // values replace them.
        Application.targetFrameRate = 60;
        fps = Application.targetFrameRate;
        fps_current = fps;
        fps_current_1sec = fps;
        fps_current_10sec = fps;

        DATETIME_NOW = DateTime.Now;
        DATETIME_PLUS = PlayerPrefs.GetInt("DATETIME_PLUS");
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the game clock equals
        // real time.
        DATETIME_NOW = DateTime.Now.AddSeconds(DATETIME_PLUS);
        Button.ENABLE_ALL_BUTTONS = true;
        // Clears TUTORIAL_MANAGER.name_last_used at scene start.
        TUTORIAL_MANAGER.name_last_used = string.Empty;
    }

   /// <summary>
   /// Resolves the object by name with GameObject.Find, which only sees active objects and returns
   /// null when none match; the overload below then throws on the null.
   /// </summary>
   static public void set_all_contained_sprite_FX(string tobj,  bool value)
    {
        set_all_contained_sprite_FX(GameObject.Find(tobj),  value);
    }
    /// <summary>
    /// Switches the four 2dxFX effect types and particle emission on obj and its descendants.
    /// GetComponentsInChildren without includeInactive skips inactive children, so their effects
    /// keep their current state.
    /// </summary>
    static public void set_all_contained_sprite_FX(GameObject obj, bool value)
    {
        foreach (var item in obj.GetComponentsInChildren<_2dxFX_Shiny_Reflect>())
        {
            item.enabled = value;
        }
        foreach (var item in obj.GetComponentsInChildren<_2dxFX_ColorChange>())
        {
            item.enabled = value;
        }
        foreach (var item in obj.GetComponentsInChildren<_2dxFX_HSV>())
        {
            item.enabled = value;
        }
        foreach (var item in obj.GetComponentsInChildren<_2dxFX_AL_HSV>())
        {
            item.enabled = value;
        }
        foreach (var item in obj.GetComponentsInChildren<ParticleSystem>())
        {
            item.enableEmission = value;
        }
    }


    /// <summary>
    /// Shifts the clock offset and saves it at once, but DATETIME_NOW only reflects the change at
    /// its next 4th-step refresh in FixedUpdate. For example, 3600 moves the game clock an hour
    /// ahead, and a negative value moves it back.
    /// </summary>
    static public void DATETIME_PLUS_ADD_SECS(int secs)
    {
        DATETIME_PLUS += secs;
        PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
    }

	void FixedUpdate () {
        timer++;
        if (timer % 4 == 0)
        {
            DATETIME_NOW = DateTime.Now.AddSeconds(DATETIME_PLUS);
        }
        // With ALL.fps at 60, steps 60, 120, 180 and so on each add 3600 seconds to the offset
        // while HACK_SPEEDUP_TIME is true.
        if (timer % ALL.fps == 0 && HACK_SPEEDUP_TIME)
        {
            DATETIME_PLUS_ADD_SECS(3600);
        }
    }
     
     void Start () {
        }

    void Update()
    {
        fps_current = (int)(1f / Time.deltaTime);
        fps_cnt++;
        // Every 60th frame publishes the window sum divided by 60 and restarts the sum, while the
        // frames in between add their readings; a sum of 3540 gives 59.
        if (fps_cnt%60==0)
        {
            fps_current_1sec = fps_cnt2 / 60;
            fps_cnt2 = 0;
        } else
        {
            fps_cnt2 += fps_current;
        }
        fps_cnt_X++;
        if (fps_cnt_X % 600 == 0)
        {
            fps_current_10sec = fps_cnt_X_2 / 600;
            fps_cnt_X_2 = 0;
            // The 600-frame average can turn on use_black_instead_of_blur, but only while both
            // zapni_vypni_blur timers are 0 and the average is under 45. Nothing in this class
            // turns it back off.
            if ( zapni_vypni_blur.zapni_blur_timer == 0 && zapni_vypni_blur.vypni_blur_timer == 0 && fps_current_10sec < 45)
            {
                ZAPNI_VYPNI_BLUR_LINK.use_black_instead_of_blur = true;
            }
        }
        else
        {
            fps_cnt_X_2 += fps_current;
        }
    }

    #region load / save
    /// <summary>
    /// ulozi date do pamate
    /// </summary>
    public static void save_date(string kluc, DateTime dt) {
        // Stores the year, month, day, hour, minute and second under kluc plus the suffixes _y,
        // _M, _d, _h, _m and _s. Milliseconds and DateTimeKind are not stored, so a round trip
        // through load_date truncates to whole seconds.
        PlayerPrefs.SetInt(kluc + "_y", dt.Year);
        PlayerPrefs.SetInt(kluc + "_M", dt.Month);
        PlayerPrefs.SetInt(kluc + "_d", dt.Day);
        PlayerPrefs.SetInt(kluc + "_h", dt.Hour);
        PlayerPrefs.SetInt(kluc + "_m", dt.Minute);
        PlayerPrefs.SetInt(kluc + "_s", dt.Second);
    }
    /// <summary>
    /// Funguje ako load
    /// </summary>
    public static DateTime load_date(string kluc) {
        // Rebuilds the date from the six keys. A key that was never saved, or was cleared by
        // vymaz_date_save, has year 0, which the DateTime constructor rejects with
        // ArgumentOutOfRangeException, so check je_load_date_nastaveny first.
        return new DateTime(PlayerPrefs.GetInt(kluc + "_y"), PlayerPrefs.GetInt(kluc + "_M"), PlayerPrefs.GetInt(kluc + "_d"), PlayerPrefs.GetInt(kluc + "_h"), PlayerPrefs.GetInt(kluc + "_m"), PlayerPrefs.GetInt(kluc + "_s"));
    }

    /// <summary>
    /// Exchanges the dates stored under two keys. If both are unset, nothing changes. If one is
    /// unset, the other's date is moved into it and the source is cleared. If both are set, they
    /// are swapped through pom_date. For example, an unset key1 and a set key2 end with key1
    /// holding that date and key2 unset.
    /// </summary>
    public static void swap_two_dates(string key1, string key2) {
        if (je_load_date_nenastaveny(key1) && je_load_date_nenastaveny(key2))
        {
            // ani jeden nieje nastaveny
        } else { 
        if (je_load_date_nenastaveny(key1))
        {
            ALL.save_date(key1, ALL.load_date(key2));
            vymaz_date_save(key2);
        } else
        if (je_load_date_nenastaveny(key2))
        {
            ALL.save_date(key2, ALL.load_date(key1));
            vymaz_date_save(key1);
        }
        else
        {
            pom_date = ALL.load_date(key1);
            ALL.save_date(key1, ALL.load_date(key2));
            ALL.save_date(key2, pom_date);
            }
        }
    }
    /// <summary>
    /// vrati true ak je key zlý
    /// </summary>
    public static bool je_load_date_nenastaveny(string kluc) {
        // vymaz_date_save also writes 0 to this key, so a cleared date counts as unset.
        if (PlayerPrefs.GetInt(kluc + "_y") == 0) // beriem iba y, lebo ak year je 0 no znamena, že nikdy nebol set
            return true; else
            return false;
    }
    /// <summary>
    /// Negation of je_load_date_nenastaveny.
    /// </summary>
    public static bool je_load_date_nastaveny(string kluc) {
        if (PlayerPrefs.GetInt(kluc + "_y") != 0) // beriem iba y, lebo ak year je 0 no znamena, že nikdy nebol set
            return true;
        else
            return false;
    }
    /// <summary>
    /// Only the year key is zeroed; the other five keys keep their old values, but the checks above
    /// read only the year.
    /// </summary>
    public static void vymaz_date_save(string kluc) {
        PlayerPrefs.SetInt(kluc + "_y", 0);
    }
    /// <summary>
    /// polarita zavisi na datetime1 -  datetime2 , uvidí do minulosti!
    /// </summary>
    public static double compare_dates_and_get_seconds(DateTime date1, string date2) {
        // For example, a stored 10:00:00 and a date1 of 10:00:30 give 30. This throws like
        // load_date when the key is unset.
        return (date1 - load_date(date2)).TotalSeconds;
    }
    /// <summary>
    /// The same difference in fractional minutes: 90 seconds give 1.5.
    /// </summary>
    public static double compare_dates_and_get_minutes(DateTime date1, string date2) {
		return (date1 - load_date(date2)).TotalMinutes;
	}
    #endregion
    #region CUSTOM_METHODS
    /// <summary>
	/// vrati vector3 (x,y,z)
	/// </summary>
	public static Vector3 newVector3(float x, float y, float z)  {
		newVector3_pom.x = x; newVector3_pom.y = y; newVector3_pom.z = z;
		return newVector3_pom;
	}
	/// <summary>
	/// vrati vector2 (x,y)
	/// </summary>
	public static Vector2 newVector2(float x, float y)  {
		newVector2_pom.x = x; newVector2_pom.y = y;
		return newVector2_pom;
    }

    public static int vypocitaj_dia_cenu_za_urychlenie_craftenia_elementu(int sec_cas)
    {
        // One diamond plus one per full minute, capped at 10: 150 s costs 1 + 2 = 3, and anything
        // from 540 s up costs 10.
        return 1 + Mathf.Min(9, sec_cas / 60);
    }
    public static int vypocitaj_dia_cenu_za_urychlenie_missie(int sekund)
    {
        // 1 plus the seconds divided by 3601 and truncated: 3600 s costs 1, 3601 s costs 2 and
        // 7202 s costs 3.
        return  1 + (int)(sekund / (60 * 60 + 1));
    }
    public static int vypocitaj_dia_pocet_k_zaplateniu_ceny(int cena)
    {
        // 1 plus cena divided by 251 (dia_to_gold_conversion + 1) and truncated: 250 costs 1, 251
        // costs 2 and 502 costs 3.
        return 1 + (cena / (ALL.dia_to_gold_conversion + 1));
    }
    
    /// <summary>
    /// Shows txt on notification_player_enter only while its goTo2.state is 0; a message arriving
    /// in any other state is dropped, not queued. When it does show, it sets state 1 and starts
    /// goTo2_return_timer with odpocet 230. GameObject.Find returns null when that object is
    /// inactive or absent, and the call then throws.
    /// </summary>
    public static void notification_TEXT(string txt)
    {
        if (GameObject.Find("notification_player_enter").GetComponent<goTo2>().state == 0)
        {

            GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text = txt;
            GameObject.Find("notification_player_enter").GetComponent<goTo2>().state = 1;
            GameObject.Find("notification_player_enter").GetComponent<goTo2_return_timer>().enabled = true;
            GameObject.Find("notification_player_enter").GetComponent<goTo2_return_timer>().odpocet = 230;
        }
    }

    public static void spawn_money(int value, Vector3 pos, float roztpyl = 1)
    {
        if (value == 0)
        {
            return;
        }
        // The coin count is 1, plus one for each i in 2, 3, 4, 6, 8 below value, plus one for each
        // i in 2, 52, …, 452 below value, so it is at most 16.
        int pocet = 1;
        for (int i = 2; i < value && i < 10; i++)
        {
            pocet++; if (i >= 4) i++;
        }
        for (int i = 2; i < value && i < 500; i+= 50)
        {
            pocet++;
        }
        // The remainder goes to the last coin. For value 100 the count is 8: seven coins carry 12
        // and the last carries 12 + 4 = 16, totalling 100.
        int zostatok = 0;
        if (value % pocet != 0)
        {
            zostatok = (value % pocet);
        }
        for (int i = 0; i < pocet; i++)
        {
            // Coins appear at pos's x and y with z -80, and roztpyl is passed on as
            // TWEENER.multiply_hybnost.
            pom_obj = Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -80), new Quaternion());
            pom_obj.GetComponent<TWEENER>().money_increase = (value / pocet);
            pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
            if (i == pocet-1)
            {
                pom_obj.GetComponent<TWEENER>().money_increase = ((value / pocet) + zostatok);
            }
        }
    }
    public static void spawn_collect_diamonds(int pocet, Vector3 pos, float roztpyl = 1)
    {
        // One diamond object per unit, each adding 1; a pocet of 0 or less spawns none.
        for (int i = 0; i < pocet; i++)
        {
            GameObject obj = Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, newVector3(pos.x, pos.y, -80), new Quaternion());
            obj.GetComponent<TWEENER>().dia_increase = 1;
        }
    }

    public static void spawn_collect_element(int pocet, int element_index, Vector3 pos, float roztpyl = 1)
    {
        if (pocet == 0)
        {
            return;
        }
        // One element coin per unit at z -90, wearing the element's sprite from
        // shop_item_elements_list, so element_index must be a valid index there; each is scaled by
        // 3.25 and given speed 5.
        for (int i = 0; i < pocet; i++)
        {
            pom_obj = Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -90), new Quaternion());
            pom_obj.GetComponent<TWEENER>().element_increase_one_index = element_index;
            pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
            pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_elements_list[element_index];
            pom_obj.transform.localScale *= 3.25f;
            pom_obj.GetComponent<TWEENER>().speed = 5;
        }
    }

    public static void spawn_collect_upgrade(int pocet, int upgrade_index, Vector3 pos, float roztpyl = 1)
    {
        print("ALL spawn_collect_upgrade");
        if (pocet == 0)
        {
            return;
        }
        // Follows the same pattern as spawn_collect_element, but uses
        // upgrade_icon_list[upgrade_index] and scale 5.
        for (int i = 0; i < pocet; i++)
        {
            pom_obj = Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -90), new Quaternion());
            pom_obj.GetComponent<TWEENER>().upgrade_increase_one_index = upgrade_index;
            pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
            pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.upgrade_icon_list[upgrade_index];
            pom_obj.transform.localScale *= 5f;
            pom_obj.GetComponent<TWEENER>().speed = 5f;
        }
    }
    public static void spawn_collect_spins(int pocet, Vector3 pos, float roztpyl = 1)
    {
        print("ALL spawn_collect_spin");
        if (pocet == 0)
        {
            return;
        }
        // One object per spin at z -94, using shop_item_reward_icon[3] at doubled scale, each
        // adding 1 through spins_increase.
        for (int i = 0; i < pocet; i++)
        {
            pom_obj = Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -94), new Quaternion());
            pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
            pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_reward_icon[3];
            pom_obj.transform.localScale *= 2;
            pom_obj.GetComponent<TWEENER>().speed = 5f;
            pom_obj.GetComponent<TWEENER>().spins_increase = 1;
        }
    }
    public static void spins_max_increase(int pocet, Vector3 pos, float roztpyl = 1)
    {
        print("ALL spins_max_increase");
        if (pocet == 0)
        {
            return;
        }
        // Same as spawn_collect_spins, but with shop_item_reward_icon[6] and spins_max_increase.
        for (int i = 0; i < pocet; i++)
        {
            pom_obj = Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -94), new Quaternion());
            pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
            pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_reward_icon[6];
            pom_obj.transform.localScale *= 2;
            pom_obj.GetComponent<TWEENER>().speed = 5f;
            pom_obj.GetComponent<TWEENER>().spins_max_increase = 1;
        }
    }

    public static string time_prepocet(float _time)
    {
        // Below 60, the raw float is printed ("45.5 Sec."). Below 3600, minutes are rounded up (61
        // gives "2 Min."). Otherwise, hours are rounded up, and only exactly 3600 gives the
        // singular "1 Hr.", while 3601 gives "2 Hrs.".
        if (_time < 60)
        {
            return _time + (" Sec.");
        }
        else
        {
            if (_time < 3600)
            {
                return (Mathf.Ceil(_time / 60)) + (" Min.");
            }
            else
            {
                if (Mathf.Ceil(_time / 3600) == 1)
                {
                    return (Mathf.Ceil(_time / 3600)) + (" Hr.");
                } else
                    return (Mathf.Ceil(_time / 3600)) + (" Hrs.");
            }
        }
    }

    public static string time_prepocet_budikovy_ale_minuty_max(float _time)
    {
        // Formats minutes:seconds with a zero-padded second field: 5 gives "0:05" and 75 gives
        // "1:15". Minutes are not folded into hours, so 3725 gives "62:05".
        if (_time < 60)
        {
            if (_time <= 9)
            {
                return (0) + (":0" + _time + "");
            } else
                return (0) + (":" + _time + "");
        }
        else
        {
            if ((_time % 60) <= 9)
            {
                return (Mathf.Floor(_time / 60)) + (":0" + (_time % 60) + "");
            } else
            return (Mathf.Floor(_time / 60)) + (":" + (_time % 60) + "");
        }
    }
    #endregion

    public void _Start () {
    }

    public static string remove_duplicate_chars_in_string(string s)
    {
        string one_instance_chars = string.Empty;
        var seenchars = new List<char>();

        
        // Keeps the first occurrence of each character, in order, and compares case-sensitively:
        // "banana" gives "ban".
        foreach (char c in s)
        {
            if (seenchars.Contains(c))
            {
                continue;
            }

            one_instance_chars += c;
            seenchars.Add(c);
        }
        return one_instance_chars;
    }

    public static bool je_v_stringu_nejaky_element(string s)
    {
        // Lowercases first, so "HELLO" matches through its "l".
        return je_v_stringu_nejaky_maly_element(s.ToLower());
    }
    public static bool je_v_stringu_nejaky_maly_element(string s)
    {
        // True when any of the letters n, d, f, l, t or s occurs anywhere in s.
        if (s.Contains("n") || s.Contains("d") || s.Contains("f") || s.Contains("l") || s.Contains("t") || s.Contains("s"))
        {
            return true;
        }
        return false;
    }

    public static bool je_v_stringu_nejaky_upgrade(string s)
    {
        // Lowercased like the element check, then true for any of c, m or h, so "CM" matches.
        return je_v_stringu_nejaky_maly_upgrade(s.ToLower());
    }
    public static bool je_v_stringu_nejaky_maly_upgrade(string s)
    {
        if (s.Contains("c") || s.Contains("m") || s.Contains("h"))
        {
            return true;
        }
        return false;
    }
}
