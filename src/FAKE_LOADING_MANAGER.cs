using UnityEngine;

public class FAKE_LOADING_MANAGER : MonoBehaviour {

    public int odpocet_max = 60;   // falosne nacitanie sveta trva 1.2 s
    int odpocet;

    // prepare_world zapne nacitanie (goTo2 stav 1), po odpocte sa samo skonci
    void FixedUpdate()
    {
        if (GetComponent<goTo2>().state == 1) { if (++odpocet >= odpocet_max) stop_loading(); }
        else odpocet = 0;
    }

    public void stop_loading()
    {
        GetComponent<goTo2>().state = 0;
    }
}
