using UnityEngine;

public class GAME_ENDING_LAST_SECS : MonoBehaviour {

    int odpocet = 250; // 5 s

    void Awake()
    {
        enabled = false; // v scene vypnuty, zapina ho az "exit confirm yes"
    }

    void FixedUpdate()
    {
        odpocet--;
        if (odpocet == 0)
        {
            Application.Quit();
        }
    }
}
