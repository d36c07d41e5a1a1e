using UnityEngine;

// zapnuty komponent = statisticky rezim hry (SLOTS vtedy toci bez reklam a vypisuje postupnost)
public class STATISTIKA : MonoBehaviour {

    public static string postupnost = string.Empty;
}
