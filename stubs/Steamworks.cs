// Stand-in for Steamworks.NET: no Steam client; SteamUserStats keeps achievements in memory.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> achieved = new HashSet<string>();

        public static bool SetAchievement(string name)
        {
            achieved.Add(name);
            return true;
        }

        public static bool StoreStats()
        {
            return true;
        }

        public static bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo)
            {
                achieved.Clear();
            }
            return true;
        }
    }
}

/// <summary>Stand-in for Steamworks.NET's SteamManager: no Steam client runs here.</summary>
public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized
    {
        get { return false; }
    }
}
