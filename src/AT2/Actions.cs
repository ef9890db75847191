/*
 * Turns string action IDs into changes to shared game state. TriggerAllActions hands each ID in a
 * list, with one shared target index, to TriggerAction. TriggerAction's switch matches the ID
 * exactly and either edits fields reached through the PlayerData.instance singleton, or calls the
 * agent, actor, director, studio, role and project controllers and ProjectGenerator. The target
 * index selects an entry in PlayerData.instance.actors, directors or studios according to the ID's
 * prefix, and it defaults to -1. Many actor cases replace -1 with a random hired actor, while the
 * rest use it as given, and IDs that match no case are only logged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QuateNix;
using TMPro;
using UnityEngine.UI;

namespace AT2
{
    /// <summary>
    /// Has no fields or instance members and both methods are static, so every change lands in
    /// PlayerData.instance or in the controllers they call, and calls from anywhere act on the same
    /// game state.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Runs each action in list order, so later actions see the changes made by earlier ones,
        /// for example a cash gain followed by a cash loss in the same list. An empty list does
        /// nothing, and a null list fails at the foreach before any action runs.
        /// </summary>
        public static void TriggerAllActions(List<string> actionsID, int targetIndex)
        {            
            foreach(string action in actionsID)
            {
                // targetIndex is passed by value, so when an actor case swaps -1 for a random
                // hired actor, that choice stays inside that one call. With -1, every action in
                // the list draws its own actor, and two actions may land on different people.
                TriggerAction(action, targetIndex);
            }
        }

        /// <summary>
        /// Applies one action. Agent cases never read targetIndex; actor, director and studio cases
        /// use it to index the matching list in PlayerData.instance. A call with no index works for
        /// agent IDs and for the actor cases that pick a random hired actor, but the other cases
        /// then look up index -1 as given.
        /// </summary>
        public static void TriggerAction(string actionID, int targetIndex = -1)
        {
            // Written before the switch, so this line appears for every call, including IDs that
            // end up doing nothing or reach the default branch.
            Debug.Log("Triggering Action " + actionID);
            // A C# string switch compares with ordinal, case-sensitive equality, so an ID must
            // match a case label character for character; any difference in spelling or letter
            // case falls to the default branch.
            switch (actionID)
            {
                // AGENT
                case "agent_cash_up10":
                    // Fixed cash gains: the amount is the number at the end of the ID, passed
                    // unchanged to AgentController.AddCash, so agent_cash_up500 adds exactly 500.
                    AgentController.AddCash(10);
                    break;
                case "agent_cash_up50":
                    AgentController.AddCash(50);
                    break;
                case "agent_cash_up100":
                    AgentController.AddCash(100);
                    break;
                case "agent_cash_up500":
                    AgentController.AddCash(500);
                    break;
                case "agent_cash_up1000":
                    AgentController.AddCash(1000);
                    break;
                case "agent_cash_up5000":
                    AgentController.AddCash(5000);
                    break;
                case "agent_cash_up10000":
                    AgentController.AddCash(10000);
                    break;
                case "agent_cash_up50000":
                    AgentController.AddCash(50000);
                    break;
                case "agent_cash_up100000":
                    AgentController.AddCash(100000);
                    break;
                case "agent_cash_up500000":
                    AgentController.AddCash(500000);
                    break;
                case "agent_cash_up1000000":
                    AgentController.AddCash(1000000);
                    break;
                case "agent_cash_up5000000":
                    AgentController.AddCash(5000000);
                    break;

                // Fixed cash losses mirror the gains through AgentController.RemoveCash; nothing
                // in this method looks at the current balance before removing.
                case "agent_cash_down10":
                    AgentController.RemoveCash(10);
                    break;
                case "agent_cash_down50":
                    AgentController.RemoveCash(50);
                    break;
                case "agent_cash_down100":
                    AgentController.RemoveCash(100);
                    break;
                case "agent_cash_down500":
                    AgentController.RemoveCash(500);
                    break;
                case "agent_cash_down1000":
                    AgentController.RemoveCash(1000);
                    break;
                case "agent_cash_down5000":
                    AgentController.RemoveCash(5000);
                    break;
                case "agent_cash_down10000":
                    AgentController.RemoveCash(10000);
                    break;
                case "agent_cash_down50000":
                    AgentController.RemoveCash(50000);
                    break;
                case "agent_cash_down100000":
                    AgentController.RemoveCash(100000);
                    break;
                case "agent_cash_down500000":
                    AgentController.RemoveCash(500000);
                    break;
                case "agent_cash_down1000000":
                    AgentController.RemoveCash(1000000);
                    break;
                case "agent_cash_down5000000":
                    AgentController.RemoveCash(5000000);
                    break;

                // Random gains: Unity's integer Random.Range excludes its upper bound, so
                // Random.Range(1, 10) yields 1 to 9 and the ID's number is the step, not the
                // total. For agent_randomCash_up100, a roll of 4 adds 400, and gains run from 100
                // to 900; the amount is never 0 and never ten times the step.
                case "agent_randomCash_up10":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 10);
                    break;
                case "agent_randomCash_up100":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 100);
                    break;
                case "agent_randomCash_up1000":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 1000);
                    break;
                case "agent_randomCash_up10000":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 10000);
                    break;
                case "agent_randomCash_up100000":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 100000);
                    break;
                case "agent_randomCash_up1000000":
                    AgentController.AddCash(UnityEngine.Random.Range(1, 10) * 1000000);
                    break;


                // Random losses use the same draw, so agent_randomCash_down1000 removes 1000 to
                // 9000 in steps of 1000, again with no balance check here.
                case "agent_randomCash_down10":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 10);
                    break;
                case "agent_randomCash_down100":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 100);
                    break;
                case "agent_randomCash_down1000":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 1000);
                    break;
                case "agent_randomCash_down10000":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 10000);
                    break;
                case "agent_randomCash_down100000":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 100000);
                    break;
                case "agent_randomCash_down1000000":
                    AgentController.RemoveCash(UnityEngine.Random.Range(1, 10) * 1000000);
                    break;
                case "agent_deathAge_up":
                    // The agent's deathAge is raised by one and then handed to
                    // Formulas.NoMoreNoLess with the limits 18 and 100, the same pair
                    // agent_deathAge_down uses. The actor deathAge cases further down pass 1 and
                    // 100 instead.
                    PlayerData.instance.playerAgent.deathAge = Formulas.NoMoreNoLess(PlayerData.instance.playerAgent.deathAge + 1, 18, 100);
                    break;
                case "agent_deathAge_down":
                    PlayerData.instance.playerAgent.deathAge = Formulas.NoMoreNoLess(PlayerData.instance.playerAgent.deathAge - 1, 18, 100);
                    break;
                case "agent_maxActionPoints_up":
                    // The agent's max counters here are incremented with no limit passed anywhere,
                    // so repeated triggers keep raising them.
                    PlayerData.instance.playerAgent.maxActionPoints++;
                    break;
                case "agent_maxHiredActors_up":
                    PlayerData.instance.playerAgent.maxHiredActors++;
                    break;
                case "agent_maxCommission_up":
                    PlayerData.instance.playerAgent.maxCommission++;
                    break;
                case "agent_maxCommission_down":
                    // maxCommission is decremented with no lower limit in this method, unlike the
                    // actor commission cases, which pass 10 and 20.
                    PlayerData.instance.playerAgent.maxCommission--;
                    break;
                case "agent_maxContacts_up":
                    // One action raises both contact limits; the two IDs that follow raise each
                    // limit on its own.
                    PlayerData.instance.playerAgent.maxContactDirectors++;
                    PlayerData.instance.playerAgent.maxContactStudios++;
                    break;
                case "agent_maxContactDirectors_up":
                    PlayerData.instance.playerAgent.maxContactDirectors++;
                    break;
                case "agent_maxContactStudios_up":
                    PlayerData.instance.playerAgent.maxContactStudios++;
                    break;
                case "agent_maxFoundActors_up":
                    PlayerData.instance.playerAgent.maxFoundActors++;
                    break;
                case "agent_maxFoundAuditions_up":
                    PlayerData.instance.playerAgent.maxFoundAuditions++;
                    break;
                case "agent_maxFoundGigs_up":
                    PlayerData.instance.playerAgent.maxFoundGigs++;
                    break;
                case "agent_maxFoundGatherings_up":
                    PlayerData.instance.playerAgent.maxFoundGatherings++;
                    break;
                case "agent_maxTalks_up":
                    PlayerData.instance.playerAgent.maxTalks++;
                    break;
                case "agent_opinionBoost_up":
                    // Each boost grows by 0.1 per trigger with no limit, so three triggers add 0.3
                    // in total. The literal 0.1 is a double, so the stored sum can carry a tiny
                    // binary rounding error instead of an exact tenth.
                    PlayerData.instance.playerAgent.opinionBoost = PlayerData.instance.playerAgent.opinionBoost + 0.1;
                    break;
                case "agent_contractBoost_up":
                    PlayerData.instance.playerAgent.contractBoost = PlayerData.instance.playerAgent.contractBoost + 0.1;
                    break;
                case "agent_salaryBoost_up":
                    PlayerData.instance.playerAgent.salaryBoost = PlayerData.instance.playerAgent.salaryBoost + 0.1;
                    break;
                case "agent_auditionBoost_up":
                    PlayerData.instance.playerAgent.auditionBoost = PlayerData.instance.playerAgent.auditionBoost + 0.1;
                    break;
                case "agent_fansBoost_up":
                    PlayerData.instance.playerAgent.fansBoost = PlayerData.instance.playerAgent.fansBoost + 0.1;
                    break;
                case "agent_nominationBoost_up":
                    PlayerData.instance.playerAgent.nominationBoost = PlayerData.instance.playerAgent.nominationBoost + 0.1;
                    break;
                case "agent_hiredOpinion_up":
                    // hiredActors holds indexes into PlayerData.instance.actors, and every hired
                    // actor's opinion rises by 5 with the limits 0 and 100. An empty hired list
                    // leaves everything as it was. The lower limit here is 0, while
                    // actor_opinion_up passes 1.
                    foreach (int i in PlayerData.instance.hiredActors)
                    {
                        Actor cur = PlayerData.instance.actors[i];
                        cur.opinion = Formulas.NoMoreNoLess(cur.opinion + 5, 0, 100);
                    }
                    break;
                // The ID is matched exactly as written, with 'Opinon' rather than 'Opinion', so
                // data that sends the other spelling reaches the default branch and is only
                // logged.
                case "agent_hiredOpinon_down":
                    foreach (int i in PlayerData.instance.hiredActors)
                    {
                        Actor cur = PlayerData.instance.actors[i];
                        cur.opinion = Formulas.NoMoreNoLess(cur.opinion - 5, 0, 100);
                    }
                    break;
                // ACTORS
                case "actor_fans_up":
                    // With no target given, one hired actor is drawn at random: Random.Range(0,
                    // Count) returns 0 to Count - 1, so with three hired actors it picks position
                    // 0, 1 or 2 and reads that actor's index from hiredActors. This fallback needs
                    // at least one hired actor to index into.
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    // The local a is declared in this case, but a local in a switch section is in
                    // scope for the whole switch block, which is why later cases assign it without
                    // a type. Removing or moving this case means moving the declaration too.
                    Actor a = PlayerData.instance.actors[targetIndex];
                    // The gain is 5 percent of current fans, rounded up. 1000 fans gives 50, while
                    // 7 fans gives 0.35, which CeilToInt turns into 1, so an actor with any
                    // positive fan count gains at least one, and an actor with 0 fans gains 0.
                    ActorController.IncreaseFans(a.index, Mathf.CeilToInt(a.fans * 0.05f));
                    break;
                case "actor_fans_down":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // The value is computed the same way as in actor_fans_up and is taken off
                    // through IncreaseFans.
                    ActorController.IncreaseFans(a.index, -Mathf.CeilToInt(a.fans * 0.05f));
                    break;
                case "actor_looks_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // The stat is changed first, and the result is then handed with the limits 5
                    // and 100 to Formulas.NoMoreNoLess, whose return value is what gets kept. An
                    // actor at 100 hands on 101, and one at 5 going down hands on 4. Talent and
                    // attitude below follow the same order.
                    a.looks++;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_looks_down":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.looks--;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_talent_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent++;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_talent_down":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent--;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_attitude_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude++;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_attitude_down":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude--;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_looks_up5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // The +5 variants change the stat in one step before the same limits apply:
                    // looks of 97 become 102 before NoMoreNoLess sees the value together with 5
                    // and 100.
                    a.looks = a.looks + 5;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_looks_down5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // Going down by 5 from 8 gives 3, below the lower limit of 5, so the -5 and
                    // -20 cases can hand NoMoreNoLess values under 5.
                    a.looks = a.looks - 5;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_talent_up5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent = a.talent + 5;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_talent_down5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent = a.talent - 5;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_attitude_up5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude = a.attitude + 5;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_attitude_down5":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude = a.attitude - 5;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_looks_up20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // The +20 variants follow the same pattern; from 90, the value handed on is
                    // 110.
                    a.looks = a.looks + 20;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_looks_down20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.looks = a.looks - 20;
                    a.looks = Formulas.NoMoreNoLess(a.looks, 5, 100);
                    break;
                case "actor_talent_up20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent = a.talent + 20;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_talent_down20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.talent = a.talent - 20;
                    a.talent = Formulas.NoMoreNoLess(a.talent, 5, 100);
                    break;
                case "actor_attitude_up20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude = a.attitude + 20;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_attitude_down20":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.attitude = a.attitude - 20;
                    a.attitude = Formulas.NoMoreNoLess(a.attitude, 5, 100);
                    break;
                case "actor_comedy_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    // The return value of BoostGenre replaces a.genres outright, so this case
                    // keeps only what BoostGenre hands back for the named genre.
                    a.genres = ActorController.BoostGenre(a.genres, "comedy");
                    break;
                case "actor_romance_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.genres = ActorController.BoostGenre(a.genres, "romance");
                    break;
                case "actor_drama_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.genres = ActorController.BoostGenre(a.genres, "drama");
                    break;
                case "actor_thriller_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.genres = ActorController.BoostGenre(a.genres, "thriller");
                    break;
                case "actor_horror_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];    
                    a.genres = ActorController.BoostGenre(a.genres, "horror");
                    break;
                case "actor_action_up":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    a.genres = ActorController.BoostGenre(a.genres, "action");                    
                    break;
                case "actor_skill_accents_add":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    // Skill cases pass the index, not the Actor object, to
                    // ActorController.AddSkill and RemoveSkill. They still use the random
                    // hired-actor fallback when no target is given.
                    ActorController.AddSkill(targetIndex, "accents");
                    break;
                case "actor_skill_accents_remove":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.RemoveSkill(targetIndex, "accents");
                    break;
                case "actor_skill_combat_add":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.AddSkill(targetIndex, "combat");
                    break;
                case "actor_skill_combat_remove":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.RemoveSkill(targetIndex, "combat");
                    break;
                case "actor_skill_riding_add":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.AddSkill(targetIndex, "riding");
                    break;
                case "actor_skill_riding_remove":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.RemoveSkill(targetIndex, "riding");
                    break;
                case "actor_skill_dancing_add":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.AddSkill(targetIndex, "dancing");
                    break;
                case "actor_skill_dancing_remove":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.RemoveSkill(targetIndex, "dancing");
                    break;
                case "actor_skill_singing_add":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.AddSkill(targetIndex, "singing");
                    break;
                case "actor_skill_singing_remove":
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    ActorController.RemoveSkill(targetIndex, "singing");
                    break;
                case "actor_commission_up":
                    // From here down, the actor cases have no random fallback and index
                    // PlayerData.instance.actors with targetIndex as given, so callers must pass a
                    // real actor index. Commission changes apply only to hired actors and are
                    // handed on with the limits 10 and 20; a non-hired actor is left untouched.
                    Actor actor = PlayerData.instance.actors[targetIndex];
                    if (actor.hired == true)
                    {
                        actor.commission = Formulas.NoMoreNoLess(actor.commission + 1, 10, 20);
                    }
                    break;
                case "actor_commission_down":
                    // Each case from here on declares its own differently named local, such as ac,
                    // act and actr, because every local in the switch block shares one scope and a
                    // name cannot be declared twice.
                    Actor ac = PlayerData.instance.actors[targetIndex];
                    if (ac.hired == true)
                    {
                        ac.commission = Formulas.NoMoreNoLess(ac.commission - 1, 10, 20);
                    }
                    break;
                case "actor_opinion_up":
                    Actor act = PlayerData.instance.actors[targetIndex];
                    // Actor opinion moves in steps of 5 with the limits 1 and 100, unlike the
                    // hired-actor loop earlier, which passes 0 as the lower limit.
                    act.opinion = Formulas.NoMoreNoLess(act.opinion + 5, 1, 100);
                    break;
                case "actor_opinion_down":
                    Actor actr = PlayerData.instance.actors[targetIndex];
                    actr.opinion = Formulas.NoMoreNoLess(actr.opinion - 5, 1, 100);
                    break;
                case "actor_opinion_love":
                    // The love and hate cases set opinion directly to 90 or 10, overwriting any
                    // earlier value without going through NoMoreNoLess.
                    PlayerData.instance.actors[targetIndex].opinion = 90;
                    break;
                case "actor_opinion_hate":
                    PlayerData.instance.actors[targetIndex].opinion = 10;
                    break;
                case "actor_contact_add":
                    // The existence check stops a second contact entry for the same actor, so
                    // triggering this twice adds the contact once. The removal case below calls
                    // RemoveContactActor with no check.
                    if (PlayerData.instance.ContactActorExists(targetIndex) == false)
                    {
                        ActorController.AddContact(targetIndex);
                    }
                    break;
                case "actor_contact_remove":
                    PlayerData.instance.RemoveContactActor(targetIndex);
                    break;
                case "actor_deathAge_up":
                    Actor olderActor = PlayerData.instance.actors[targetIndex];
                    // Actor deathAge changes by one and is then handed on with the limits 1 and
                    // 100, a wider pair than the agent's 18 and 100.
                    olderActor.deathAge++;
                    olderActor.deathAge = Formulas.NoMoreNoLess(olderActor.deathAge, 1, 100);
                    break;
                case "actor_deathAge_down":
                    Actor youngerActor = PlayerData.instance.actors[targetIndex];
                    youngerActor.deathAge--;
                    youngerActor.deathAge = Formulas.NoMoreNoLess(youngerActor.deathAge, 1, 100);
                    break;
                case "actor_away_pregnant":
                    // ChangeAway runs only when gender is exactly the string female and the
                    // actor_trait_transgender_no condition holds for this index; if either test
                    // fails, no away change is made.
                    if (PlayerData.instance.actors[targetIndex].gender == "female" && Conditions.CheckSingleCondition("actor_trait_transgender_no", targetIndex) == true)
                    {
                        ActorController.ChangeAway(targetIndex, "pregnant", 30);
                    }
                    // AddTrait sits outside the if, so the parent trait is added whether or not
                    // the away change happened.
                    ActorController.AddTrait(targetIndex, "parent");
                    break;
                case "actor_away_rehab":
                    // Integer Random.Range excludes its upper bound, so ChangeAway receives 2 to 7
                    // here, 2 to 4 for holiday and 4 to 11 for hospital.
                    ActorController.ChangeAway(targetIndex, "rehab",  UnityEngine.Random.Range(2, 8));
                    break;
                case "actor_away_holiday":
                    ActorController.ChangeAway(targetIndex, "holiday", UnityEngine.Random.Range(2, 5));
                    break;
                case "actor_away_hospital":
                    ActorController.ChangeAway(targetIndex, "hospital", UnityEngine.Random.Range(4, 12));
                    break;
                case "actor_away_dead":
                    // actor_away_dead and actor_dies both call ActorController.ActorDies, so
                    // either ID has the same effect.
                    ActorController.ActorDies(targetIndex);
                    break;
                case "actor_away_retired":
                    // retired, prison and relocated pass 1000 as the third argument, while jail
                    // and hiding pass -1. Jail and prison also add the criminal trait after the
                    // away change.
                    ActorController.ChangeAway(targetIndex, "retired", 1000);
                    break;
                case "actor_away_jail":
                    ActorController.ChangeAway(targetIndex, "jail", -1);
                    ActorController.AddTrait(targetIndex, "criminal");
                    break;
                case "actor_away_prison":
                    ActorController.ChangeAway(targetIndex, "prison", 1000);
                    ActorController.AddTrait(targetIndex, "criminal");
                    break;
                case "actor_away_hiding":
                    ActorController.ChangeAway(targetIndex, "hiding", -1);
                    break;
                case "actor_away_relocated":
                    ActorController.ChangeAway(targetIndex, "relocated", 1000);
                    break;
                case "actor_away_return":
                    // ReturnActor takes only the index; this is the one away case that does not
                    // call ChangeAway.
                    ActorController.ReturnActor(targetIndex);
                    break;
                case "actor_dies":
                    ActorController.ActorDies(targetIndex);
                    break;
                case "actor_hire":
                    // HireActor gets the fixed arguments 15 and 100 on top of the index; unlike
                    // the commission cases, nothing here reads the actor's hired flag first.
                    ActorController.HireActor(targetIndex, 15, 100);
                    break;
                case "actor_fire":
                    ActorController.FireActor(targetIndex);
                    break;
                case "actor_quits":
                    ActorController.ActorQuits(targetIndex);
                    break;
                case "actor_gender_swap":
                    // Only the strings male and female are swapped. Any other gender value stays
                    // as it is, but the avatar and names below are still regenerated.
                    if (targetIndex == -1)
                    {
                        targetIndex = PlayerData.instance.hiredActors[UnityEngine.Random.Range(0, PlayerData.instance.hiredActors.Count)];
                    }
                    a = PlayerData.instance.actors[targetIndex];
                    if (a.gender == "male")
                    {
                        a.gender = "female";
                    }else if (a.gender == "female")
                    {
                        a.gender = "male";
                    }
                    // skinColor is read before the avatar is replaced, because GenerateNewAvatar's
                    // result overwrites a.avatar. Writing it back afterwards keeps the old skin
                    // colour while the rest of the avatar is new.
                    double skinColor = a.avatar.skinColor;
                    a.avatar = AvatarGenerator.GenerateNewAvatar(a.gender, a.age, a.cultureID);
                    a.avatar.skinColor = skinColor;
                    // The first name comes from the new gender and the culture, and the last name
                    // is regenerated from the culture as well, so the actor ends up with a fresh
                    // full name.
                    a.firstName = ActorGenerator.GenerateFirstName(a.gender, a.cultureID);
                    a.lastName = ActorGenerator.GenerateLastName(a.cultureID);
                    break;
                case "actor_avatar_randomBeard":
                    a = PlayerData.instance.actors[targetIndex];
                    // Avatar cases index actors directly with no random fallback, and only male
                    // actors get a new beard. The loop redraws until the index differs from the
                    // current one, so the beard always changes, and maleBeards needs at least two
                    // entries for the loop to finish.
                    if (a.gender == "male")
                    {
                        int beardIndex = a.avatar.beardIndex;
                        int newBeardIndex = beardIndex;
                        while (newBeardIndex == beardIndex)
                        {
                            newBeardIndex = UnityEngine.Random.Range(0, AvatarData.instance.maleBeards.Count);                            
                        }
                        a.avatar.beardIndex = newBeardIndex;
                    }                    
                    break;
                case "actor_avatar_bald":
                    a = PlayerData.instance.actors[targetIndex];
                    // This case sets index 0 for hair; the random hair draws below start at 1, so
                    // they never pick it.
                    a.avatar.hairIndex = 0;
                    break;
                case "actor_avatar_randomHair":
                    a = PlayerData.instance.actors[targetIndex];
                    int hairIndex = a.avatar.hairIndex;
                    int newHairIndex = hairIndex;
                    // The draw list depends on gender. An actor whose gender is neither string
                    // keeps newHairIndex equal to the old value, so the assignment below changes
                    // nothing.
                    if (a.gender == "male")
                    {
                        // Random.Range(1, Count) gives 1 to Count - 1, and the loop repeats until
                        // the draw differs from the current index. A bald actor at index 0 needs a
                        // Count of 2, while an actor already on index 1 or higher needs a Count of
                        // 3 or more for the loop to end.
                        while (newHairIndex == hairIndex)
                        {
                            newHairIndex = UnityEngine.Random.Range(1, AvatarData.instance.maleHairs.Count);
                        }                        
                    }
                    if (a.gender == "female")
                    {
                        while (newHairIndex == hairIndex)
                        {
                            newHairIndex = UnityEngine.Random.Range(1, AvatarData.instance.femaleHairs.Count);
                        }
                    }
                    a.avatar.hairIndex = newHairIndex;
                    break;
                case "actor_avatar_randomHairColor":
                    a = PlayerData.instance.actors[targetIndex];
                    int hairColorIndex = a.avatar.hairColorIndex;
                    int newHairColorIndex = hairColorIndex;
                    while (newHairColorIndex == hairColorIndex)
                    {
                        // Colours are drawn from 2 upward, so 0 and 1 are never picked; 1 is the
                        // value actor_avatar_whiteHair sets. With a hairColors.Count of 6, the
                        // draw is 2 to 5, and the loop again repeats until the index differs from
                        // the current one.
                        newHairColorIndex = UnityEngine.Random.Range(2, AvatarData.instance.hairColors.Count);
                    }
                    a.avatar.hairColorIndex = newHairColorIndex;
                    break;
                case "actor_avatar_whiteHair":
                    a = PlayerData.instance.actors[targetIndex];
                    a.avatar.hairColorIndex = 1;
                    break;
                case "actor_trait_activist_add":
                    // Trait cases forward the target index and a lowercase trait name to AddTrait
                    // or RemoveTrait; this method does not check whether the trait is already
                    // present or absent.
                    ActorController.AddTrait(targetIndex, "activist");
                    break;
                case "actor_trait_activist_remove":
                    ActorController.RemoveTrait(targetIndex, "activist");
                    break;
                case "actor_trait_addict_add":
                    ActorController.AddTrait(targetIndex, "addict");
                    break;
                case "actor_trait_addict_remove":
                    ActorController.RemoveTrait(targetIndex, "addict");
                    break;
                case "actor_trait_anorexic_add":
                    ActorController.AddTrait(targetIndex, "anorexic");
                    break;
                case "actor_trait_anorexic_remove":
                    ActorController.RemoveTrait(targetIndex, "anorexic");
                    break;
                // The IDs spell 'alcholic' while the trait name passed on is 'alcoholic', so data
                // must use the ID spelling and the trait is stored under the other one.
                case "actor_trait_alcholic_add":
                    ActorController.AddTrait(targetIndex, "alcoholic");
                    break;
                case "actor_trait_alcholic_remove":
                    ActorController.RemoveTrait(targetIndex, "alcoholic");
                    break;
                case "actor_trait_bigot_add":
                    ActorController.AddTrait(targetIndex, "bigot");
                    break;
                case "actor_trait_bigot_remove":
                    ActorController.RemoveTrait(targetIndex, "bigot");
                    break;
                case "actor_trait_creative_add":
                    ActorController.AddTrait(targetIndex, "creative");
                    break;
                case "actor_trait_creative_remove":
                    ActorController.RemoveTrait(targetIndex, "creative");
                    break;
                case "actor_trait_criminal_add":
                    ActorController.AddTrait(targetIndex, "criminal");
                    break;
                case "actor_trait_criminal_remove":
                    ActorController.RemoveTrait(targetIndex, "criminal");
                    break;
                case "actor_trait_depressed_add":
                    ActorController.AddTrait(targetIndex, "depressed");
                    break;
                case "actor_trait_depressed_remove":
                    ActorController.RemoveTrait(targetIndex, "depressed");
                    break;
                case "actor_trait_dimwit_add":
                    ActorController.AddTrait(targetIndex, "dimwit");
                    break;
                case "actor_trait_dimwit_remove":
                    ActorController.RemoveTrait(targetIndex, "dimwit");
                    break;
                case "actor_trait_fanatic_add":
                    ActorController.AddTrait(targetIndex, "fanatic");
                    break;
                case "actor_trait_fanatic_remove":
                    ActorController.RemoveTrait(targetIndex, "fanatic");
                    break;
                case "actor_trait_flirty_add":
                    ActorController.AddTrait(targetIndex, "flirty");
                    break;
                case "actor_trait_flirty_remove":
                    ActorController.RemoveTrait(targetIndex, "flirty");
                    break;
                case "actor_trait_gambler_add":
                    ActorController.AddTrait(targetIndex, "gambler");
                    break;
                case "actor_trait_gambler_remove":
                    ActorController.RemoveTrait(targetIndex, "gambler");
                    break;
                case "actor_trait_homosexual_add":
                    ActorController.AddTrait(targetIndex, "homosexual");
                    break;
                case "actor_trait_homosexual_remove":
                    ActorController.RemoveTrait(targetIndex, "homosexual");
                    break;
                case "actor_trait_insane_add":
                    ActorController.AddTrait(targetIndex, "insane");
                    break;
                case "actor_trait_insane_remove":
                    ActorController.RemoveTrait(targetIndex, "insane");
                    break;
                case "actor_trait_leftist_add":
                    ActorController.AddTrait(targetIndex, "leftist");
                    break;
                case "actor_trait_leftist_remove":
                    ActorController.RemoveTrait(targetIndex, "leftist");
                    break;
                case "actor_trait_married_add":
                    ActorController.AddTrait(targetIndex, "married");
                    break;
                case "actor_trait_married_remove":
                    ActorController.RemoveTrait(targetIndex, "married");
                    break;
                case "actor_trait_obese_add":
                    ActorController.AddTrait(targetIndex, "obese");
                    break;
                case "actor_trait_obese_remove":
                    ActorController.RemoveTrait(targetIndex, "obese");
                    break;
                case "actor_trait_paranoid_add":
                    ActorController.AddTrait(targetIndex, "paranoid");
                    break;
                case "actor_trait_paranoid_remove":
                    ActorController.RemoveTrait(targetIndex, "paranoid");
                    break;
                case "actor_trait_parent_add":
                    ActorController.AddTrait(targetIndex, "parent");
                    break;
                case "actor_trait_parent_remove":
                    ActorController.RemoveTrait(targetIndex, "parent");
                    break;
                case "actor_trait_partyanimal_add":
                    ActorController.AddTrait(targetIndex, "partyanimal");
                    break;
                case "actor_trait_partyanimal_remove":
                    ActorController.RemoveTrait(targetIndex, "partyanimal");
                    break;
                case "actor_trait_pervert_add":
                    ActorController.AddTrait(targetIndex, "pervert");
                    break;
                case "actor_trait_pervert_remove":
                    ActorController.RemoveTrait(targetIndex, "pervert");
                    break;
                case "actor_trait_rightist_add":
                    ActorController.AddTrait(targetIndex, "rightist");
                    break;
                case "actor_trait_rightist_remove":
                    ActorController.RemoveTrait(targetIndex, "rightist");
                    break;
                case "actor_trait_superstitious_add":
                    ActorController.AddTrait(targetIndex, "superstitious");
                    break;
                case "actor_trait_superstitious_remove":
                    ActorController.RemoveTrait(targetIndex, "superstitious");
                    break;
                case "actor_trait_surgery_add":
                    ActorController.AddTrait(targetIndex, "surgery");
                    break;
                case "actor_trait_surgery_remove":
                    ActorController.RemoveTrait(targetIndex, "surgery");
                    break;
                case "actor_trait_transgender_add":
                    ActorController.AddTrait(targetIndex, "transgender");
                    break;
                case "actor_trait_transgender_remove":
                    ActorController.RemoveTrait(targetIndex, "transgender");
                    break;
                // The numbered custom traits follow the same add and remove pattern, with custom1
                // to custom9 passed as trait names.
                case "actor_trait_custom1_add":
                    ActorController.AddTrait(targetIndex, "custom1");
                    break;
                case "actor_trait_custom1_remove":
                    ActorController.RemoveTrait(targetIndex, "custom1");
                    break;
                case "actor_trait_custom2_add":
                    ActorController.AddTrait(targetIndex, "custom2");
                    break;
                case "actor_trait_custom2_remove":
                    ActorController.RemoveTrait(targetIndex, "custom2");
                    break;
                case "actor_trait_custom3_add":
                    ActorController.AddTrait(targetIndex, "custom3");
                    break;
                case "actor_trait_custom3_remove":
                    ActorController.RemoveTrait(targetIndex, "custom3");
                    break;
                case "actor_trait_custom4_add":
                    ActorController.AddTrait(targetIndex, "custom4");
                    break;
                case "actor_trait_custom4_remove":
                    ActorController.RemoveTrait(targetIndex, "custom4");
                    break;
                case "actor_trait_custom5_add":
                    ActorController.AddTrait(targetIndex, "custom5");
                    break;
                case "actor_trait_custom5_remove":
                    ActorController.RemoveTrait(targetIndex, "custom5");
                    break;
                case "actor_trait_custom6_add":
                    ActorController.AddTrait(targetIndex, "custom6");
                    break;
                case "actor_trait_custom6_remove":
                    ActorController.RemoveTrait(targetIndex, "custom6");
                    break;
                case "actor_trait_custom7_add":
                    ActorController.AddTrait(targetIndex, "custom7");
                    break;
                case "actor_trait_custom7_remove":
                    ActorController.RemoveTrait(targetIndex, "custom7");
                    break;
                case "actor_trait_custom8_add":
                    ActorController.AddTrait(targetIndex, "custom8");
                    break;
                case "actor_trait_custom8_remove":
                    ActorController.RemoveTrait(targetIndex, "custom8");
                    break;
                case "actor_trait_custom9_add":
                    ActorController.AddTrait(targetIndex, "custom9");
                    break;
                case "actor_trait_custom9_remove":
                    ActorController.RemoveTrait(targetIndex, "custom9");
                    break;
                // DIRECTORS
                case "director_contact_add":
                    // Director contacts use the same exists-then-add guard against duplicates as
                    // actor contacts, and removal calls RemoveContactDirector with no check.
                    if (PlayerData.instance.ContactDirectorExists(targetIndex) == false)
                    {
                        DirectorController.AddContact(targetIndex);
                    }
                    break;
                case "director_contact_remove":
                    PlayerData.instance.RemoveContactDirector(targetIndex);
                    break;
                case "director_stars_up":
                    Director d1 = PlayerData.instance.directors[targetIndex];
                    // Director stars move by 2 and are then handed on with the limits 1 and 50.
                    // From 49 the value handed on is 51, and from 2 going down it is 0.
                    d1.stars = d1.stars + 2;
                    d1.stars = Formulas.NoMoreNoLess(d1.stars, 1, 50);
                    break;
                case "director_stars_down":
                    Director d2 = PlayerData.instance.directors[targetIndex];
                    d2.stars = d2.stars - 2;
                    d2.stars = Formulas.NoMoreNoLess(d2.stars, 1, 50);
                    break;
                case "director_opinion_up":
                    Director d3 = PlayerData.instance.directors[targetIndex];
                    d3.opinion = Formulas.NoMoreNoLess(d3.opinion + 5, 1, 100);
                    break;
                case "director_opinion_down":
                    Director d4 = PlayerData.instance.directors[targetIndex];
                    d4.opinion = Formulas.NoMoreNoLess(d4.opinion - 5, 1, 100);
                    break;
                case "director_opinion_love":
                    // As with actors, love and hate overwrite opinion with 90 or 10 directly.
                    PlayerData.instance.directors[targetIndex].opinion = 90;
                    break;
                case "director_opinion_hate":
                    PlayerData.instance.directors[targetIndex].opinion = 10;
                    break;
                case "director_generateAudition":
                    // The director's index goes in the second argument of
                    // ProjectGenerator.CreateNew, with -1 in the first; studio_generateAudition
                    // below uses the opposite order.
                    ProjectGenerator.CreateNew(-1, targetIndex);
                    break;
                // STUDIOS        
                case "studio_contact_add":
                    // Studio contacts use the same exists-then-add guard as actors and directors.
                    if (PlayerData.instance.ContactStudioExists(targetIndex) == false)
                    {
                        StudioController.AddContact(targetIndex);
                    }
                    break;
                case "studio_contact_remove":
                    PlayerData.instance.RemoveContactStudio(targetIndex);
                    break;
                case "studio_stars_up":
                    Studio s1 = PlayerData.instance.studios[targetIndex];
                    // Studio stars use the same step of 2 and the same limits of 1 and 50 as
                    // director stars.
                    s1.stars = s1.stars + 2;
                    s1.stars = Formulas.NoMoreNoLess(s1.stars, 1, 50);
                    break;
                case "studio_stars_down":
                    Studio s2 = PlayerData.instance.studios[targetIndex];
                    s2.stars = s2.stars - 2;
                    s2.stars = Formulas.NoMoreNoLess(s2.stars, 1, 50);
                    break;
                case "studio_opinion_up":
                    Studio s3 = PlayerData.instance.studios[targetIndex];
                    s3.opinion = Formulas.NoMoreNoLess(s3.opinion + 5, 1, 100);
                    break;
                case "studio_opinion_down":
                    Studio s4 = PlayerData.instance.studios[targetIndex];
                    s4.opinion = Formulas.NoMoreNoLess(s4.opinion - 5, 1, 100);
                    break;
                case "studio_opinion_love":
                    PlayerData.instance.studios[targetIndex].opinion = 90;
                    break;
                case "studio_opinion_hate":
                    PlayerData.instance.studios[targetIndex].opinion = 10;
                    break;
                case "studio_generateAudition":
                    ProjectGenerator.CreateNew(targetIndex, -1);
                    break;
                // ROLE / PROJECT actions
                case "role_remove": 
                    Actor actorr = PlayerData.instance.actors[targetIndex];
                    // An actor whose currentRole is -1 is skipped. return leaves TriggerAction
                    // entirely rather than just the switch, but nothing follows the switch, so it
                    // acts like break, and TriggerAllActions still moves on to the next ID.
                    if (actorr.currentRole == -1) return;
                    // ReplaceActor is given the role index taken from the actor, not the actor
                    // index.
                    RoleController.ReplaceActor(actorr.currentRole);
                    break;
                case "project_cancel":
                    Actor actorp = PlayerData.instance.actors[targetIndex];
                    if (actorp.currentRole == -1) return;
                    // The project is found through the actor's role, so an actor whose currentRole
                    // is 3 cancels the project that roles[3].projectIndex points to.
                    ProjectController.CancelProject(PlayerData.instance.roles[actorp.currentRole].projectIndex);
                    break;
                // These IDs are recognised but do nothing, which keeps them out of the default
                // branch's log line; the Triggering Action line is still written.
                case "":
                    break;
                case "audition_assign":
                    break;
                case "audition_remove":
                    break;
                case "role_audition":
                    break;
                case "role_assign":
                    break;
                default:
                    // Unknown IDs change no state. They are logged and the method returns
                    // normally, so a misspelled ID in data shows up only in the log.
                    Debug.Log("Could not find action type: " + actionID);
                    break;
            }
        }
    }
}
