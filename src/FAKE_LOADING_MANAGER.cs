using UnityEngine;

public class FAKE_LOADING_MANAGER : MonoBehaviour {

    public void stop_loading()
    {
        GetComponent<goTo2>().state = 0;
    }
}
