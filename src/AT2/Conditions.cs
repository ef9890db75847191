/*
 * Decides whether text condition keywords hold for the current game state. CheckAllConditions
 * takes a list of keywords and passes each one, with one shared targetIndex, to
 * CheckSingleCondition. It reports success only when every keyword passed. CheckSingleCondition
 * maps one keyword through a large string switch to a single comparison against
 * PlayerData.instance: an actor, director or studio picked by targetIndex, the player agent's
 * stars and contact lists, cash, or the current week. The class keeps no fields, so each answer
 * reflects PlayerData.instance as it is at call time, and an unrecognised keyword is logged and
 * counts as failed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace AT2
{
    /// <summary>
    /// Has only static methods and no fields, so nothing is cached between calls and every result
    /// is computed fresh from PlayerData.instance.
    /// </summary>
    public class Conditions
    {
        /// <summary>
        /// Returns true only when every keyword in the list passes for the same target, and a null
        /// or empty list returns true. targetIndex defaults to -1, which suits keywords that never
        /// index an entity (agent_, time_ and the empty keyword); an actor_, director_ or studio_
        /// keyword evaluated with -1 would look up element -1. Example: ["actor_male",
        /// "time_week_05"] for a male actor while currentWeek is 3 gives count 2 and passedCount 1,
        /// so the result is false.
        /// </summary>
        public static bool CheckAllConditions(List<string> conditionsID, int targetIndex = -1)
        {
            // count is fixed before the loop and compared with passedCount afterwards. A keyword
            // listed twice is evaluated twice against the same state, so it adds to both totals
            // alike and never changes the outcome on its own.
            int count = conditionsID != null ? conditionsID.Count : 0;
            // Incremented once per passing keyword; since each element is visited exactly once it
            // can never exceed count.
            int passedCount = 0;
            // Guards both null and empty input; for a null list the 0 held in count is never used,
            // because control goes to the else branch and returns true.
            if (conditionsID != null && conditionsID.Count > 0)
            {
                // The loop does not stop at the first failure: every keyword is evaluated, so an
                // unknown keyword later in the list is still logged, and an exception thrown by
                // any keyword still escapes even after an earlier one has already failed.
                foreach (string conditionID in conditionsID)
                {
                    // Each keyword is judged alone with the same targetIndex, so one list cannot
                    // test two different actors; if a list mixes actor, director and studio
                    // keywords, the same number is used as an index into each of those
                    // collections.
                    if (Conditions.CheckSingleCondition(conditionID, targetIndex))
                        ++passedCount;
                }
                // Equality means no keyword failed; with three keywords and two passes, 3 is not
                // equal to 2 and the result is false.
                return count == passedCount;
            }
            else return true;
        }

        /// <summary>
        /// Evaluates one keyword. Most cases assign passed and break to the single return at the
        /// end, while the two role-type cases return directly. targetIndex is read only by keywords
        /// beginning actor_, director_ or studio_; agent_ and time_ keywords and the empty keyword
        /// ignore it.
        /// </summary>
        public static bool CheckSingleCondition(string conditionID, int targetIndex)
        {
            // Starts false, so a path that breaks without assigning it, such as a role-type case
            // for an actor with no role, reports failure.
            bool passed = false;
            // The three locals are declared once above the switch because all switch sections
            // share one scope in C#, and declaring actor inside each case would be a duplicate
            // declaration. Each case assigns the one it needs before reading it.
            Actor actor;
            Director director;
            Studio studio;

            // A C# string switch compares exact text, ordinally and case-sensitively, so
            // "Actor_male" or a keyword with a trailing space reaches the default case. A null
            // conditionID matches none of the labels, not even the empty one, and also lands in
            // default.
            switch (conditionID)
            {
                // An empty keyword passes without reading any state, so a blank entry in a list
                // does not change the list's outcome.
                case "":
                    passed = true;
                    break;
                // For whole-number ages the three bands split ages cleanly: 29 is young, 30
                // through 60 are medium, 61 and above are old, so each such age passes exactly one
                // of them.
                case "actor_age_old":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age > 60;
                    break;
                // Both bounds are strict: age < 61 && age > 29 admits 30 and 60 but rejects 29 and
                // 61.
                case "actor_age_medium":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 61 && actor.age > 29;
                    break;
                // Strict below 30, so an actor aged exactly 30 is medium, not young.
                case "actor_age_young":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 30;
                    break;
                // The min keywords use a strict greater-than, so actor_age_min30 needs age 31 or
                // more and an actor aged exactly 30 fails it; actor_age_min60 is the same test as
                // actor_age_old.
                case "actor_age_min30":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age > 30;
                    break;
                case "actor_age_min40":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age > 40;
                    break;
                case "actor_age_min50":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age > 50;
                    break;
                case "actor_age_min60":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age > 60;
                    break;
                // The max keywords are strict too: max30 passes ages up to 29, so an actor aged
                // exactly 30 fails both min30 and max30. actor_age_max30 is the same test as
                // actor_age_young.
                case "actor_age_max30":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 30;
                    break;
                case "actor_age_max40":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 40;
                    break;
                case "actor_age_max50":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 50;
                    break;
                case "actor_age_max60":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.age < 60;
                    break;
                // Compares the actor's stars with the player agent's stars using strict
                // inequalities, so an actor with exactly the agent's stars fails both belowAgent
                // and aboveAgent. The director and studio versions further down use <= and >=
                // instead.
                case "actor_stars_belowAgent":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < PlayerData.instance.playerAgent.stars;
                    break;
                case "actor_stars_aboveAgent":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > PlayerData.instance.playerAgent.stars;
                    break;
                // For whole-number stars the stars_N bands are ten wide and share their edge
                // values: stars_1 is below 11, stars_2 is 10 through 20. An actor with 10 stars
                // passes both stars_1 and stars_2, and 20 passes both stars_2 and stars_3. stars_1
                // is the same test as maxStars_1.
                case "actor_stars_1":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < 11;
                    break;
                case "actor_stars_2":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 9 && actor.stars < 21;
                    break;
                case "actor_stars_3":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 19 && actor.stars < 31;
                    break;
                case "actor_stars_4":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 29 && actor.stars < 41;
                    break;
                // stars_5 covers 40 through 50; a value above 50 passes none of the five bands.
                case "actor_stars_5":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 39 && actor.stars < 51;
                    break;
                // Each minStars keyword is strict: minStars_2 needs more than 19, so 20 passes and
                // 19 fails. minStars_0 only excludes a value of zero or below.
                case "actor_minStars_0":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 0;
                    break;
                case "actor_minStars_1":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 9;
                    break;
                case "actor_minStars_2":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 19;
                    break;
                case "actor_minStars_3":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 29;
                    break;
                case "actor_minStars_4":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars > 39;
                    break;
                // maxStars_N passes values up to N times ten: maxStars_3 is stars < 31, so 30
                // passes and 31 fails. Listed together with the minStars keyword one step lower,
                // it reproduces the matching band, for example minStars_2 plus maxStars_3 gives
                // the same 20 through 30 as stars_3.
                case "actor_maxStars_1":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < 11;
                    break;
                case "actor_maxStars_2":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < 21;
                    break;
                case "actor_maxStars_3":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < 31;
                    break;
                case "actor_maxStars_4":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars < 41;
                    break;
                // The actor version writes this bound as <= 50, while the director and studio
                // versions use < 51; for whole-number stars both admit 50 and reject 51.
                case "actor_maxStars_5":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.stars <= 50;
                    break;
                // Gender is matched against exact lower-case strings; a value stored in any other
                // form passes neither actor_male nor actor_female.
                case "actor_male":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.gender == "male";
                    break;
                case "actor_female":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.gender == "female";
                    break;
                // Reads the hired flag directly; actor_hired_no is its exact complement for any
                // actor.
                case "actor_hired":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.hired;
                    break;
                case "actor_hired_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.hired;
                    break;
                // The contact keywords hand targetIndex to PlayerData.ContactActorExists instead
                // of reading actors[targetIndex], so these two cases do not index the actor list
                // themselves.
                case "actor_contacts":
                    passed = PlayerData.instance.ContactActorExists(targetIndex);
                    break;
                case "actor_contacts_no":
                    passed = !PlayerData.instance.ContactActorExists(targetIndex);
                    break;
                // Actors carry a busy flag of their own, whereas the director busy keywords derive
                // busyness from currentProjectIndex.
                case "actor_busy":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.busy;
                    break;
                case "actor_busy_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.busy;
                    break;
                // The 40/60 thresholds used for looks, talent, attitude and opinion leave a middle
                // band: a value from 40 through 60 passes neither the low nor the high keyword.
                // Both tests are strict, so exactly 40 is not low and exactly 60 is not high.
                case "actor_looks_low":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.looks < 40;
                    break;
                case "actor_looks_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.looks > 60;
                    break;
                case "actor_talent_low":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.talent < 40;
                    break;
                case "actor_talent_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.talent > 60;
                    break;
                case "actor_attitude_low":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.attitude < 40;
                    break;
                case "actor_attitude_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.attitude > 60;
                    break;
                // Genre keywords read fixed positions in actor.genres: comedy 0, romance 1, drama
                // 2, thriller 3, horror 4, action 5. The position alone ties a keyword to a genre,
                // so genres must hold at least six entries in this order. Only a high test exists,
                // strictly above 60.
                case "actor_comedy_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[0] > 60;
                    break;
                case "actor_romance_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[1] > 60;
                    break;
                case "actor_drama_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[2] > 60;
                    break;
                case "actor_thriller_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[3] > 60;
                    break;
                case "actor_horror_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[4] > 60;
                    break;
                case "actor_action_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.genres[5] > 60;
                    break;
                // likes holds a single value, so an actor passes at most one of the film, tv and
                // theater keywords; the comparison is exact and case-sensitive.
                case "actor_likes_film":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.likes == "film";
                    break;
                case "actor_likes_tv":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.likes == "tv";
                    break;
                case "actor_likes_theater":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.likes == "theater";
                    break;
                // Skill keywords ask List.Exists for an exact string match, so skills must be
                // non-null. A skill listed twice in it makes no difference.
                case "actor_skill_singing":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.skills.Exists(x => x == "singing");
                    break;
                case "actor_skill_dancing":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.skills.Exists(x => x == "dancing");
                    break;
                case "actor_skill_riding":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.skills.Exists(x => x == "riding");
                    break;
                case "actor_skill_combat":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.skills.Exists(x => x == "combat");
                    break;
                case "actor_skill_accents":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.skills.Exists(x => x == "accents");
                    break;
                // Each _no skill keyword negates the same lookup, so for any actor a skill keyword
                // and its _no partner always give opposite answers.
                case "actor_skill_singing_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.skills.Exists(x => x == "singing");
                    break;
                case "actor_skill_dancing_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.skills.Exists(x => x == "dancing");
                    break;
                case "actor_skill_riding_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.skills.Exists(x => x == "riding");
                    break;
                case "actor_skill_combat_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.skills.Exists(x => x == "combat");
                    break;
                case "actor_skill_accents_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.skills.Exists(x => x == "accents");
                    break;
                // opinion uses the same strict 40/60 split as looks and talent; an opinion of 50
                // passes neither keyword.
                case "actor_opinion_high":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.opinion > 60;
                    break;
                case "actor_opinion_low":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.opinion < 40;
                    break;
                // Only the exact status text "auditioning" passes, and there is no _no keyword for
                // it.
                case "actor_auditioning":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.status == "auditioning";
                    break;
                // currentRole of -1 is treated as no role; any other value is used further down as
                // an index into PlayerData.instance.roles by the role-type cases.
                case "actor_project":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.currentRole != -1;
                    break;
                // Exact complement of actor_project: passes only while currentRole is -1.
                case "actor_project_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.currentRole == -1;
                    break;
                // With no role this case breaks out with passed still false, so the keyword fails
                // instead of indexing roles with -1. Otherwise it returns straight from the role
                // lookup.
                case "actor_role_lead":
                    actor = PlayerData.instance.actors[targetIndex];
                    if (actor.currentRole == -1)
                        break;
                    return PlayerData.instance.roles[actor.currentRole].roleType == "lead";
                // Same guard as the lead case: an actor whose role has any other roleType, or who
                // has no role, fails. The role record is looked up on every call, so a change to
                // that role's roleType shows on the next check.
                case "actor_role_supporting":
                    actor = PlayerData.instance.actors[targetIndex];
                    if (actor.currentRole == -1)
                        break;
                    return PlayerData.instance.roles[actor.currentRole].roleType == "supporting";
                // gig uses the same convention of -1 meaning none; only the positive test exists,
                // with no actor_gig_no keyword.
                case "actor_gig":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.gig != -1;
                    break;
                // Baldness is read from the avatar's hair slot: hairIndex 0 counts as bald and any
                // other index as having hair, so avatar must be set for these two keywords.
                case "actor_bald":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.avatar.hairIndex == 0;
                    break;
                case "actor_bald_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.avatar.hairIndex != 0;
                    break;
                // away is the empty string when the actor is not away; any non-empty value,
                // including ones no keyword below tests, fails actor_away_no. A null away also
                // fails it, since null does not equal the empty string.
                case "actor_away_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "";
                    break;
                case "actor_away_dead":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "dead";
                    break;
                case "actor_away_hiding":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "hiding";
                    break;
                case "actor_away_pregnant":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "pregnant";
                    break;
                // The keyword says holidays but the stored value it compares against is "holiday";
                // the code that sets away has to write that singular form for this keyword to
                // pass.
                case "actor_away_holidays":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "holiday";
                    break;
                case "actor_away_prison":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "prison";
                    break;
                case "actor_away_jail":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "jail";
                    break;
                case "actor_away_relocated":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "relocated";
                    break;
                case "actor_away_retired":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.away == "retired";
                    break;
                // Every trait keyword follows one pattern: an exact, case-sensitive search of the
                // traits list, with a _no partner that negates it. Adding a trait means adding
                // both cases; a trait string with no case here can still be stored, but no keyword
                // can test it.
                case "actor_trait_activist":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "activist");
                    break;
                case "actor_trait_activist_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "activist");
                    break;
                case "actor_trait_addict":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "addict");
                    break;
                case "actor_trait_addict_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "addict");
                    break;
                case "actor_trait_alcoholic":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "alcoholic");
                    break;
                case "actor_trait_alcoholic_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "alcoholic");
                    break;
                case "actor_trait_anorexic":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "anorexic");
                    break;
                case "actor_trait_anorexic_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "anorexic");
                    break;
                case "actor_trait_bigot":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "bigot");
                    break;
                case "actor_trait_bigot_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "bigot");
                    break;
                case "actor_trait_dimwit":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "dimwit");
                    break;
                case "actor_trait_dimwit_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "dimwit");
                    break;
                case "actor_trait_surgery":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "surgery");
                    break;
                case "actor_trait_surgery_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "surgery");
                    break;
                case "actor_trait_creative":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "creative");
                    break;
                case "actor_trait_creative_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "creative");
                    break;
                case "actor_trait_criminal":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "criminal");
                    break;
                case "actor_trait_criminal_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "criminal");
                    break;
                case "actor_trait_depressed":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "depressed");
                    break;
                case "actor_trait_depressed_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "depressed");
                    break;
                case "actor_trait_fanatic":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "fanatic");
                    break;
                case "actor_trait_fanatic_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "fanatic");
                    break;
                case "actor_trait_flirty":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "flirty");
                    break;
                case "actor_trait_flirty_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "flirty");
                    break;
                case "actor_trait_gambler":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "gambler");
                    break;
                case "actor_trait_gambler_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "gambler");
                    break;
                case "actor_trait_insane":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "insane");
                    break;
                case "actor_trait_insane_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "insane");
                    break;
                case "actor_trait_homosexual":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "homosexual");
                    break;
                case "actor_trait_homosexual_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "homosexual");
                    break;
                case "actor_trait_leftist":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "leftist");
                    break;
                case "actor_trait_leftist_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "leftist");
                    break;
                case "actor_trait_married":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "married");
                    break;
                case "actor_trait_married_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "married");
                    break;
                case "actor_trait_obese":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "obese");
                    break;
                case "actor_trait_obese_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "obese");
                    break;
                case "actor_trait_paranoid":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "paranoid");
                    break;
                case "actor_trait_paranoid_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "paranoid");
                    break;
                case "actor_trait_parent":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "parent");
                    break;
                case "actor_trait_parent_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "parent");
                    break;
                case "actor_trait_partyanimal":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "partyanimal");
                    break;
                case "actor_trait_partyanimal_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "partyanimal");
                    break;
                case "actor_trait_pervert":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "pervert");
                    break;
                case "actor_trait_pervert_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "pervert");
                    break;
                case "actor_trait_rightist":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "rightist");
                    break;
                case "actor_trait_rightist_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "rightist");
                    break;
                case "actor_trait_superstitious":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "superstitious");
                    break;
                case "actor_trait_superstitious_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "superstitious");
                    break;
                case "actor_trait_transgender":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "transgender");
                    break;
                case "actor_trait_transgender_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "transgender");
                    break;
                // custom and custom1 through custom9 are ten separate trait strings; "custom" does
                // not match "custom1", because Exists compares whole strings.
                case "actor_trait_custom":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom");
                    break;
                case "actor_trait_custom_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom");
                    break;
                case "actor_trait_custom1":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom1");
                    break;
                case "actor_trait_custom1_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom1");
                    break;
                case "actor_trait_custom2":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom2");
                    break;
                case "actor_trait_custom2_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom2");
                    break;
                case "actor_trait_custom3":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom3");
                    break;
                case "actor_trait_custom3_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom3");
                    break;
                case "actor_trait_custom4":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom4");
                    break;
                case "actor_trait_custom4_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom4");
                    break;
                case "actor_trait_custom5":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom5");
                    break;
                case "actor_trait_custom5_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom5");
                    break;
                case "actor_trait_custom6":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom6");
                    break;
                case "actor_trait_custom6_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom6");
                    break;
                case "actor_trait_custom7":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom7");
                    break;
                case "actor_trait_custom7_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom7");
                    break;
                case "actor_trait_custom8":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom8");
                    break;
                case "actor_trait_custom8_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom8");
                    break;
                case "actor_trait_custom9":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = actor.traits.Exists(x => x == "custom9");
                    break;
                case "actor_trait_custom9_no":
                    actor = PlayerData.instance.actors[targetIndex];
                    passed = !actor.traits.Exists(x => x == "custom9");
                    break;
                // Director age bands mirror the actor ones: 29 is young, 30 through 60 medium, 61
                // old. Directors have no min or max age keywords.
                case "director_age_old":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.age > 60;
                    break;
                // Medium admits 30 through 60 for whole ages, with the same strict bounds as the
                // actor test.
                case "director_age_medium":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.age < 61 && director.age > 29;
                    break;
                case "director_age_young":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.age < 30;
                    break;
                // Unlike the actor version, these use <= and >=, so a director with exactly the
                // agent's stars passes both belowAgent and aboveAgent.
                case "director_stars_belowAgent":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars <= PlayerData.instance.playerAgent.stars;
                    break;
                case "director_stars_aboveAgent":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars >= PlayerData.instance.playerAgent.stars;
                    break;
                // Director star bands share edges the same way as the actor bands, so for whole
                // stars 10, 20, 30 and 40 each fall in two bands.
                case "director_stars_1":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 11;
                    break;
                case "director_stars_2":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 9 && director.stars < 21;
                    break;
                case "director_stars_3":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 19 && director.stars < 31;
                    break;
                case "director_stars_4":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 29 && director.stars < 41;
                    break;
                case "director_stars_5":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 39 && director.stars < 51;
                    break;
                case "director_minStars_0":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 0;
                    break;
                case "director_minStars_1":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 9;
                    break;
                case "director_minStars_2":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 19;
                    break;
                case "director_minStars_3":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 29;
                    break;
                case "director_minStars_4":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars > 39;
                    break;
                // Same strict maxima as the actor keywords: maxStars_1 passes up to 10 and fails
                // 11.
                case "director_maxStars_1":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 11;
                    break;
                case "director_maxStars_2":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 21;
                    break;
                case "director_maxStars_3":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 31;
                    break;
                case "director_maxStars_4":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 41;
                    break;
                // director maxStars_5 passes every value below 51; for whole stars this matches
                // the actor test written as <= 50.
                case "director_maxStars_5":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.stars < 51;
                    break;
                // Same exact lower-case gender strings as the actor keywords.
                case "director_male":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.gender == "male";
                    break;
                case "director_female":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.gender == "female";
                    break;
                // Checks contact membership through PlayerData.ContactDirectorExists with the raw
                // index; directors[targetIndex] is not read by these two cases.
                case "director_contacts":
                    passed = PlayerData.instance.ContactDirectorExists(targetIndex);
                    break;
                case "director_contacts_no":
                    passed = !PlayerData.instance.ContactDirectorExists(targetIndex);
                    break;
                // Director busyness is derived: currentProjectIndex of -1 counts as free and any
                // other value as busy. The _no case comes first here, which makes no difference
                // because case labels are matched by value, not by their order.
                case "director_busy_no":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.currentProjectIndex == -1;
                    break;
                case "director_busy":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.currentProjectIndex != -1;
                    break;
                // Opinion uses the actor thresholds: above 60 is high, below 40 is low, 40 through
                // 60 is neither.
                case "director_opinion_high":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.opinion > 60;
                    break;
                case "director_opinion_low":
                    director = PlayerData.instance.directors[targetIndex];
                    passed = director.opinion < 40;
                    break;
                // Studio comparisons with the agent use <= and >= like the director ones, so a
                // studio with the agent's exact stars passes both keywords.
                case "studio_stars_belowAgent":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars <= PlayerData.instance.playerAgent.stars;
                    break;
                case "studio_stars_aboveAgent":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars >= PlayerData.instance.playerAgent.stars;
                    break;
                // Studios have min and max star keywords but no stars_N bands; listing
                // studio_minStars_2 and studio_maxStars_3 together passes 20 through 30 for whole
                // stars.
                case "studio_minStars_0":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars > 0;
                    break;
                case "studio_minStars_1":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars > 9;
                    break;
                case "studio_minStars_2":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars > 19;
                    break;
                case "studio_minStars_3":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars > 29;
                    break;
                case "studio_minStars_4":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars > 39;
                    break;
                // studio_maxStars_1 passes 10 and below for whole stars; combined with
                // studio_minStars_0 it narrows to 1 through 10.
                case "studio_maxStars_1":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars < 11;
                    break;
                case "studio_maxStars_2":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars < 21;
                    break;
                case "studio_maxStars_3":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars < 31;
                    break;
                case "studio_maxStars_4":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars < 41;
                    break;
                case "studio_maxStars_5":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.stars < 51;
                    break;
                // Checks membership through PlayerData.ContactStudioExists with the index;
                // studios[targetIndex] is not read by these two cases.
                case "studio_contacts":
                    passed = PlayerData.instance.ContactStudioExists(targetIndex);
                    break;
                case "studio_contacts_no":
                    passed = !PlayerData.instance.ContactStudioExists(targetIndex);
                    break;
                // auditioningProject of -1 is treated as no project in auditions, and any other
                // value passes studio_auditioning; the _no case is its exact complement.
                case "studio_auditioning":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.auditioningProject != -1;
                    break;
                case "studio_auditioning_no":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.auditioningProject == -1;
                    break;
                // Same 40/60 split: a studio opinion from 40 through 60 passes neither keyword.
                case "studio_opinion_high":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.opinion > 60;
                    break;
                case "studio_opinion_low":
                    studio = PlayerData.instance.studios[targetIndex];
                    passed = studio.opinion < 40;
                    break;
                // Agent star checks use the same limits as the actor, director and studio checks;
                // minStars_1 needs more than 9, that is 10 or more whole stars.
                case "agent_minStars_0":
                    // Agent keywords read PlayerData.instance.playerAgent directly and ignore
                    // targetIndex, so they are among the keywords that work with the default -1.
                    passed = PlayerData.instance.playerAgent.stars > 0;
                    break;
                case "agent_minStars_1":
                    passed = PlayerData.instance.playerAgent.stars > 9;
                    break;
                case "agent_minStars_2":
                    passed = PlayerData.instance.playerAgent.stars > 19;
                    break;
                case "agent_minStars_3":
                    passed = PlayerData.instance.playerAgent.stars > 29;
                    break;
                case "agent_minStars_4":
                    passed = PlayerData.instance.playerAgent.stars > 39;
                    break;
                // Agent maxStars_N passes up to N times ten; an agent on 30 stars passes
                // maxStars_3 and minStars_2 but fails minStars_3.
                case "agent_maxStars_1":
                    passed = PlayerData.instance.playerAgent.stars < 11;
                    break;
                case "agent_maxStars_2":
                    passed = PlayerData.instance.playerAgent.stars < 21;
                    break;
                case "agent_maxStars_3":
                    passed = PlayerData.instance.playerAgent.stars < 31;
                    break;
                case "agent_maxStars_4":
                    passed = PlayerData.instance.playerAgent.stars < 41;
                    break;
                case "agent_maxStars_5":
                    passed = PlayerData.instance.playerAgent.stars < 51;
                    break;
                // Cash keywords include their bound: cash of exactly 100 passes agent_cash_min100
                // and agent_cash_max100 together.
                case "agent_cash_min10":
                    passed = PlayerData.instance.cash >= 10;
                    break;
                case "agent_cash_min100":
                    passed = PlayerData.instance.cash >= 100;
                    break;
                case "agent_cash_min1000":
                    passed = PlayerData.instance.cash >= 1000;
                    break;
                case "agent_cash_min10000":
                    passed = PlayerData.instance.cash >= 10000;
                    break;
                case "agent_cash_min100000":
                    passed = PlayerData.instance.cash >= 100000;
                    break;
                case "agent_cash_min1000000":
                    passed = PlayerData.instance.cash >= 1000000;
                    break;
                // This key has no min in its text but tests cash >= 10000000 like the min
                // keywords; data has to use this exact spelling, because agent_cash_min10000000
                // would reach the default case.
                case "agent_cash_10000000":
                    passed = PlayerData.instance.cash >= 10000000;
                    break;
                // The max keywords include their bound as well: cash of 10 passes max10 and every
                // larger max keyword.
                case "agent_cash_max10":
                    passed = PlayerData.instance.cash <= 10;
                    break;
                case "agent_cash_max100":
                    passed = PlayerData.instance.cash <= 100;
                    break;
                case "agent_cash_max1000":
                    passed = PlayerData.instance.cash <= 1000;
                    break;
                case "agent_cash_max10000":
                    passed = PlayerData.instance.cash <= 10000;
                    break;
                case "agent_cash_max100000":
                    passed = PlayerData.instance.cash <= 100000;
                    break;
                case "agent_cash_max1000000":
                    passed = PlayerData.instance.cash <= 1000000;
                    break;
                case "agent_cash_max10000000":
                    passed = PlayerData.instance.cash <= 10000000;
                    break;
                // Counts hired actors: hired_1 needs at least one and hired_2 at least two; no
                // keyword here tests for none.
                case "agent_hired_1":
                    passed = PlayerData.instance.hiredActors.Count > 0;
                    break;
                case "agent_hired_2":
                    passed = PlayerData.instance.hiredActors.Count > 1;
                    break;
                // Contact list sizes are read straight from the three lists, and each _no keyword
                // below is the exact opposite of its positive partner.
                case "agent_actorContacts":
                    passed = PlayerData.instance.contactsActors.Count > 0;
                    break;
                case "agent_directorContacts":
                    passed = PlayerData.instance.contactsDirectors.Count > 0;
                    break;
                case "agent_studioContacts":
                    passed = PlayerData.instance.contactsStudios.Count > 0;
                    break;
                // These pass only when the list's Count is 0; a list with any entry fails.
                case "agent_actorContacts_no":
                    passed = PlayerData.instance.contactsActors.Count == 0;
                    break;
                case "agent_directorContacts_no":
                    passed = PlayerData.instance.contactsDirectors.Count == 0;
                    break;
                case "agent_studioContacts_no":
                    passed = PlayerData.instance.contactsStudios.Count == 0;
                    break;
                // notfull and full compare list size with the agent's capacity and are
                // complements: with maxContactDirectors at 5, four contacts pass notfull and five
                // or more pass full.
                case "agent_directorContacts_notfull":
                    passed = PlayerData.instance.contactsDirectors.Count < PlayerData.instance.playerAgent.maxContactDirectors;
                    break;
                case "agent_studioContacts_notfull":
                    passed = PlayerData.instance.contactsStudios.Count < PlayerData.instance.playerAgent.maxContactStudios;
                    break;
                // full uses >=, so a list holding more contacts than the capacity still counts as
                // full.
                case "agent_directorContacts_full":
                    passed = PlayerData.instance.contactsDirectors.Count >= PlayerData.instance.playerAgent.maxContactDirectors;
                    break;
                case "agent_studioContacts_full":
                    passed = PlayerData.instance.contactsStudios.Count >= PlayerData.instance.playerAgent.maxContactStudios;
                    break;
                // Months are four-week spans of a zero-based currentWeek: January is weeks 0
                // through 3, February 4 through 7, and month m, counting January as 0, covers
                // weeks 4m through 4m+3.
                case "time_january":
                    passed = PlayerData.instance.currentWeek >= 0 && PlayerData.instance.currentWeek <= 3;
                    break;
                case "time_february":
                    passed = PlayerData.instance.currentWeek >= 4 && PlayerData.instance.currentWeek <= 7;
                    break;
                case "time_march":
                    passed = PlayerData.instance.currentWeek >= 8 && PlayerData.instance.currentWeek <= 11;
                    break;
                case "time_april":
                    passed = PlayerData.instance.currentWeek >= 12 && PlayerData.instance.currentWeek <= 15;
                    break;
                case "time_may":
                    passed = PlayerData.instance.currentWeek >= 16 && PlayerData.instance.currentWeek <= 19;
                    break;
                case "time_june":
                    passed = PlayerData.instance.currentWeek >= 20 && PlayerData.instance.currentWeek <= 23;
                    break;
                case "time_july":
                    passed = PlayerData.instance.currentWeek >= 24 && PlayerData.instance.currentWeek <= 27;
                    break;
                case "time_august":
                    passed = PlayerData.instance.currentWeek >= 28 && PlayerData.instance.currentWeek <= 31;
                    break;
                case "time_september":
                    passed = PlayerData.instance.currentWeek >= 32 && PlayerData.instance.currentWeek <= 35;
                    break;
                case "time_october":
                    passed = PlayerData.instance.currentWeek >= 36 && PlayerData.instance.currentWeek <= 39;
                    break;
                case "time_november":
                    passed = PlayerData.instance.currentWeek >= 40 && PlayerData.instance.currentWeek <= 43;
                    break;
                // December covers five weeks, 44 through 48, so the month keywords together span
                // weeks 0 through 48; a week outside that range passes no month keyword.
                case "time_december":
                    passed = PlayerData.instance.currentWeek >= 44 && PlayerData.instance.currentWeek <= 48;
                    break;
                // Week keywords are zero-padded to two digits and each tests one exact week;
                // "time_week_5" matches no label and fails in the default branch. They run 00
                // through 48, the same range the months cover.
                case "time_week_00":
                    passed = PlayerData.instance.currentWeek == 0;
                    break;
                case "time_week_01":
                    passed = PlayerData.instance.currentWeek == 1;
                    break;
                case "time_week_02":
                    passed = PlayerData.instance.currentWeek == 2;
                    break;
                case "time_week_03":
                    passed = PlayerData.instance.currentWeek == 3;
                    break;
                case "time_week_04":
                    passed = PlayerData.instance.currentWeek == 4;
                    break;
                case "time_week_05":
                    passed = PlayerData.instance.currentWeek == 5;
                    break;
                case "time_week_06":
                    passed = PlayerData.instance.currentWeek == 6;
                    break;
                case "time_week_07":
                    passed = PlayerData.instance.currentWeek == 7;
                    break;
                case "time_week_08":
                    passed = PlayerData.instance.currentWeek == 8;
                    break;
                case "time_week_09":
                    passed = PlayerData.instance.currentWeek == 9;
                    break;
                case "time_week_10":
                    passed = PlayerData.instance.currentWeek == 10;
                    break;
                case "time_week_11":
                    passed = PlayerData.instance.currentWeek == 11;
                    break;
                case "time_week_12":
                    passed = PlayerData.instance.currentWeek == 12;
                    break;
                case "time_week_13":
                    passed = PlayerData.instance.currentWeek == 13;
                    break;
                case "time_week_14":
                    passed = PlayerData.instance.currentWeek == 14;
                    break;
                case "time_week_15":
                    passed = PlayerData.instance.currentWeek == 15;
                    break;
                case "time_week_16":
                    passed = PlayerData.instance.currentWeek == 16;
                    break;
                case "time_week_17":
                    passed = PlayerData.instance.currentWeek == 17;
                    break;
                case "time_week_18":
                    passed = PlayerData.instance.currentWeek == 18;
                    break;
                case "time_week_19":
                    passed = PlayerData.instance.currentWeek == 19;
                    break;
                case "time_week_20":
                    passed = PlayerData.instance.currentWeek == 20;
                    break;
                case "time_week_21":
                    passed = PlayerData.instance.currentWeek == 21;
                    break;
                case "time_week_22":
                    passed = PlayerData.instance.currentWeek == 22;
                    break;
                case "time_week_23":
                    passed = PlayerData.instance.currentWeek == 23;
                    break;
                case "time_week_24":
                    passed = PlayerData.instance.currentWeek == 24;
                    break;
                case "time_week_25":
                    passed = PlayerData.instance.currentWeek == 25;
                    break;
                case "time_week_26":
                    passed = PlayerData.instance.currentWeek == 26;
                    break;
                case "time_week_27":
                    passed = PlayerData.instance.currentWeek == 27;
                    break;
                case "time_week_28":
                    passed = PlayerData.instance.currentWeek == 28;
                    break;
                case "time_week_29":
                    passed = PlayerData.instance.currentWeek == 29;
                    break;
                case "time_week_30":
                    passed = PlayerData.instance.currentWeek == 30;
                    break;
                case "time_week_31":
                    passed = PlayerData.instance.currentWeek == 31;
                    break;
                case "time_week_32":
                    passed = PlayerData.instance.currentWeek == 32;
                    break;
                case "time_week_33":
                    passed = PlayerData.instance.currentWeek == 33;
                    break;
                case "time_week_34":
                    passed = PlayerData.instance.currentWeek == 34;
                    break;
                case "time_week_35":
                    passed = PlayerData.instance.currentWeek == 35;
                    break;
                case "time_week_36":
                    passed = PlayerData.instance.currentWeek == 36;
                    break;
                case "time_week_37":
                    passed = PlayerData.instance.currentWeek == 37;
                    break;
                case "time_week_38":
                    passed = PlayerData.instance.currentWeek == 38;
                    break;
                case "time_week_39":
                    passed = PlayerData.instance.currentWeek == 39;
                    break;
                case "time_week_40":
                    passed = PlayerData.instance.currentWeek == 40;
                    break;
                case "time_week_41":
                    passed = PlayerData.instance.currentWeek == 41;
                    break;
                case "time_week_42":
                    passed = PlayerData.instance.currentWeek == 42;
                    break;
                case "time_week_43":
                    passed = PlayerData.instance.currentWeek == 43;
                    break;
                case "time_week_44":
                    passed = PlayerData.instance.currentWeek == 44;
                    break;
                case "time_week_45":
                    passed = PlayerData.instance.currentWeek == 45;
                    break;
                case "time_week_46":
                    passed = PlayerData.instance.currentWeek == 46;
                    break;
                case "time_week_47":
                    passed = PlayerData.instance.currentWeek == 47;
                    break;
                // time_week_48 is the last week keyword and also the last week inside December's
                // span.
                case "time_week_48":
                    passed = PlayerData.instance.currentWeek == 48;
                    break;
                // Reached by any unrecognised, misspelt or null keyword.
                default:
                    // Logs through Unity's Debug.Log instead of throwing, so an unrecognised
                    // keyword makes its list fail without stopping the caller; a null keyword
                    // prints as an empty name because string concatenation treats null as empty.
                    Debug.Log("Could not find condition type: " + conditionID);
                    passed = false;
                    break;
            }
            // Every case except the role-type cases for an actor who has a role ends here.
            return passed;
        }
    }
}
