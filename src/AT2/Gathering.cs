/*
 * Serializable record of a gathering: its text and image, entry fee and cost multiplier, star
 * range, host, guests, counts of random actors, directors and studios, and an action with a
 * character and value. Defaults give no host, one use and stars 1 to 50.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System;
using QuateNix;
using UnityEngine.UI;

namespace AT2
{
    [System.Serializable]
    public class Gathering
    {
        public string id;
        public bool open;
        public bool paid;

        public int uses = 1;

        public int imageIndex;

        public string title = "", description = "";
        public int entryFee, costMultiplier;
        public int minStars = 1, maxStars = 50;

        public string hostType = "none";
        public int hostIndex = -1;

        public List<Guest> guests = new List<Guest>();

        public int stars;

        public int randomActors, randomDirectors, randomStudios;

        public string action = "";
        public int character = -1;
        public string value = "";

    }
}
