/*
 * Static helpers that change the player's cash, stars and skill points in the shared
 * PlayerData.instance and then refresh the HUD, so PlayerData.UpdateInstance must have run first.
 * SetStars also marks the current city as beaten in PlayerPrefs, may raise its pack's unlock
 * count, and logs an analytics event when the star count changes. AddStars goes through SetStars,
 * and CheckSkillPoints turns stars into points through AddSkillPoints.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
namespace AT2
{
    public class AgentController 
    {
        public static int starsPerSkillPoint = 5; //this block ueses stars to check when the player has earned more skill points

        public static void SetCash(int amount)
        {
            PlayerData.instance.cash = amount;
            WindowManager.instance.hud.UpdateDisplay();
        }

        public static void AddCash(int amount)
        {
            PlayerData.instance.cash += amount;
            WindowManager.instance.hud.UpdateDisplay();
        }

        /// <summary>
        /// Subtracts with no floor, so a result below zero is stored as it is.
        /// </summary>
        public static void RemoveCash(int amount)
        {
            PlayerData.instance.cash -= amount;
            WindowManager.instance.hud.UpdateDisplay();
        }
        public static void SetStars(int amount) {
            // Read before the write, so the analytics event at the end fires only when the stored
            // value really changed.
            int oldStars = PlayerData.instance.playerAgent.stars;
            PlayerData.instance.playerAgent.stars = Formulas.NoMoreNoLess(amount, 5, 50);
            City cCity = DataFinder.FindCity(PlayerData.instance.cityID);
            if (PlayerData.instance.playerAgent.stars >= cCity.maxStars) {
                PlayerPrefs.SetInt(cCity.id, 1); //City beated, we can unlock something new
                // PlayerPrefs.GetInt gives 0 for a missing key. The pack count rises only when it
                // equals this city's unlocks value. For example, a stored 2 with unlocks 2 becomes
                // 3, and beating the same city again then finds 3 and adds nothing.
                if (PlayerPrefs.GetInt(cCity.pack) == cCity.unlocks) {
                    PlayerPrefs.SetInt(cCity.pack, cCity.unlocks + 1);
                    if (PlayerData.instance.playerAgent.stars < 50) {
                        WindowManager.instance.popUp.Open(QuateNix.Loc.Key("ui_citiesunlocked"));
                    }
                }
            }
            WindowManager.instance.hud.UpdateDisplay();
            if (oldStars != PlayerData.instance.playerAgent.stars) {
                Analytics.CustomEvent("agent_stars",
                    new Dictionary<string, object> {
                        {"level", PlayerData.instance.playerAgent.stars}
                    });
            }

        }

        public static void AddStars(int amount)
        {
            Agent playerAgent = PlayerData.instance.playerAgent;
            SetStars(Formulas.NoMoreNoLess(playerAgent.stars + amount, 5, 50));
            NewsController.AddNewsItem("news_agencystarsup", "news_agencystarsup_des", "agent");
            // The checks run from the top down, so one call triggers only the highest tier
            // reached: 45 stars triggers AGENT_STARS_4 but not 3 or 2, and below 20 none fires.
            if (PlayerData.instance.playerAgent.stars >= 50) { Achievements.TriggerAchievement("AGENT_STARS_5"); } else if (PlayerData.instance.playerAgent.stars >= 40) { Achievements.TriggerAchievement("AGENT_STARS_4"); } else if (PlayerData.instance.playerAgent.stars >= 30) { Achievements.TriggerAchievement("AGENT_STARS_3"); } else if (PlayerData.instance.playerAgent.stars >= 20) { Achievements.TriggerAchievement("AGENT_STARS_2"); }
        }

        //This checks if the agent has done enough to unlock a new skill point
        public static void CheckSkillPoints()
        {
            int stars = PlayerData.instance.playerAgent.stars;
            if (stars >= PlayerData.instance.playerAgent.lastSkillPoint + starsPerSkillPoint)
            {
                // Integer division already floors. With lastSkillPoint 10 and stars 23, 13 / 5
                // gives 2 points, lastSkillPoint moves to 20, and the 3 spare stars count toward
                // the next point.
                int points = Mathf.FloorToInt((stars - PlayerData.instance.playerAgent.lastSkillPoint) / starsPerSkillPoint);
                AddSkillPoints(points);
                //IF more than one point should be added
                PlayerData.instance.playerAgent.lastSkillPoint += points * starsPerSkillPoint;
                WindowManager.instance.hud.UpdateDisplay();
            }

        }
        public static void AddSkillPoints(int amount)
        {
            // Amount is not checked, and each call also posts a news item, even for zero.
            PlayerData.instance.playerAgent.skillPoints += amount;
            NewsController.AddNewsItem("news_skillpointadded", "news_skillpointadded_des", "agent");
            WindowManager.instance.hud.UpdateDisplay();
        }
    }
}
