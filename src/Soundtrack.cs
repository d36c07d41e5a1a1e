/*
 * Loops one background track loaded from Resources as soundtrack plus an index. play_music
 * switches tracks through the instance set in Awake, and Update starts or stops playback whenever
 * the music preference changes.
 */
using UnityEngine;

// hudba na pozadi: 1 hra, 2 odmena / minihra, 3 bonus
public class Soundtrack : MonoBehaviour {

    static Soundtrack soundtrack;
    AudioSource zdroj;
    int aktualna_hudba = 1;

    void Awake()
    {
        soundtrack = this;
        zdroj = GetComponent<AudioSource>();
        if (zdroj == null) zdroj = gameObject.AddComponent<AudioSource>();
        zdroj.loop = true;
    }

    void Start()
    {
        play_music(1);
    }

    public static void play_music(int index)
    {
        // Asking for the track that is already playing does nothing, so it doesn't restart.
        if (soundtrack.aktualna_hudba == index && soundtrack.zdroj.isPlaying) return;
        soundtrack.aktualna_hudba = index;
        soundtrack.zdroj.clip = Resources.Load<AudioClip>("soundtrack" + index);
        // The clip is assigned even when music is off, so Update can start it later.
        if (PlayerPrefs.GetInt("music") == 1)
            soundtrack.zdroj.Play();
        else
            soundtrack.zdroj.Stop();
    }

    void Update()
    {
        // prepnutie hudby v nastaveniach
        bool zapnuta = PlayerPrefs.GetInt("music") == 1;
        if (zapnuta != zdroj.isPlaying)
        {
            if (zapnuta) zdroj.Play(); else zdroj.Stop();
        }
    }
}
