/*
 * Serializable save state for one game: progress flags, location, cash, the player's agent and
 * skill tree, and lists of actors, directors, studios, projects and other entities, each set up so
 * a new object has empty collections. One object is exposed through the static instance once
 * UpdateInstance runs, and code such as AgentController reads and writes through it. The hired and
 * contact lists hold int indexes rather than objects, and the helper methods test for entries in
 * them or remove them.
 */
using UnityEngine;
using System.Collections.Generic;
namespace AT2
{
    [System.Serializable]
    public class PlayerData
    {
        /// <summary>
        /// Stays null until UpdateInstance sets it, so anything that reads PlayerData.instance
        /// before then fails.
        /// </summary>
        public static PlayerData instance;
        public List<string> usedPacks = new List<string>();
        public int saveSlot;
        public bool tutorialFirstActor;
        public bool tutorialFirstAudition;
        public bool tutorialFirstRole;
        public bool tutorialComplete;
        public string cityID;
        public string countryID;
        public int cash;
        public int currentYear = 2020;
        public int currentWeek;
        public Agent playerAgent = new Agent();
        public  SkillTree skillTree = new SkillTree();
        public List<Calendar> calendar = new List<Calendar>();
        public List<NewsItem> news = new List<NewsItem>();
        public List<Gathering> gatherings = new List<Gathering>();
        public List<int> hiredActors = new List<int>();
        public List<int> contactsActors = new List<int>();
        public List<int> contactsDirectors = new List<int>();
        public List<int> contactsStudios = new List<int>();
        public List<Actor> actors = new List<Actor>();
        public List<Director> directors = new List<Director>();
        public List<Agent> agents = new List<Agent>();
        public List<Studio> studios = new List<Studio>();
        public List<Project> projects = new List<Project>();
        public List<Role> roles = new List<Role>();
        public List<Gig> gigs = new List<Gig>();
        public List<Festival> festivals = new List<Festival>();
        public Dilemma dilemma = new Dilemma();
        public List<int> activeProjects = new List<int>();

        public void UpdateInstance()
        {
            // Makes this object the one that every static accessor sees; any previous instance is
            // simply replaced.
            instance = this;
        }

        //Checks if the agent has a specific skill
        public bool ExistsSkill (string skillID)
        {
            // True when any entry in the agent's unlockedSkills equals skillID, using exact,
            // case-sensitive string equality.
            if (playerAgent.unlockedSkills.Exists(x => x == skillID))
            {
                return true;
            } else
            {
                return false;
            }
        }

        //CAST AGENT AND DIRECTOR DATA //
        public bool ExistsHiredActor (int actorIndex)
        {
            if (hiredActors.Exists(x => x == actorIndex))
            {
                return true;
            } else
            {
                return false;
            }
        }

        public void RemoveHiredActor (int actorIndex)
        {
            // The existence check keeps FindIndex from returning -1, which RemoveAt would reject
            // with an exception. Only the first matching entry is removed, so a duplicated index
            // stays in the list once more.
            if (hiredActors.Exists(x => x == actorIndex))
            {
                int index = hiredActors.FindIndex(x => x == actorIndex);
                hiredActors.RemoveAt(index);
            }

        }

        //Actor Contacts
        public bool ContactActorExists (int actorIndex)
        {
            if (contactsActors.Exists(x => x == actorIndex))
            {
                return true;
            } else
            {
                return false;
            }
        }
        public void RemoveContactActor(int actorIndex)
        {
            if (ContactActorExists(actorIndex))
            {
                // Same guarded removal as RemoveHiredActor, repeated for the director and studio
                // contact lists below.
                int index = contactsActors.FindIndex(x => x == actorIndex);
                contactsActors.RemoveAt(index);
            }

        }

        //Director contacts
        public bool ContactDirectorExists(int directorIndex)
        {
            if (contactsDirectors.Exists(x => x == directorIndex))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void RemoveContactDirector(int directorIndex)
        {
            if (ContactDirectorExists(directorIndex))
            {
                int index = contactsDirectors.FindIndex(x => x == directorIndex);
                contactsDirectors.RemoveAt(index);
            }

        }

        //Studio contacts
        public bool ContactStudioExists(int studioIndex)
        {
            if (contactsStudios.Exists(x => x == studioIndex))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void RemoveContactStudio(int studioIndex)
        {
            if (ContactStudioExists(studioIndex))
            {
                int index = contactsStudios.FindIndex(x => x == studioIndex);
                contactsStudios.RemoveAt(index);
            }

        }

    }
}
