/*
 * Advances the in-game calendar and formats a week and year as text.
 */
using System.Collections.Generic;
using UnityEngine;
using QuateNix;

namespace AT2
{
    public class TimeController
    {
        /// <summary>
        /// A year has 48 weeks, and week 48 wraps to week 0 of the next year. The game saves
        /// whenever the week lands on a multiple of 12.
        /// </summary>
        public static void AddWeek(int amount = 1)
        {
            PlayerData.instance.currentWeek += amount;

            // Add year if new one
            if (PlayerData.instance.currentWeek == 48)
            {
                PlayerData.instance.currentWeek = 0;
                PlayerData.instance.currentYear++;
            }

            // Save game
            if(PlayerData.instance.currentWeek % 12 == 0)
            {
                Manager.instance.GameSave();
            }

            // Update hud
            WindowManager.instance.hud.UpdateDisplay();
        }

        public static string ShowTime(int currentWeek, int currentYear)
        {
            List<string> months = new List<string>
            {
                "time_january",
                "time_february",
                "time_march",
                "time_april",
                "time_may",
                "time_june",
                "time_july",
                "time_august",
                "time_september",
                "time_october",
                "time_november",
                "time_december"
            };

            // Each month has four weeks. Example: week 13 in year 3 gives months[3] and week 2 of
            // that month, so the text is "3 ", then the first three letters of the localized
            // April, then " W2".
            int monthInt = Mathf.FloorToInt((float)currentWeek / 4);
            int weekInt = (currentWeek % 4) + 1;

            return currentYear + " " + Loc.Key(months[monthInt]).Substring(0, 3) + " W" + weekInt;
        }
    }
}
