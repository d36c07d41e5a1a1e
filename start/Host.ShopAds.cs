using System;
using UnityEngine;

// The shop's and the ads' part of the scene (issue 11). The shop windows, the sale popups and the
// ad offers stay the stand-in's placeholders: the code only writes and reads their states.
public static partial class Host
{
    static partial void SceneShopAds(SLOTS slots, GameObject all)
    {
        // The offer that shows without internet, with its timer: reconnecting pays a spin once per
        // countdown, which the code gives in seconds (countdown_next(20 * 60)).
        ShopAdsReal(all, "ACTION_NO_INTERNET", typeof(scale_by_state), typeof(DateTime_CHECKER)).GetComponent<DateTime_CHECKER>().odpocet_sekund = 1;

        // The buttons that open the maker's other slots in the store: they stay in the scene while
        // the game waits (Invoke on the button) for the player to come back from the store.
        foreach (string action in new[] { "INSTALL MY OTHER SLOTS YES", "INSTALL MY OTHER SLOTS2 YES", "BANNER INSTALL OTHER SLOTS" })
            ShopAdsReal(all, action, typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button)).GetComponent<Button>().akciaPoKliknuti = action;
    }

    // A real scene object under ALL's holder, away from the camera's middle (Click brings a button into view).
    static GameObject ShopAdsReal(GameObject all, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        go.transform.SetParent(all.transform);
        go.transform.position = new Vector3(-2000, 0, 0);
        go.SetActive(true);
        return go;
    }
}
