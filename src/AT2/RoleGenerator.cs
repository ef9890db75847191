/*
 * Builds a new Role for a project. CreateNew registers the role in PlayerData.instance.roles at
 * the next index and sets its star bounds and length by role type. It then fills gender, age range
 * and skill, either from a random template or around a free hired actor, and finally picks a
 * genre-specific role title. CreateRandomRole and CreateCustomRole write into the static newRole,
 * so they only work on a role that CreateNew has just assigned.
 */
using UnityEngine;

namespace AT2
{
    public class RoleGenerator
    {
        /// <summary>
        /// Shared working role, replaced on every CreateNew call. The reference that CreateNew
        /// returns keeps pointing at its own role after later calls, while this field moves on to
        /// the next one.
        /// </summary>
        public static Role newRole;

        public static Role CreateNew(int projectIndex, string type)
        {
            newRole = new Role();

            // Get main components
            Project project = PlayerData.instance.projects[projectIndex];
            Director director = PlayerData.instance.directors[project.directorIndex];
            
            // Get the role index and add it to the world
            newRole.index = PlayerData.instance.roles.Count;
            // The index equals the list count before Add, so newRole.index matches its position in
            // the list as long as roles are only appended.
            PlayerData.instance.roles.Add(newRole);
            newRole.projectIndex = project.index;

            newRole.roleType = type;

            Country country = DataFinder.FindCountry(PlayerData.instance.countryID);
            DataFinder.FindCulture(country.culturesID[UnityEngine.Random.Range(0, country.culturesID.Count)]);
            Studio studio = PlayerData.instance.studios[project.studioIndex];

            // Star definition vary related to role type
            if (type == "lead") {
                newRole.maxStars = Formulas.NoMoreNoLess(studio.stars, 10, 50);
                newRole.minStars = Formulas.NoMoreNoLess(studio.stars, 10, 50);
                newRole.totalWeeks = project.weeks;
            }
            else if (type == "supporting") {
                newRole.maxStars = Formulas.NoMoreNoLess(studio.stars, 10, 50);
                newRole.minStars = Formulas.NoMoreNoLess(studio.stars - 10, 10, 50);
                newRole.totalWeeks = project.weeks;
            }

            // Custom roles
            bool favActorOnProject = false;
            // If any existing role of the project already has a favourite actor, no custom role is
            // made, so a project has at most one such role.
            foreach (int roleIndex in project.roles) {
                if (PlayerData.instance.roles[roleIndex].favActorIndex != -1) {
                    favActorOnProject = true;
                }
            }
            bool availableActors = false;
            foreach (int actorIndex in PlayerData.instance.hiredActors) {
                Actor actor = PlayerData.instance.actors[actorIndex];
                if (actor.currentRole == -1 && actor.status != "auditioning" && actor.away == "") {
                    availableActors = true;
                }
            }
            // A custom role needs four things: no existing favourite, at least one free hired
            // actor, a contact for the director, and a roll under the director's opinion (opinion
            // 40 passes 40% of the time). The loop applies the same free-actor test as above, in
            // the order returned by RandomizedOrderInts.
            if (!favActorOnProject && availableActors && PlayerData.instance.ContactDirectorExists(director.index) && UnityEngine.Random.Range(0, 100) < director.opinion) {
                foreach (int actorIndex in Formulas.RandomizedOrderInts(PlayerData.instance.hiredActors)) {
                    Actor actor = PlayerData.instance.actors[actorIndex];
                    if (actor.currentRole == -1 && actor.status != "auditioning" && actor.away == "") {
                        CreateCustomRole(project, actor);
                            
                        NewsItem news = NewsController.AddNewsItem("news_customrole", "news_customrole_des", "directors", false);    
                        news.directorTarget = director.index;
                        news.actorTarget = actor.index;
                        news.projectTarget = project.index;

                        break;
                    }
                }
            }
            else {
                CreateRandomRole(project);
            }

            Genre genre = DataFinder.FindGenre(project.genre);
            // Role titles come from the genre's male or female lists. Any other gender leaves
            // firstName empty and logs a warning.
            if (newRole.gender == "male") {
                newRole.firstName = genre.maleRoleTitles[UnityEngine.Random.Range(0, genre.maleRoleTitles.Count)];
            }
            else if (newRole.gender == "female") {
                newRole.firstName = genre.femaleRoleTitles[UnityEngine.Random.Range(0, genre.femaleRoleTitles.Count)];
            }
            if (newRole.gender != "male" && newRole.gender != "female") {
                Debug.LogWarning("Genderless Role !!!!!!!!!!!!!!!!!!!!!!!!!!");
            }

            return newRole;
        }

        public static Role CreateRandomRole(Project project)
        {
            // Gender
            if (UnityEngine.Random.Range(0,100) < 50) {
                newRole.gender = "male";
            }
            else {
                newRole.gender = "female";
            }
            // Age range
            if (UnityEngine.Random.Range(0,100) < 50) {
                // Half of the roles start between 20 and 39, the rest between 18 and 69. maxAge is
                // minAge x 1.2 rounded, so minAge 30 gives 30..36.
                newRole.minAge = UnityEngine.Random.Range(20, 40);
            }
            else {
                newRole.minAge = UnityEngine.Random.Range(18, 70);
            }
            newRole.maxAge = Mathf.RoundToInt(newRole.minAge * 1.2f);
            
            // Skills
            Genre genre = DataFinder.FindGenre(project.genre);
            // 30% of roles get a skill. Of those, 60% draw from the genre's favourite skills and
            // the rest from the full skills list.
            if (UnityEngine.Random.Range(0,100) < 30) {
                if (UnityEngine.Random.Range(0,100) < 60) {
                    newRole.skill = genre.favSkills[UnityEngine.Random.Range(0, genre.favSkills.Count)];
                }
                else {
                    newRole.skill = DataManager.dataContainer.skills[UnityEngine.Random.Range(0, DataManager.dataContainer.skills.Count)];
                }
            }
            
            return newRole;
        }

        public static Role CreateCustomRole(Project project, Actor actor)
        {
            newRole.favActorIndex = actor.index;

            newRole.gender = actor.gender;
            // The age window is 5 years either side of the actor's age, and any skill is drawn
            // from the actor's own skills. The actor thus passes the gender, age and skill checks
            // of an audition for this role.
            newRole.minAge = actor.age - 5;
            newRole.maxAge = actor.age + 5;
            if (actor.skills.Count != 0) {
                newRole.skill = actor.skills[UnityEngine.Random.Range(0, actor.skills.Count)];
            }

            return newRole;
        }
    }
}
