// Stand-in for analytics (UnityEngine.Analytics, Google Analytics v4) and vibration
// (AndroidVibration): events and vibrations are recorded and printed, nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }
    public static partial class Analytics
    {
        public static readonly List<string> events = new List<string>();
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            events.Add(customEventName);
            return AnalyticsResult.Ok;
        }
    }
}

public partial class GoogleAnalyticsV4 : MonoBehaviour { }

namespace AndroidVibration
{
    public static partial class VibrationManager
    {
        public static readonly List<long> vibrations = new List<long>();
        public static void Vibrate(long milliseconds) { vibrations.Add(milliseconds); }
    }
}
