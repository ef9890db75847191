/*
 * Serializable state of an agent: identity, agency branding, progression levels, and the limits
 * and multipliers that gameplay reads. Other code reads these fields directly, for example to cap
 * contacts or roster size.
 */
using QuateNix;
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Agent
    {
        public int index;
        public string id;
        /// <summary>
        /// New agents count as the player unless this is set otherwise.
        /// </summary>
        public bool player = true;
        public string agencyName = "";
        public int agencyLogoIndex;
        public int agencyLogoColor;
        public string cultureID = "";
        public string countryID = "unitedstates";
        public string firstName = "";
        public string lastName = "";
        public Avatar avatar;
        public string gender = "";
        public int age = 18;
        public int deathAge = 100;
        public int birthWeek;
        /// <summary>
        /// Agent stars use the same scale as director stars. DirectorController.AddContact refuses
        /// directors whose stars exceed this value.
        /// </summary>
        public int stars = 10;
        public int opinion = 50;
        public int actionPoints = 1;
        /// <summary>
        /// MainMenuDisplay subtracts the hired count from this value to decide how many empty
        /// roster slots to draw.
        /// </summary>
        public int maxHiredActors = 1;
        public int maxCommission = 15;
        public double maxSalary = 0.7;
        public string favFormat = "";
        public string favGenre = "";
        public int totalSkills;
        public int skillPoints;
        public int lastSkillPoint = 10;
        public int bookingLevel = 0;
        public int managementLevel = 0;
        public int negotiationLevel = 0;
        public int charismaLevel = 0;
        public int scoutingLevel = 0;
        /// <summary>
        /// Skill ids the agent has unlocked, next to the per-area levels above.
        /// </summary>
        public List<string> unlockedSkills = new List<string>();
        /// <summary>
        /// This caps PlayerData.contactsDirectors when DirectorController.AddContact is called
        /// without nolimit.
        /// </summary>
        public int maxContactDirectors = 1;
        public int maxContactStudios = 2;
        public int maxFoundActors = 1;
        public int maxFoundAuditions = 1;
        public int maxFoundGigs = 1;
        public int maxFoundGatherings = 1;
        public int maxTalks = 1;
        public int maxActionPoints = 1;

        /// <summary>
        /// All six boosts start at 1.
        /// </summary>
        public double opinionBoost = 1;
        public double contractBoost = 1;
        public double salaryBoost = 1;
        public double auditionBoost = 1;
        public double fansBoost = 1;
        public double nominationBoost = 1;
        
    }
}
