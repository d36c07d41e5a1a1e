using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh scene, clock and PlayerPrefs file for each test.
public abstract class Scene : IDisposable
{
    /// <summary>
    /// A unique file per test, so one test's saves never reach the next.
    /// </summary>
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Scene()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        PlayerLoop.Reset();
        Application.internetReachability = NetworkReachability.NotReachable;
        // A fixed seed makes random draws repeat; the new player's quests expected in StartTests
        // rely on it.
        UnityEngine.Random.InitState(1);
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }

    protected static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static void Frames(int n) { PlayerLoop.Run(n); }
}
