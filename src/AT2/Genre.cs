/*
 * Serializable data record for one genre, holding numeric multipliers and chances plus word pools
 * such as title nouns, adjectives and role titles; it has no behavior. Only title gets an
 * initializer, so the lists have no value here until other code fills them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2 {
    [System.Serializable]
    public class Genre {
        public string id;
        public string description;
        public string iconID;
        public string title = "";
        public double salaryMultiplier;
        public double fansMultiplier;
        public double awardsChance;
        public double looks;
        public double talent;
        public List<int> modifiers;
        public List<string> favSkills;
        public List<string> filmSubgenres;
        public List<string> tvSubgenres;
        public List<string> theaterSubgenres;
        public List<string> titleNouns;
        public List<string> titleSubjects;
        public List<string> titleLocations;
        public List<string> titleAdjectives;
        public List<string> titlePrepositions;
        public List<string> maleRoleTitles;
        public List<string> femaleRoleTitles;
    }
}
