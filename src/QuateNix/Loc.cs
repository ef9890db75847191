/*
 * Short static access to LocalizationManager.instance.GetText.
 */
using UnityEngine;

namespace QuateNix {
    public class Loc
    {
        public static string Key(string key)
        {
            return LocalizationManager.instance.GetText(key);
        }
    }
}
