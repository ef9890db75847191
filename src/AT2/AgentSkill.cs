/*
 * Serializable data for one skill: its tree, slot position and cost, plus the action IDs that
 * AgentSkillController runs with characterIndex when the skill is unlocked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class AgentSkill
    {
        public string id;
        public string title;
        public string description;
        public string icon;
        public string tree;
        public int position;
        public int cost;
        public int characterIndex;
        public string value;

        public List<string> required = new List<string>();
        public List<string> actions = new List<string>();
    }
}
