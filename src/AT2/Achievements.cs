using UnityEngine;
using QuateNix;

namespace AT2
{
    public class Achievements : MonoBehaviour
    {
        public static void TriggerAchievement(string achievement)
        {
            if (Manager.instance.steamBuild)
            {
#if STEAM_BUILD
                if (!SteamManager.Initialized) { return; }

                Steamworks.SteamUserStats.SetAchievement(achievement);
                Steamworks.SteamUserStats.StoreStats();
#endif
            }
        }

        public static void ResetAllStats()
        {
#if STEAM_BUILD
        Steamworks.SteamUserStats.ResetAllStats(true);
#endif
        }
    }
}
