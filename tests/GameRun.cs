using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the game as play/ does, on the base pack, with a data folder of the test's own.</summary>
static class GameRun
{
    public static string NewDataFolder()
    {
        return Path.Combine(Path.GetTempPath(), "at2-test-" + Guid.NewGuid());
    }

    public static void Launch(string dataFolder)
    {
        Environment.SetEnvironmentVariable("AT2_DATA_DIR", dataFolder);
        Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        GameScene.Build();
    }

    /// <summary>Runs the commands as a player types them and gives the screen after them.</summary>
    public static string Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
        return Commands.Screen();
    }
}
