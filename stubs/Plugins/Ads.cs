// Stand-in for the ad services (Unity Ads: UnityEngine.Advertisements; AdMob: admob). No ad
// service is rebuilt: Initialize makes Unity ads ready, Show plays a video (the app paused for its
// length, stubs/UnityEngine/ShopAds.cs), then answers the caller's callback with ShowResult.Finished;
// AdMob calls are recorded and do nothing (no interstitial is ever loaded).
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
    public partial class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }
    public static partial class Advertisement
    {
        static bool initialized;
        public static readonly List<string> shown = new List<string>();
        public static void Initialize(string gameId) { initialized = true; }
        public static void Initialize(string gameId, bool testMode) { initialized = true; }
        public static bool isInitialized { get { return initialized; } }
        public static bool IsReady() { return initialized; }
        public static bool IsReady(string placementId) { return initialized; }
        public static void Show() { Show("video", null); }
        public static void Show(string placementId) { Show(placementId, null); }
        public static void Show(string placementId, ShowOptions options)
        {
            shown.Add(placementId);
            Debug.Log("Advertisement.Show: " + placementId);
            // the video plays full screen, the game paused behind it; back in front, the caller hears it finished
            PlayerLoop.Pause(videoSeconds, () => { if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished); });
        }
    }
}

namespace admob
{
    public partial class Admob
    {
        static Admob instance;
        public readonly List<string> calls = new List<string>();
        public static Admob Instance() { return instance ?? (instance = new Admob()); }
        public void initAdmob(string bannerId, string interstitialId) { calls.Add("initAdmob"); }
        public void loadInterstitial() { calls.Add("loadInterstitial"); }
        public bool isInterstitialReady() { calls.Add("isInterstitialReady"); return false; }
        public void showInterstitial() { calls.Add("showInterstitial"); }
    }
}
