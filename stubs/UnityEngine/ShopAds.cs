// Unity stand-in (part of the player loop): the app paused behind the full screen of another
// program (a video ad, the store or browser that Application.OpenURL opened). While Unity's player
// is paused no frame runs and game time stands, but real time (realtimeSinceStartup) goes on; back
// in front, what waited for the return runs before the next frame.
using System;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        static float pausedFor;
        static Action onResume;

        // The app goes to the background after this frame for these seconds of real time.
        public static void Pause(float seconds, Action resumed = null)
        {
            pausedFor += seconds;
            onResume += resumed;
        }

        static void Resume()
        {
            if (pausedFor <= 0 && onResume == null) return;
            Time.PassPaused(pausedFor);
            Action back = onResume;
            pausedFor = 0;
            onResume = null;
            if (back != null) back();
        }
    }

    public static partial class Application
    {
        // How long the player stays in the store or browser that OpenURL brought to the front: long
        // enough to install a game from the store (the stand-in's choice, as long as a video ad).
        public static float urlSeconds = 30f;
    }

    public static partial class Time
    {
        internal static void PassPaused(float seconds) { unscaledTime += seconds; }
    }
}

namespace UnityEngine.Advertisements
{
    public static partial class Advertisement
    {
        // How long a shown video runs in front of the game.
        public static float videoSeconds = 30f;
    }
}
