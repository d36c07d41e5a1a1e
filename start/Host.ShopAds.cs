using System;
using System.Linq;
using UnityEngine;

// The shop's and the ads' part of the scene. The offers, the sale popups and the shop windows
// are real windows, so that their buttons are tapped only while the code shows them. Where a button
// sits in its window is the start's choice (a row under the window's middle).
public static partial class Host
{
    static partial void SceneShopAds(SLOTS slots, GameObject all)
    {
        // The offer that shows without internet, with its timer: reconnecting pays a spin once per
        // countdown, which the code gives in seconds (countdown_next(20 * 60)).
        GameObject offline = Offer(all, "ACTION_NO_INTERNET", typeof(DateTime_CHECKER));
        offline.GetComponent<DateTime_CHECKER>().odpocet_sekund = 1;
        Child(offline, "refresh", new Vector3(-1, -2, 0), "action no internet refresh");
        Child(offline, "NOT NOW", new Vector3(1, -2, 0), "action no internet not now");

        // The offers (scale_by_state: shown at 1, shrunk away at 0), each with its timer and its YES and
        // NOT NOW buttons, so that an offer's button is tapped only while the code shows its window.
        foreach (string offer in new[] { "500", "XP BOOST", "2X LUCK", "2X WINS", "HYPER SPINS", "FREE SPINS", "ANYSPINS",
            "ALL BONUSES", "UNLOCK NEW WORLD", "UNLOCK MINIGAME", "LEVELUP" })
        {
            // Spaces in the window's name become underscores, for example ACTION_XP_BOOST. The
            // action strings keep the spaces.
            GameObject window = Offer(all, "ACTION_" + offer.Replace(' ', '_'), typeof(DateTime_CHECKER));
            Child(window, "YES", new Vector3(-1, -2, 0), "ACTION " + offer + " YES");
            Child(window, "NOT NOW", new Vector3(1, -2, 0), "ACTION " + offer + " NOT NOW");
        }
        // This offer has only a YES button, centred, with no NOT NOW.
        Child(Offer(all, "ACTION_SECOND_DAY_RETURN"), "YES", new Vector3(0, -2, 0), "SECOND DAY RETURN");

        // The sale popups (the code shows them at scale_by_state 1, each with its timer) with their YES and
        // NOT NOW, the sale's banner that slides in (goTo2 state 1), and the sale period's timers: a period
        // starts when both SALE_START and SALE_END are due (Button.OPEN_CURRENT_SALE_IF_ANY), its sale is on
        // from SALE_START's end (a day) to SALE_END's (two days), and its popup shows at most once an hour.
        foreach (string sale in new[] { "200", "300", "400", "1000" })
        {
            GameObject popup = Offer(all, "SALE_" + sale, typeof(DateTime_CHECKER));
            Child(popup, "YES", new Vector3(-1, -2, 0), "SALE " + sale + " YES");
            Child(popup, "NOT NOW", new Vector3(1, -2, 0), "SALE " + sale + " NOT NOW");
        }
        Shown(Real(all, "limited_new_purchase_sale", typeof(goTo2)), 1);
        // 24 * 3600 = 86400 seconds, which is a day.
        SceneTimer(all, "SALE_START", 24 * 3600);
        // 48 * 3600 = 172800 seconds, which is two days.
        SceneTimer(all, "SALE_END", 48 * 3600);
        SceneTimer(all, "SALE_MIDDLE_popup_showing_interval", 3600);

        // The shop windows (shown at scale_by_state 1) and their purchase buttons.
        GameObject shop = Offer(all, "purchase_screen"), shop2 = Offer(all, "purchase_screen2");
        // Index 1 is not in the list, so no purchace_1 button is made. x = i - 4 gives -4 for
        // index 0 and -2 to 3 for indexes 2 to 7.
        foreach (int i in new[] { 0, 2, 3, 4, 5, 6, 7 }) Child(shop, "purchace_" + i, new Vector3(i - 4, -2, 0), "purchace " + i);
        // x = i - 4 puts the six buttons at -3 to 2.
        for (int i = 1; i <= 6; i++) Child(shop2, "purchace2_" + i, new Vector3(i - 4, -2, 0), "purchace2 " + i);

        // The lobby's three ad places among its worlds, which the worlds manager shows while their timers
        // (an hour each; a place's tap starts all three) are ready.
        SLOT_WORLDS_MANAGER worlds = all.GetComponentsInChildren<SLOT_WORLDS_MANAGER>(true)[0];
        string[] places = { "500", "750", "1000" };
        for (int i = 0; i < places.Length; i++)
        {
            SceneTimer(all, "LOBBY_SVETY_ACTION_REWARD_" + (i + 1), 3600);
            // The places stack at y 2, 4 and 6 and start out of sight at x -1000.
            Child(worlds.gameObject, "ACTION_LOBBY_" + places[i], new Vector3(-1000, 2 * i + 2, 0), "open_world_ACTION_LOBBY_" + places[i]);
        }

        // The offers of the maker's other slots: their buttons stay in the scene while the game waits
        // (Invoke on the button) for the player to come back from the store. The banner is on the main screen.
        foreach (string suffix in new[] { "", "2" })
        {
            GameObject window = Offer(all, "ACTION_INSTALL_MY_OTHER_SLOTS_OFFER" + suffix);
            Child(window, "YES", new Vector3(-1, -2, 0), "INSTALL MY OTHER SLOTS" + suffix + " YES");
            // Both windows share one NOT NOW action, without the suffix. Only YES differs between
            // them.
            Child(window, "NOT NOW", new Vector3(1, -2, 0), "INSTALL MY OTHER SLOTS NOT NOW");
        }
        Real(all, "BANNER INSTALL OTHER SLOTS", typeof(SpriteRenderer), typeof(BoxCollider), typeof(Button)).GetComponent<Button>().akciaPoKliknuti = "BANNER INSTALL OTHER SLOTS";
        // Their store addresses (the scene's own list is unknown): the game's kind of address, as
        // SLOTS gives RATE_GAME_URL, for 16 slots named by the game's identifier and a number.
        for (int i = 0; i < slots.CROSS_16_PROMO_LINKY.Length; i++)
            slots.CROSS_16_PROMO_LINKY[i] = "https://play.google.com/store/apps/details?id=" + Application.identifier + ".slots" + (i + 1);
    }

    // A window that the code shows at scale_by_state 1 (an offer, a shop, the options...), shrunk away until then.
    static GameObject Offer(GameObject all, string name, params Type[] more)
    {
        GameObject window = Real(all, name, new[] { typeof(scale_by_state) }.Concat(more).ToArray());
        // Only state 1 is set to full size here. The other states keep whatever scale_by_state
        // already holds.
        window.GetComponent<scale_by_state>().list_of_scales[1] = Vector3.one;
        return window;
    }
}
