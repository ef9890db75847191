/*
 * Serializable skill data grouped into five categories (booking, management, negotiation, charisma
 * and scouting), each with its own lists of actions, titles and descriptions. pack and id start as
 * empty strings and every list starts empty, so a newly constructed SkillTree has no null fields;
 * PlayerData creates one for each save.
 */
using System.Collections.Generic;
namespace AT2
{
    [System.Serializable]
    public class SkillTree
    {
        public string pack = "";
        public string id = "";
        public List<string> bookingActions = new List<string>();
        public List<string> bookingTitles = new List<string>();
        public List<string> bookingDescriptions = new List<string>();
        public List<string> managementActions = new List<string>();
        public List<string> managementTitles = new List<string>();
        public List<string> managementDescriptions = new List<string>();
        public List<string> negotiationActions = new List<string>();
        public List<string> negotiationTitles = new List<string>();
        public List<string> negotiationDescriptions = new List<string>();
        public List<string> charismaActions = new List<string>();
        public List<string> charismaTitles = new List<string>();
        public List<string> charismaDescriptions = new List<string>();
        public List<string> scoutingActions = new List<string>();
        public List<string> scoutingTitles = new List<string>();
        public List<string> scoutingDescriptions = new List<string>();

    }

}
