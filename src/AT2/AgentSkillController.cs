/*
 * Unlocks one AgentSkill object for an agent: it records the skill's ID, runs the skill's actions
 * and reports the unlock to Unity Analytics.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

namespace AT2
{
    public class AgentSkillController
    {
        /// <summary>
        /// With no agent given, the player's agent is used. The duplicate check asks PlayerData, so
        /// a skill already known there does not run its actions again. The SKILLS_FIRST achievement
        /// fires on every call.
        /// </summary>
        public static void UnlockSkill(AgentSkill selectedSkill, Agent agent = null)
        {
            if (agent == null)
            {
                agent = PlayerData.instance.playerAgent;
            }

            if(PlayerData.instance.ExistsSkill(selectedSkill.id) == false)
            {
                // Exec actions
                agent.unlockedSkills.Add(selectedSkill.id);
                agent.totalSkills++;
                Actions.TriggerAllActions(selectedSkill.actions, selectedSkill.characterIndex);

                // Analytics
                string eventName = "skill_unlocked";

                Dictionary<string, object> eventVariables = new Dictionary<string, object>();
                // total_skills is read from the player agent, not from the agent argument.
                eventVariables.Add("total_skills", PlayerData.instance.playerAgent.totalSkills);
                eventVariables.Add("skill_id", selectedSkill.id);
                eventVariables.Add("skill_city", PlayerData.instance.cityID);
                eventVariables.Add("skill_tree", selectedSkill.tree);
                eventVariables.Add("skill_position", selectedSkill.position);

                Analytics.CustomEvent(eventName, eventVariables);
            }

            Achievements.TriggerAchievement("SKILLS_FIRST");
        }
    }
}
