using UnityEngine;

public class SystemZaznamenaniKliknutia : MonoBehaviour {

    static Vector3 pozicia;
    static int vlozeny_klik_frame = -1;

    // klik v tomto frame (stlacenie), jeho poziciu si zapamata
    public static bool isCurrentClickClicked()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pozicia = Input.mousePosition;
            return true;
        }
        return Time.frameCount == vlozeny_klik_frame;
    }

    public static Vector3 zaznamenanyKlikNaNejakejPozicii()
    {
        return pozicia;
    }

    // klik, ktory nevznikol stlacenim (pustenie prsta po swipe, autospin_swipe); Buttony ho uvidia v dalsom frame
    public static void zaznamenaj_klik(Vector3 pos)
    {
        pozicia = pos;
        vlozeny_klik_frame = Time.frameCount + 1;
    }
}
