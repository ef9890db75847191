// Stand-in for UnityEngine.Application, Screen and QualitySettings: the player's folders and
// settings, held as set. persistentDataPath is the folder named by the environment variable
// AT2_DATA_DIR, read at each use, else ~/.local/share/AT2.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        OSXPlayer,
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        /// <summary>Raised by Quit; the host ends when it hears it.</summary>
        public static event Action quitting;

        public static int targetFrameRate { get; set; } = -1;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        /// <summary>The StreamingAssets folder copied beside the program; tests may point it elsewhere.</summary>
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static string persistentDataPath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("AT2_DATA_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AT2");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Opening " + url);
        }

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Screen
    {
        static int width = 1280, height = 720;
        static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
