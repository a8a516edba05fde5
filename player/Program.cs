// The start: does what the Unity player does for this game and no more. It sets the data folder,
// builds the startup scene's objects, runs frames on the stand-in's frame loop and quits.
//
//   dotnet run --project player -- [data folder] [frames]
//
// The data folder holds Scripts/ (and may hold Resources/); it defaults to src/. The project settings
// (src/ProjectSettings/) are copied beside the player by its build.
// Without a frame count the program runs 600 frames. Like a Unity player it runs one frame per
// 1/60 s of real time, so work that completes in real time (downloads) reaches the game in time.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Jalledex;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string dataFolder = args.Length > 0 ? args[0] : FindDefaultDataFolder();
        int frames = args.Length > 1 ? int.Parse(args[1]) : 600;
        Start(dataFolder);
        Stopwatch clock = Stopwatch.StartNew();
        for (int i = 1; i <= frames; i++)
        {
            FrameLoop.Step();
            TimeSpan rest = TimeSpan.FromSeconds(i * FrameLoop.FixedDeltaTime) - clock.Elapsed;
            if (rest > TimeSpan.Zero) Thread.Sleep(rest);
        }
        FrameLoop.Quit();
        return 0;
    }

    /// <summary>Resets the frame loop to the data folder and builds the startup scene; KEngine's Awake runs here.</summary>
    public static KEngine Start(string dataFolder)
    {
        FrameLoop.Reset(Path.GetFullPath(dataFolder));
        FrameLoop.LoadProjectSettings(Path.Combine(AppContext.BaseDirectory, "ProjectSettings"));
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.AddComponent<UIRoot>();
        GameObject uiCamera = new GameObject("UI Camera");
        uiCamera.transform.parent = uiRoot.transform;
        uiCamera.AddComponent<Camera>();
        uiCamera.AddComponent<UICamera>();
        uiCamera.AddComponent<KHUDText>();
        return new GameObject("Engine").AddComponent<KEngine>();
    }

    static string FindDefaultDataFolder()
    {
        for (string dir = Directory.GetCurrentDirectory(); dir != null; dir = Path.GetDirectoryName(dir))
        {
            string src = Path.Combine(dir, "src");
            if (Directory.Exists(Path.Combine(src, "Scripts"))) return src;
        }
        return "src";
    }
}
