/*
 * Plays one-shot sounds, loaded from Resources by name, through a single AudioSource. Static calls
 * go through manazer, the instance set in the most recent Awake, so an instance must have awakened
 * before any call. Other scripts can also raise the public zvuk_* flags; Update plays each raised
 * flag once and clears it.
 */
using UnityEngine;

// zvuky hry: zvuk_* priznaky nastavuju skripty, manazer ich prehra a zrusi
public class SOUND_MANAGER : MonoBehaviour {

    public AudioClip[] zvuky_postupne_itemy;
    public bool soundless = false;

    public bool zvuk_fx_1, zvuk_fx_2, zvuk_fx_3, zvuk_fx_4, zvuk_fx_5, zvuk_fx_6, zvuk_fx_10, zvuk_fx_12, zvuk_fx_13;
    public bool zvuk_line, zvuk_koleso_rolling, zvuk_missia_win;

    static SOUND_MANAGER manazer;
    AudioSource zdroj;

    void Awake()
    {
        manazer = this;
        zdroj = GetComponent<AudioSource>();
        // An AudioSource is added when the object has none, so zdroj is always set.
        if (zdroj == null) zdroj = gameObject.AddComponent<AudioSource>();
    }

    public static void play_sound(string name, float volume = 1f)
    {
        // Sounds play only when the "sounds" preference equals 1; an unset preference reads 0 and
        // stays silent.
        if (manazer.soundless || PlayerPrefs.GetInt("sounds") != 1) return;
        manazer.zdroj.PlayOneShot(Resources.Load<AudioClip>(name), volume);
    }

    public static void play_random_multiplier_sound()
    {
        play_sound("multiplier" + Random.Range(1, 4));
    }

    public void play_button_klik()
    {
        play_sound("button_klik");
    }

    public void sound_to_open_chest0()
    {
        play_sound("open_chest0");
    }

    void Update()
    {
        // Each flag is cleared before its sound plays, so raising it several times within one
        // frame still gives one sound.
        if (zvuk_fx_1) { zvuk_fx_1 = false; play_sound("zvuk_fx_1"); }
        if (zvuk_fx_2) { zvuk_fx_2 = false; play_sound("zvuk_fx_2"); }
        if (zvuk_fx_3) { zvuk_fx_3 = false; play_sound("zvuk_fx_3"); }
        if (zvuk_fx_4) { zvuk_fx_4 = false; play_sound("zvuk_fx_4"); }
        if (zvuk_fx_5) { zvuk_fx_5 = false; play_sound("zvuk_fx_5"); }
        if (zvuk_fx_6) { zvuk_fx_6 = false; play_sound("zvuk_fx_6"); }
        if (zvuk_fx_10) { zvuk_fx_10 = false; play_sound("zvuk_fx_10"); }
        if (zvuk_fx_12) { zvuk_fx_12 = false; play_sound("zvuk_fx_12"); }
        if (zvuk_fx_13) { zvuk_fx_13 = false; play_sound("zvuk_fx_13"); }
        if (zvuk_line) { zvuk_line = false; play_sound("zvuk_line"); }
        if (zvuk_koleso_rolling) { zvuk_koleso_rolling = false; play_sound("zvuk_koleso_rolling"); }
        if (zvuk_missia_win) { zvuk_missia_win = false; play_sound("zvuk_missia_win"); }
    }
}
