/*
 * Data record for one city, read through Unity serialization, holding its pack, country, limits
 * such as maxStars, preferred format and genre, and difficulty.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class City
    {
        public string pack;
        public string id;
        public string description;
        public string countryID;
        public string title = "";
        public int maxStars;
        public string favFormat;
        public string favGenre;
        public List<string> studioFormats;
        public string skillTree;
        public int difficulty;
        public int unlocks;
    }
}
