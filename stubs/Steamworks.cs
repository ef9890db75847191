// Stand-in for Steamworks.NET and the Steam client: SteamUserStats keeps achievements in memory and
// prints the first unlock of each, as the Steam overlay would show it.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> achieved = new HashSet<string>();

        public static bool SetAchievement(string name)
        {
            if (achieved.Add(name))
            {
                Console.WriteLine("Achievement unlocked: " + name);
            }
            return true;
        }

        public static bool GetAchievement(string name, out bool achievedIt)
        {
            achievedIt = achieved.Contains(name);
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

/// <summary>Stand-in for Steamworks.NET's SteamManager: the stand-in Steam client is up.</summary>
public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized
    {
        get { return true; }
    }
}
