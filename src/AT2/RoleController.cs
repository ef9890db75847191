/*
 * Static casting rules. Actors are queued on a role with AddActorToAudition. AuditionRole judges
 * the first queued actor either by a guaranteed favourite-actor win or by five chance rolls, then
 * runs AuditionWin or AuditionLose, which update the actor's status, opinion and messages.
 * AssignRandomActorToRole and ReplaceActor fill a role outside auditions and create a new actor
 * when none fits. All state lives in PlayerData.instance lists addressed by index, and each method
 * that changes an actor sets busy, status and currentRole together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class RoleController
    {
        /// <summary>
        /// Does nothing when the actor is already busy, so an actor holds at most one audition or
        /// role at a time. Salary terms are written only for hired actors. With the default
        /// multiplier 0.5 and a StarsToMaxSalary of 1000, role.salary becomes 500.
        /// </summary>
        public static void AddActorToAudition(
            int actorIndex,
            int roleIndex,
            double salaryMultiplier = 0.5,
            double residuals = 0)
        {
            Actor actor = PlayerData.instance.actors[actorIndex];
            Role role = PlayerData.instance.roles[roleIndex];

            if (!actor.busy) {
                actor.status = "auditioning";
                actor.busy = true;
                actor.currentRole = roleIndex;
                role.auditionedActorsIndex.Add(actorIndex);
                if (actor.hired) {
                    role.salaryMultiplier = salaryMultiplier;
                    role.residuals = residuals;
                    role.salary = Mathf.RoundToInt(Formulas.StarsToMaxSalary(actorIndex, roleIndex) * (float)salaryMultiplier);
                }
            }
        }

        /// <summary>
        /// Resets the actor even if it was not auditioning for this role. List.Remove drops the
        /// first matching index and leaves the list unchanged when the index is absent.
        /// </summary>
        public static void RemoveActorFromAudition(int actorIndex, int roleIndex)
        {
            Actor actor = PlayerData.instance.actors[actorIndex];
            actor.status = "waiting";
            actor.busy = false;
            actor.currentRole = -1;
            Role role = PlayerData.instance.roles[roleIndex];
            role.auditionedActorsIndex.Remove(actorIndex);
        }

        /// <summary>
        /// Only the first queued actor is judged. With an empty queue nothing changes and false is
        /// returned, but the project is still looked up, so role.projectIndex must be valid either
        /// way.
        /// </summary>
        public static bool AuditionRole(int roleIndex)
        {
            bool won = false;

            Role role = PlayerData.instance.roles[roleIndex];
            Actor actor = role.auditionedActorsIndex.Count > 0 ? PlayerData.instance.actors[role.auditionedActorsIndex[0]] : null;
            Project project = PlayerData.instance.projects[role.projectIndex];

            if (role.auditionedActorsIndex.Count > 0) {
                // If the favorite actor for the role is here, it has to win always
                if (role.favActorIndex != -1 && role.favActorIndex == role.auditionedActorsIndex[0]) {
                    Director director = PlayerData.instance.directors[project.directorIndex];
                    // The director's opinion rises by 5, passed through NoMoreNoLess with bounds 1
                    // and 99.
                    director.opinion = Formulas.NoMoreNoLess(director.opinion + 5, 1, 99);
                    won = true;
                    NewsItem news = NewsController.AddNewsItem("news_auditionwinfavactor", "news_auditionwinfavactor_des", "actors", false);
                    news.directorTarget = project.directorIndex;
                    news.actorTarget = actor.index;
                    news.projectTarget = role.projectIndex;
                    
                    AuditionWin(role, actor);
                    Achievements.TriggerAchievement("AUDITION_GUARANTEED");
                }
                else {
                    // The director decides if you are worth - Gender
                    int genderChance;
                    // Each sub-chance is a percentage compared later with Random.Range(0, 100),
                    // which yields 0 to 99. A chance of 100 therefore always passes, and a chance
                    // of 2 passes two times in a hundred.
                    if (actor.gender == role.gender) {
                        genderChance = 100;
                    }
                    else {
                        genderChance = 2; // You can still win with gender, but it really unlikely
                    }

                    int ageChance;
                    if (actor.age > role.maxAge) {
                        // Each year outside the age range costs 2 points. An actor aged 45 for
                        // maxAge 40 gets 100 - 5 * 2 = 90 before the 0..100 bounds, and a gap of
                        // 50 years or more gives 0.
                        ageChance = Formulas.NoMoreNoLess(100 - (actor.age - role.maxAge) * 2, 0, 100);
                    }
                    else if (actor.age < role.minAge) {
                        ageChance = Formulas.NoMoreNoLess(100 - (role.minAge - actor.age) * 2, 0, 100);
                    }
                    else {
                        ageChance = 100;
                    }

                    // Any distance from minStars, above or below, costs 2 points per star, with a
                    // floor of 50. An actor with 30 stars against minStars 20 gets 100 - 20 = 80.
                    int starsChance = 100;
                    if (actor.stars > role.minStars) {
                        int difference = actor.stars - role.minStars;
                        starsChance = Formulas.NoMoreNoLess(starsChance - (difference * 2), 50, 100);
                    }
                    else if (actor.stars < role.minStars) {
                        int difference = role.minStars - actor.stars;
                        starsChance = Formulas.NoMoreNoLess(starsChance - (difference * 2), 50, 100);
                    }

                    // Starts at 50 and adds half the actor's score for the project genre, read
                    // from actor.genres in the order comedy, romance, drama, thriller, horror,
                    // action. Comedy with genres[0] = 60 gives 50 + 30 = 80. Any other genre keeps
                    // 50.
                    int genreChance = 50;
                    if (project.genre == "comedy") {
                        genreChance += Mathf.RoundToInt(actor.genres[0] * 0.5f);
                    }
                    else if (project.genre == "romance") {
                        genreChance += Mathf.RoundToInt(actor.genres[1] * 0.5f);
                    }
                    else if (project.genre == "drama") {
                        genreChance += Mathf.RoundToInt(actor.genres[2] * 0.5f);
                    }
                    else if (project.genre == "thriller") {
                        genreChance += Mathf.RoundToInt(actor.genres[3] * 0.5f);
                    }
                    else if (project.genre == "horror") {
                        genreChance += Mathf.RoundToInt(actor.genres[4] * 0.5f);
                    }
                    else if (project.genre == "action") {
                        genreChance += Mathf.RoundToInt(actor.genres[5] * 0.5f);
                    }

                    int skillChance = 100;
                    if (role.skill != "" && !actor.skills.Exists(x => x == role.skill)) {
                        skillChance = 50;
                    }
                    
                    // If all subchances are successfull, the actor gets the role
                    if (UnityEngine.Random.Range(0, 100) < genderChance) {
                        if (UnityEngine.Random.Range(0, 100) < ageChance) {
                            if (UnityEngine.Random.Range(0, 100) < starsChance) {
                                if (UnityEngine.Random.Range(0, 100) < genreChance) {
                                    if (UnityEngine.Random.Range(0, 100) < skillChance) {
                                        won = true;
                                        NewsItem news = NewsController.AddNewsItem("news_auditionwin", "news_auditionwin_des", "actors", false);
                                        news.actorTarget = actor.index;
                                        news.projectTarget = role.projectIndex;

                                        AuditionWin(role, actor);
                                    }
                                    else {
                                        NewsItem news = NewsController.AddNewsItem("news_auditionloseskill", "news_auditionloseskill_des", "actors", false);
                                        news.actorTarget = actor.index;
                                        news.projectTarget = role.projectIndex;

                                        AuditionLose(role, actor);
                                    }
                                }
                                else {
                                    NewsItem news = NewsController.AddNewsItem("news_auditionlosegenre", "news_auditionlosegenre_des", "actors", false);
                                    news.actorTarget = actor.index;
                                    news.projectTarget = role.projectIndex;

                                    AuditionLose(role, actor);
                                }
                            }
                            else {
                                NewsItem news = NewsController.AddNewsItem("news_auditionlosestars", "news_auditionlosestars_des", "actors", false);
                                news.actorTarget = actor.index;
                                news.projectTarget = role.projectIndex;

                                AuditionLose(role, actor);
                            }
                        }
                        else {
                            NewsItem news = NewsController.AddNewsItem("news_auditionloseage", "news_auditionloseage_des", "actors", false);
                            news.actorTarget = actor.index;
                            news.projectTarget = role.projectIndex;

                            AuditionLose(role, actor);
                        }
                    }
                    else {
                        NewsItem news = NewsController.AddNewsItem("news_auditionlosegender", "news_auditionlosegender_des", "actors", false);
                        news.actorTarget = actor.index;
                        news.projectTarget = role.projectIndex;

                        AuditionLose(role, actor);
                    }
                }
            }
            return won;
        }

        /// <summary>
        /// The role index is inserted at the front of actor.roles, so the newest role comes first.
        /// Opinion changes and achievements apply only to hired actors. weeklyPerformaceScore is
        /// computed last, after role.actorIndex is set.
        /// </summary>
        public static void AuditionWin(Role role, Actor actor) {
            role.actorIndex = actor.index;
            actor.status = "working";
            actor.weeksWithoutWork = 0;
            actor.currentRole = role.index;
            actor.roles.Insert(0, role.index);
            actor.busy = true;
            if (actor.hired) {
                Project project = PlayerData.instance.projects[role.projectIndex];
                // Both ranges exclude their upper bound. Attitude 70 gives a loss roll of 0 to 2
                // (FloorToInt of 3) and a win roll of 0 to 6 (CeilToInt of 7).
                int attitudeLoseScore = UnityEngine.Random.Range(0, Mathf.FloorToInt((100 - actor.attitude) * 0.1f));
                int attitudeWinScore = UnityEngine.Random.Range(0, Mathf.CeilToInt(actor.attitude * 0.1f));
                int opinion = actor.opinion;
                // This working copy starts from actor.opinion and gains twice the win roll. It is
                // written back through ActorController.ChangeOpinion rather than assigned
                // directly.
                opinion += attitudeWinScore * 2;
                // Likes and dislikes are checked separately. An actor who likes the project and
                // does not dislike it gets both the likes message and the plain acceptance
                // message.
                if (actor.likes == project.format || actor.likes == project.genre) {
                    opinion += attitudeWinScore;
                    MessageController.AddMessage(actor.index, "mes_yesrolelikes", "inlove", "green", "");
                }
                if (actor.dislikes == project.format || actor.dislikes == project.genre) {
                     opinion -= attitudeLoseScore;
                    MessageController.AddMessage(actor.index, "mes_yesroledislikes", "frustrated", "green", "");
                }
                else {
                    MessageController.AddMessage(actor.index, "mes_yesrole", "joyful", "green", "");
                }

                opinion = Formulas.NoMoreNoLess(opinion, 1, 100);
                ActorController.ChangeOpinion(actor.index, opinion);

                Achievements.TriggerAchievement("AUDITION_FIRST");
                if (actor.gender != role.gender) {
                    Achievements.TriggerAchievement("AUDITION_GENDER");
                }
                if (actor.age <= role.minAge - 10 || actor.age >= role.maxAge + 10) {
                    Achievements.TriggerAchievement("AUDITION_AGE");
                }
                if (role.skill != "" && !actor.skills.Exists(x => x == role.skill)) {
                    Achievements.TriggerAchievement("AUDITION_SKILLS");
                }
            }
            role.weeklyPerformaceScore = Formulas.WeeklyPerformance(role.index);
        }

        /// <summary>
        /// Frees the actor. For hired actors, opinion drops by the loss roll, rises by the win roll
        /// when a like matches the project's format or genre, and drops by the loss roll a second
        /// time when a dislike matches. It is then bounded between 1 and 100. The role itself is
        /// only read.
        /// </summary>
        public static void AuditionLose(Role role, Actor actor) {
            actor.status = "waiting";
            actor.currentRole = -1;
            actor.busy = false;
            if (actor.hired) {
                Project project = PlayerData.instance.projects[role.projectIndex];
                int attitudeLoseScore = UnityEngine.Random.Range(0, Mathf.FloorToInt((100 - actor.attitude) * 0.1f));
                int attitudeWinScore = UnityEngine.Random.Range(0, Mathf.CeilToInt(actor.attitude * 0.1f));

                actor.opinion -= attitudeLoseScore;
                if (actor.likes == project.format || actor.likes == project.genre) {
                    actor.opinion += attitudeWinScore;
                    MessageController.AddMessage(actor.index, "mes_norolelikes", "crying", "red", "");
                }
                if (actor.dislikes == project.format || actor.dislikes == project.genre) {
                     actor.opinion -= attitudeLoseScore;
                    MessageController.AddMessage(actor.index, "mes_noroledislikes", "angry", "red", "");
                }
                else {
                    MessageController.AddMessage(actor.index, "mes_norole", "embarrassed", "red", "");
                }
                actor.opinion = Formulas.NoMoreNoLess(actor.opinion, 1, 100);
            }
        }

        /// <summary>
        /// Takes the first actor in PlayerData order who meets all of these: not away, not busy,
        /// not hired, of the role's gender and age range, with stars from minStars to maxStars + 5,
        /// and not already this role's actor. That last check keeps ReplaceActor from picking again
        /// the actor it just removed.
        /// </summary>
        public static void AssignRandomActorToRole(int roleIndex)
        {
            Actor chosenActor = null;
            Role role = PlayerData.instance.roles[roleIndex];
            // We search among non-hired actors first
            foreach (Actor actor in PlayerData.instance.actors) {
                if (actor.away == "" &&
                    actor.gender == role.gender &&
                    actor.age <= role.maxAge &&
                    actor.age >= role.minAge &&
                    actor.stars >= role.minStars &&
                    actor.stars <= (role.maxStars + 5) &&
                    !actor.busy &&
                    !actor.hired &&
                    actor.index != role.actorIndex) {
                    chosenActor = actor;
                    break;
                }
            }
            // If no actor was found, we create a new one
            if (chosenActor == null) {
                // The fallback actor gets the role's minStars and gender, and an age from minAge
                // to maxAge - 1, because the integer Random.Range excludes its upper bound.
                chosenActor = ActorGenerator.CreateNew(role.minStars, "", role.gender, UnityEngine.Random.Range(role.minAge, role.maxAge));
            }

            // The salary is half of StarsToMaxSalary, the same as the default multiplier of
            // AddActorToAudition. No residuals are set here.
            role.salary = Mathf.RoundToInt(Formulas.StarsToMaxSalary(chosenActor.index, roleIndex) * 0.5f);
            role.actorIndex = chosenActor.index;
            chosenActor.roles.Insert(0, role.index);
            chosenActor.currentRole = role.index;
            chosenActor.busy = true;
            chosenActor.status = "working";

            role.weeklyPerformaceScore = Formulas.WeeklyPerformance(role.index);
        }

        /// <summary>
        /// Requires role.actorIndex to name an actor, because -1 fails as a list index. The old
        /// actor must lose the role and be freed while role.actorIndex still points at it, before
        /// AssignRandomActorToRole overwrites that field.
        /// </summary>
        public static void ReplaceActor(int roleIndex)
        {
            Role role = PlayerData.instance.roles[roleIndex];

            PlayerData.instance.actors[role.actorIndex].roles.Remove(roleIndex);
            RemoveActorFromRole(roleIndex);
            AssignRandomActorToRole(roleIndex);
        }

        /// <summary>
        /// Only the actor's state changes. role.actorIndex and actor.roles keep their values.
        /// </summary>
        public static void RemoveActorFromRole(int roleIndex)
        {
            Role role = PlayerData.instance.roles[roleIndex];
            Actor actor = PlayerData.instance.actors[role.actorIndex];
            actor.currentRole = -1;
            actor.busy = false;
            actor.status = "waiting";
        }
    }
}
