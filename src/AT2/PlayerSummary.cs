/*
 * Serializable record of a player's avatar, full name and city.
 */
using UnityEngine;
using QuateNix;

namespace AT2
{
    [System.Serializable]
    public class PlayerSummary
    {
        public Avatar avatar;
        public string fullName;
        public string city;
    }
}
