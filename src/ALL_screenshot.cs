/*
 * Pressing P saves a PNG screenshot named with a random number below 100000.
 */
using UnityEngine;

public class ALL_screenshot : MonoBehaviour {
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            Application.CaptureScreenshot("SCREEN_"+Random.Range(0,100000)+".png");
        }
    }
}
