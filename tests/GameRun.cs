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

    /// <summary>
    /// A fresh launch that picks the language and plays a new career from slot 1 in the unlocked
    /// city, as the player's buttons would; the main game is open after it.
    /// </summary>
    public static void NewCareer()
    {
        Launch(NewDataFolder());
        Do("Manager ChangeLanguage English",
            "PlayerCreatorDisplay OpenCreator 1",
            "CitySelection OpenCity losangeles",
            "CitySelection SelectCity",
            "PlayerCreatorDisplay.firstName = Ann",
            "PlayerCreatorDisplay UpdateFirstName",
            "PlayerCreatorDisplay.lastName = Lee",
            "PlayerCreatorDisplay UpdateLastName",
            "PlayerCreatorDisplay.agencyName = Lee Talent",
            "PlayerCreatorDisplay UpdateAgencyName",
            "PlayerCreatorDisplay PlayGame");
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
