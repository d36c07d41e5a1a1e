using UnityEngine;

public class minigame_countdown : MonoBehaviour {

    int odpocet = 0;

    public void odpocitaj(int sekundy)
    {
        odpocet = Mathf.RoundToInt(sekundy / Time.fixedDeltaTime);
    }

    // ponuka minihry skoncila: tlacitko sa schova (free minihra ostava v PlayerPrefs, refresh_show_minigames ju ukaze znova)
    public void Ukonci()
    {
        odpocet = 0;
        GetComponent<goTo2>().state = 0;
    }

    void FixedUpdate()
    {
        if (odpocet > 0)
        {
            odpocet--;
            if (odpocet == 0)
            {
                Ukonci();
            }
        }
    }
}
