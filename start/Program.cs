using System;
using System.Linq;
using UnityEngine;

// The start: dotnet run --project start -- "start spin" "bet" ...   (or: -- space ACTION ... for the space world)
// Starts the game from its save (PLAYERPREFS_FILE, else playerprefs.txt), then taps each
// button action given, printing what the jobs change after the start and after each action.
public static class Start
{
    public static int Main(string[] args)
    {
        var before = PlayerPrefs.Snapshot();
        space = args.Length > 0 && args[0] == "space";
        if (space) Host.LoadSpace(); else Host.Load();
        Show("start", before);
        foreach (string action in args.Skip(space ? 1 : 0))
        {
            if (PlayerLoop.quit) break;
            before = PlayerPrefs.Snapshot();
            if (!space || !Host.SpaceTap(action)) Host.Click(action);
            Show(action, before);
        }
        PlayerLoop.End();
        return 0;
    }

    static bool space;

    static void Show(string what, System.Collections.Generic.Dictionary<string, object> before)
    {
        Console.WriteLine("== " + what + ": " + Host.Report() + (space ? Host.SpaceReport() : ""));
        var changes = new System.Collections.Generic.List<string>(Host.Changes(before, PlayerPrefs.Snapshot()));
        for (int i = 0; i < changes.Count && i < 40; i++)
            Console.WriteLine("   " + (changes[i].Length > 160 ? changes[i].Substring(0, 160) + "..." : changes[i]));
        if (changes.Count > 40) Console.WriteLine("   (+" + (changes.Count - 40) + " more keys)");
    }
}
