/*
 * Static helpers that remove one gathering or every gathering from PlayerData.instance.gatherings.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AT2
{
    public class GatheringController
    {
        public static void DeleteGathering(Gathering gathering)
        {
            // Finds the gathering with ==, so it matches this exact object reference.
            if(PlayerData.instance.gatherings.Exists(x => x == gathering))
            {
                PlayerData.instance.gatherings.Remove(gathering);
            }
        }

        public static void ResetGatherings()
        {
            PlayerData.instance.gatherings.Clear();
        }
    }
}
