/*
 * Runs award festivals. ConsiderProject files a project's qualifying roles, and its index, into
 * the consideration lists of each festival whose format, genre and studio star range match.
 * SelectNominees then fills each festival's male and female nominee lists toward four entries,
 * preferring roles of hired actors. SelectWinners draws one random winner per list and rewards
 * hired winners. ResetFestival clears a festival's flags, lists and winners; SelectNominees also
 * calls it when no hired actor was nominated. All state lives on the Festival objects in
 * PlayerData.instance.festivals, addressed by index.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using QuateNix;

namespace AT2
{
    /// <summary>
    /// Describes one award by id, display name, a jobScript string, and the gender and role type it
    /// is for.
    /// </summary>
    public class Award : MonoBehaviour
    {
        public enum Gender { Male, Female};
        public enum RoleType { Protagonist, Supporting};

        public string id;

        public string awardName;

        public string jobScript;
        public Gender gender;
        public RoleType roleType;
    }

    [System.Serializable]
    public class Festival
    {
        public int index;
        public string id;
        public string title, awardName, countryID;
        public int date;
        public double fansBoost;
        /// <summary>
        /// Studio star range a project must fall inside, both ends inclusive; minStars starts at 0
        /// and maxStars at 50.
        /// </summary>
        public int minStars, maxStars = 50;

        public string formatID;
        public List<string> genresID = new List<string>();
        /// <summary>
        /// The male and female lists hold role indexes, while ConsiderProject puts qualifying
        /// project indexes into directorConsiderations.
        /// </summary>
        public List<int> maleRoleConsiderations = new List<int>(),femaleRoleConsiderations = new List<int>(),directorConsiderations = new List<int>(), projectConsiderations = new List<int>();
        public List<int> maleRoleNominees = new List<int>(), femaleRoleNominees = new List<int>(), directorNominees = new List<int>(), projectNominees = new List<int>();
        /// <summary>
        /// -1 marks no winner, as set by ResetFestival and by SelectWinners on an empty nominee
        /// list.
        /// </summary>
        public int maleRoleWinner = -1, femaleRoleWinner = -1, directorWinner = -1, projectWinner=-1;

        /// <summary>
        /// FestivalIconDisplay hides the envelope once opened is set and offers the open button
        /// until attended is set; invited is set when a hired actor is nominated.
        /// </summary>
        public bool opened, attended,invited;
    }

    public class FestivalController
    {
        /// <summary>
        /// Returns the festival to its state before any consideration. Settings such as date, star
        /// range and genres stay as they are.
        /// </summary>
        public static void ResetFestival(int festivalIndex)
        {
            Festival thisFestival = PlayerData.instance.festivals[festivalIndex];
            //Reset Festival
            thisFestival.opened = false;
            thisFestival.attended = false;
            thisFestival.invited = false;

            thisFestival.directorConsiderations.Clear();
            thisFestival.projectConsiderations.Clear();
            thisFestival.maleRoleConsiderations.Clear();
            thisFestival.femaleRoleConsiderations.Clear();

            thisFestival.directorNominees.Clear();
            thisFestival.projectNominees.Clear();
            thisFestival.maleRoleNominees.Clear();
            thisFestival.femaleRoleNominees.Clear();


            thisFestival.directorWinner = -1;
            thisFestival.projectWinner = -1;
            thisFestival.maleRoleWinner = -1;
            thisFestival.femaleRoleWinner = -1;
        }

        /// <summary>
        /// Must run before SelectNominees, since nominees come only from these lists. Nothing
        /// guards against repeats, so considering the same project twice lists its roles twice;
        /// ChooseTopPerformances later keeps one role per actor.
        /// </summary>
        public static void ConsiderProject(int projectIndex)
        {
            Project project = PlayerData.instance.projects[projectIndex];
            Studio studio = PlayerData.instance.studios[project.studioIndex];

            foreach (var festival in PlayerData.instance.festivals)
            {
                if(project.format == festival.formatID)
                {
                    if (festival.genresID.Exists(x => x == project.genre))
                    {
                        // Star bounds are inclusive: with minStars 2 and maxStars 5, studios of 2
                        // through 5 stars qualify.
                        if(studio.stars >= festival.minStars && studio.stars <= festival.maxStars)
                        {
                            // Review must exceed 40, so a review of exactly 40 leaves the project
                            // out, while its roles are still checked on their own.
                            if(project.review > 40)
                            {
                                festival.directorConsiderations.Add(project.index);
                            }
                            foreach (var roleIndex in project.roles)
                            {
                                Role role = PlayerData.instance.roles[roleIndex];

                                // Performance must exceed 35. Roles whose gender is neither
                                // exactly female nor male join neither list.
                                if (role.performance > 35)
                                {
                                    if (role.gender == "female")
                                    {
                                        festival.femaleRoleConsiderations.Add(roleIndex);
                                    }

                                    if (role.gender == "male")
                                    {
                                        festival.maleRoleConsiderations.Add(roleIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Nominees are appended to the existing lists; only ResetFestival empties them.
        /// </summary>
        public static void SelectNominees(int festivalIndex)
        {
            Debug.Log("Selecting Nominees");

            Festival thisFestival = PlayerData.instance.festivals[festivalIndex];
            thisFestival.opened = false;
            thisFestival.attended = false;
            thisFestival.invited = false;

            // Hired roles are removed from the list this returns, which leaves the non-hired pool
            // for filling the remaining places later.
            List<int> randomizedMOrder = Formulas.RandomizedOrderInts(thisFestival.maleRoleConsiderations);

            List<int> maleHired = new List<int>();

            // Walking from the end means removing the current entry does not shift the entries
            // still to be visited. The achievement fires once per hired role found, before the cut
            // to four.
            for (int i = randomizedMOrder.Count - 1; i >= 0; i--)
            {
                Role role = PlayerData.instance.roles[randomizedMOrder[i]];

                if (PlayerData.instance.actors[role.actorIndex].hired)
                {
                    thisFestival.invited = true;

                    maleHired.Add(role.index);
                    randomizedMOrder.Remove(role.index);

                    Debug.Log("Added Male Nominee from Hired");

                    Achievements.TriggerAchievement("FESTIVAL_NOMINATION");
                }
            }

            // At most four distinct hired actors are nominated, each with their best role.
            thisFestival.maleRoleNominees.AddRange(ChooseTopPerformances(maleHired, 4));

            // News is added for every entry in the list at this point, which are the hired
            // nominees plus any nominees left from an earlier round.
            foreach (var target in thisFestival.maleRoleNominees)
            {
                Role role = PlayerData.instance.roles[target];
                Actor actor = PlayerData.instance.actors[role.actorIndex];

                Debug.Log("Adding news about nomination.");

                NewsItem item = NewsController.AddNewsItem("news_awardnomination", "news_awardnomination_des", "actors", true);
                item.actorTarget = actor.index;
                item.festival = Loc.Key(thisFestival.title);
                item.award = Loc.Key(thisFestival.awardName);

            }

            if (thisFestival.maleRoleNominees.Count < 4)
            {
                // Example: with 1 hired nominee, up to 3 others are added, the best performances
                // first.
                thisFestival.maleRoleNominees.AddRange(ChooseTopPerformances(randomizedMOrder, 4 - thisFestival.maleRoleNominees.Count));
            }


            // The female list follows the same steps as the male one; the logging loops only print
            // the considerations before and after reordering.
            List<int> randomizedFOrder = Formulas.RandomizedOrderInts(thisFestival.femaleRoleConsiderations);
            foreach (var item in thisFestival.femaleRoleConsiderations)
            {
                Debug.Log(item);
            }
            foreach (var item in randomizedFOrder)
            {
                Debug.Log(item);
            }
            List<int> femaleHired = new List<int>();

            for (int i = randomizedFOrder.Count - 1; i >= 0; i--)
            {
                Role role = PlayerData.instance.roles[randomizedFOrder[i]];

                if (PlayerData.instance.actors[role.actorIndex].hired)
                {
                    thisFestival.invited = true;

                    femaleHired.Add(role.index);
                    randomizedFOrder.Remove(role.index);

                    Debug.Log("Added Female Nominee from Hired");

                    Achievements.TriggerAchievement("FESTIVAL_NOMINATION");
                }
            }

            thisFestival.femaleRoleNominees.AddRange(ChooseTopPerformances(femaleHired, 4));

            foreach (var target in thisFestival.femaleRoleNominees)
            {
                Role role = PlayerData.instance.roles[target];
                Actor actor = PlayerData.instance.actors[role.actorIndex];

                Debug.Log("Adding news about nomination.");

                NewsItem item = NewsController.AddNewsItem("news_awardnomination", "news_awardnomination_des", "actors", true);
                item.actorTarget = actor.index;
                item.festival = Loc.Key(thisFestival.title);
                item.award = Loc.Key(thisFestival.awardName);
            }


            if (thisFestival.femaleRoleNominees.Count < 4)
            {
                thisFestival.femaleRoleNominees.AddRange(ChooseTopPerformances(randomizedFOrder, 4 - thisFestival.femaleRoleNominees.Count));
            }

            // With no hired nominee in either list, a no-invitation news item is posted and
            // ResetFestival wipes the nominees just chosen. SelectWinners then finds empty lists
            // and sets both winners to -1.
            if (!thisFestival.invited)
            {
                NewsItem item2 = NewsController.AddNewsItem("news_festivalnoinvitation", "news_festivalnoinvitation_des", "festival", true);
                item2.festival = Loc.Key(thisFestival.title);
                ResetFestival(festivalIndex);
            }
        }

        /// <summary>
        /// Keeps the total distinct actors with the best performances, each with their
        /// best-performing role from the list; equal performances keep list order.
        /// </summary>
        public static List<int> ChooseTopPerformances(List<int> rolesList, int total)
        {
            Debug.Log("Choosing top Performers");
            List<int> result = new List<int>();

            Dictionary<int, int> perfDic = new Dictionary<int, int>();

            // Sorting by descending performance means the first role met for each actor is already
            // that actor's best, and the first total actors met are the top performers.
            foreach (var roleIndex in rolesList.OrderByDescending(x => PlayerData.instance.roles[x].performance))
            {
                Role role = PlayerData.instance.roles[roleIndex];
                Actor actor = PlayerData.instance.actors[role.actorIndex];
                if (perfDic.ContainsKey(actor.index))
                {
                    
                    perfDic.TryGetValue(actor.index, out int oldRoleIndex);
                    Role oldRole = PlayerData.instance.roles[oldRoleIndex];
                    if (role.performance > oldRole.performance)
                    {
                        perfDic[actor.index] = roleIndex;
                    }
                }
                else
                {
                    // Once total actors are held, roles of further actors are skipped, and a total
                    // of 0 or less yields an empty result. Example: roles of actor 1 at 80 and 70
                    // and of actor 2 at 60, with total 1, give just the 80 role.
                    if(perfDic.Count < total)
                    {
                        perfDic.Add(actor.index, roleIndex);
                    }
                    
                }
            }

            foreach (var performer in perfDic)
            {
                result.Add(performer.Value);
            }

            return result;
        }

        /// <summary>
        /// Should run after SelectNominees. Each nonempty nominee list yields one winner drawn
        /// uniformly, with no weighting by performance.
        /// </summary>
        public static void SelectWinners(int festivalIndex)
        {
            Debug.Log("Selecting Winners");

            Festival thisFestival = PlayerData.instance.festivals[festivalIndex];

            if(thisFestival.maleRoleNominees.Count != 0)
            {
                int random = Random.Range(0, thisFestival.maleRoleNominees.Count);

                thisFestival.maleRoleWinner = thisFestival.maleRoleNominees[random];
                Role winnerRole = PlayerData.instance.roles[thisFestival.maleRoleWinner];
                Actor winner = PlayerData.instance.actors[winnerRole.actorIndex];

                // The award is recorded on the role and on the actor whether or not the actor is
                // hired; fans, news and the achievement go only to hired winners.
                winnerRole.awards.Add(thisFestival.awardName);
                winner.awards.Add(thisFestival.awardName);

                if (winner.hired)
                {
                    // Fans grow by the current count times fansBoost, rounded up: with a boost of
                    // 0.5, 1000 fans gives 500, while 1001 gives 500.5 and so 501.
                    int fans = Mathf.CeilToInt(winner.fans * (float)thisFestival.fansBoost);
                    ActorController.IncreaseFans(winner.index, fans);

                    NewsItem item = NewsController.AddNewsItem("news_awardwinmale", "news_awardwinmale_des", "actors", false);
                    item.actorTarget = winner.index;
                    item.festival = Loc.Key(thisFestival.title);
                    item.award = Loc.Key(thisFestival.awardName);

                    Achievements.TriggerAchievement("FESTIVAL_WIN");
                }
            }
            else thisFestival.maleRoleWinner = -1;


            // Same steps for the female list.
            if (thisFestival.femaleRoleNominees.Count > 0)
            {
                int random = Random.Range(0, thisFestival.femaleRoleNominees.Count);

                thisFestival.femaleRoleWinner = thisFestival.femaleRoleNominees[random];
                Role winnerRole = PlayerData.instance.roles[thisFestival.femaleRoleWinner];
                Actor winner = PlayerData.instance.actors[winnerRole.actorIndex];

                winnerRole.awards.Add(thisFestival.awardName);
                winner.awards.Add(thisFestival.awardName);

                if (winner.hired)
                {
                    int fans = Mathf.CeilToInt(winner.fans * (float)thisFestival.fansBoost);
                    ActorController.IncreaseFans(winner.index, fans);

                    NewsItem item = NewsController.AddNewsItem("news_awardwinfemale", "news_awardwinfemale_des", "actors", false);
                    item.actorTarget = winner.index;
                    item.festival = Loc.Key(thisFestival.title);
                    item.award = Loc.Key(thisFestival.awardName);

                    Achievements.TriggerAchievement("FESTIVAL_WIN");
                }
            }
            else thisFestival.femaleRoleWinner = -1;
        }


    }
}
