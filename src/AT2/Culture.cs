/*
 * Serializable culture: name pools for generated people and five weights that AvatarGenerator uses
 * to pick skin tone.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Culture
    {
        public string id;
        public List<string> maleNames;
        public List<string> femaleNames;
        public List<string> lastNames;

        public int verydark;
        public int dark;
        public int medium;
        public int light;
        public int verylight;
    }
}
