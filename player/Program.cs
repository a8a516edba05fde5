// The start: does what the Unity player does for this game and no more. It sets the data folder,
// builds the startup scene's objects, runs frames on the stand-in's frame loop and quits.
//
//   dotnet run --project player -- [data folder] [frames]
//
// The data folder holds Scripts/ (and may hold Resources/); it defaults to src/. The project settings
// (src/ProjectSettings/) are copied beside the player by its build.
// Without a frame count the program runs 600 frames, or until Lua calls Application.Quit.
using System;
using System.IO;
using Jalledex;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string dataFolder = args.Length > 0 ? args[0] : FindDefaultDataFolder();
        int frames = args.Length > 1 ? int.Parse(args[1]) : 600;
        Start(dataFolder);
        FrameLoop.Run(frames);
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
