/*
 * Serializable avatar appearance: indices into AvatarData's sprite and colour lists, skinColor and
 * wrinkles used as overlay alpha from 0 to 1, and a customImage name that replaces layered
 * drawing.
 */
using UnityEngine;

namespace QuateNix {
    [System.Serializable]
    public class Avatar
    {
        public string gender = "";
        public string customImage = "";
        public int backgroundColorIndex = 0;
        public double skinColor = 0;
        public double wrinkles = 0;
        public int eyesIndex = 0;
        public int glassesIndex = 0;
        public int clothesIndex = 0;
        public int clothesColorIndex = 0;
        public int hairIndex = 0;
        public int beardIndex = 0;
        public int hairColorIndex = 0;
        public int season = 0;
    }

}
