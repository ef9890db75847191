/*
 * Plain data record for one role in a project, referred to everywhere by its index in
 * PlayerData.instance.roles. An actorIndex or favActorIndex of -1 means no actor, and an empty
 * skill means the audition checks require no skill.
 */
using System.Collections.Generic;

namespace AT2
{
    public class Role {
        public int index;
        public int projectIndex;
        public int actorIndex = -1;
        public int favActorIndex = -1;
        public List<int> auditionedActorsIndex = new List<int>();

        public string firstName = "";
        public string gender;
        public int minAge = 18;
        public int maxAge = 100;
        public int minStars;
        public int maxStars = 50;
        public string skill = "";
        public string roleType;

        public int totalWeeks;

        public double salaryMultiplier;
        public int salary;
        public double residuals;

        public int weeklyPerformaceScore;
        public List<bool> goodPerformances = new List<bool>();

        public int performance = 25;
        public List<int> nominations = new List<int>();
        public List<string> awards = new List<string>();
    }
}
