/*
 * On Awake it registers itself in ALL.WARP_MANAGER_LINK and holds the warp state fields.
 */
using UnityEngine;

public class WARP_MANAGER : MonoBehaviour {

    public string current_warp = string.Empty;
    public int state = 0;
    public static bool current_warp_is_player_planet = true;

    void Awake()
    {
        ALL.WARP_MANAGER_LINK = this;
    }
}
