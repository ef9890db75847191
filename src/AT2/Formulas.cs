/*
 * Static game-math helpers that read the global PlayerData.instance lists (actors, roles,
 * projects, directors, studios) by index and turn stats into star ratings, fan counts, salaries,
 * chances, scores and display strings. Star values are clamped to 0..50, with 10 points per whole
 * star, as StarsIntoText shows. StarsToFans and FansToExactStars are inverses on a log scale where
 * every 5 star points means ten times the fans. Several methods also change state: RolePerformance
 * writes role.performance, GigPayment writes gig.cash, GigFans writes gig.fans, and CalculateFans
 * adds fans to the actor, so each call changes stored data again. Randomness comes from
 * UnityEngine.Random, whose integer Range excludes its upper bound.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AT2
{
    public class Formulas
    {
        /// <summary>
        /// Dispatches a formula by name. Only "MultiplyBy100" is recognized and is applied to x;
        /// any other name returns 0.
        /// </summary>
        public static int FindViaString(string formulaName, int x = 0, int y = 1)
        {
            if(formulaName == "MultiplyBy100")
            {
                return MultiplyBy100(x);
            }

            return 0;
        }

        /// <summary>
        /// Collects the index of every actor in PlayerData.instance.actors and returns them in
        /// random order.
        /// </summary>
        public static List<int> RandomizedAllActorInts()
        {
            List<int> all = new List<int>();

            foreach(Actor actor in PlayerData.instance.actors)
            {
                all.Add(actor.index);
            }

            return RandomizedOrderInts(all);
        }

        /// <summary>
        /// Builds a random permutation. It repeatedly draws a uniform position from a working copy
        /// and moves that element to the result, so the passed list is left unchanged and an empty
        /// list gives an empty result.
        /// </summary>
        public static List<int> RandomizedOrderInts(List<int> originalList)
        {
            List<int> temporary = new List<int>();
            temporary.AddRange(originalList);

            List<int> newOrder = new List<int>();

            while(temporary.Count > 0)
            {
                // Range excludes its upper bound, so ind is a valid position in the shrinking
                // copy.
                int ind = Random.Range(0, temporary.Count);
                newOrder.Add(temporary[ind]);
                temporary.RemoveAt(ind);
            }

            return newOrder;
        }

        /// <summary>
        /// Picks an index with probability proportional to its weight. A number from 1 to the total
        /// is drawn, then weights are subtracted in order until the remainder falls below it. With
        /// weights {3, 1, 6} the total is 10: draws 8 to 10 give index 0, 7 gives index 1, and 1 to
        /// 6 give index 2. If no index is reached, 0 is returned.
        /// </summary>
        public static int RandomWeights(List<int> weights)
        {
            int totalWeight = 0;
            int resultIndex = 0;
            
            for(int i = 0; i < weights.Count; i++)
            {
                totalWeight += weights[i];
            }

            // The bound is total + 1 because integer Range excludes it, so the draw can equal the
            // total.
            int randomResult = Random.Range(1, totalWeight + 1);

            for(int i = 0; i < weights.Count; i++)
            {
                totalWeight -= weights[i];

                if(totalWeight < randomResult)
                {
                    resultIndex = i;
                    break;
                }
            }

            return resultIndex;
        }
        
        public static int MultiplyBy100(int value)
        {
            return value * 100;
        }

        /// <summary>
        /// Clamps value to the range min to max inclusive, so 57 with 0 and 50 gives 50.
        /// </summary>
        public static int NoMoreNoLess(int value, int min, int max)
        {
            if(value < min)
            {
                value = min;
            }
            else if(value > max)
            {
                value = max;
            }

            return value;
        }

        /// <summary>
        /// Returns true with the given percent chance. The roll is 0 to 99, so 30 succeeds on 30 of
        /// 100 outcomes, 0 never succeeds and 100 or more always does.
        /// </summary>
        public static bool PercentageRoll(int percentage)
        {
            int roll = Random.Range(0, 100);

            return roll < percentage;
        }

        /// <summary>
        /// Computes a cash cost that grows exponentially with the agent's five skill levels
        /// combined and is scaled by a stepped multiplier for position. With all levels at 0 the
        /// base is floor(1.9^4.1) = 13. Position 0 multiplies it by floor(1.5) = 1, position 1 by
        /// floor(2.25) = 2 and position 2 by 3, giving 13, 26 and 39. A null agent means the
        /// player's own agent.
        /// </summary>
        public static int AgentSkillCashCost(int position, Agent agent = null)
        {
            if(agent == null)
            {
                agent = PlayerData.instance.playerAgent;
            }

            int positionMultiplier = Mathf.FloorToInt(Mathf.Pow(1.5f, position + 1));
            int totalLevels = agent.bookingLevel + agent.managementLevel + agent.negotiationLevel + agent.charismaLevel + agent.scoutingLevel;
            double baseNumber = 1.9;
            double exponent = (totalLevels * 0.85f) + 4.1f;

            return Mathf.FloorToInt(Mathf.Pow((float) baseNumber, (float)exponent)) * positionMultiplier;
        }

        /// <summary>
        /// Rounds up to the next whole star, then converts back. Stars 23 and 20 both give 30,
        /// which is 10^5 = 100000 fans. The top star, 50, is its own next star.
        /// </summary>
        public static int NextStarFans(int stars)
        {
            return StarsToFans(NoMoreNoLess(Mathf.CeilToInt((stars + 1) * 0.1f) * 10, 0, 50));
        }

        /// <summary>
        /// Rounds stars down to a whole star, a multiple of 10, and clamps to 0..50, so 37 gives 30
        /// and 64 gives 50.
        /// </summary>
        public static int SimplifiedStars(int stars)
        {
            stars = Mathf.FloorToInt(stars * 0.1f) * 10;
            stars = NoMoreNoLess(stars, 0, 50);

            return stars;
        }

        /// <summary>
        /// Computes the same value as FansToExactStars, then floors it to a multiple of 10. 50000
        /// fans give 28 exact stars and 20 here.
        /// </summary>
        public static int FansToStars(int fans)
        {
            return NoMoreNoLess(Mathf.FloorToInt(Mathf.FloorToInt((Mathf.Log(fans, 10) + 1) * 5) * 0.1f) * 10, 0, 50);
        }

        /// <summary>
        /// Inverts StarsToFans as floor((log10(fans) + 1) * 5), clamped to 0..50. 2000 fans give 21
        /// and 50000 give 28.
        /// </summary>
        public static int FansToExactStars(int fans)
        {
            return NoMoreNoLess(Mathf.FloorToInt((Mathf.Log(fans, 10) + 1) * 5), 0, 50);
        }

        /// <summary>
        /// Draws a fan count from the star's own threshold up to just under half the next whole
        /// star's threshold. For 25 stars that is 10^4 = 10000 up to 49999, since NextStarFans(25)
        /// is 100000 and integer Range excludes the top.
        /// </summary>
        public static int StarsToRandomFans(int stars)
        {
            float exponent = (stars * 2 * 0.1f) - 1;

            int minFans = Mathf.FloorToInt(Mathf.Pow(10, exponent));
            int maxFans = NextStarFans(stars) / 2;

            return Random.Range(minFans, maxFans);
        }

        /// <summary>
        /// Maps stars to fans as 10^(stars / 5 - 1), floored. 0 stars give 0.1, floored to 0, and
        /// 25 stars give 10000.
        /// </summary>
        public static int StarsToFans(int stars)
        {
            float exponent = (stars * 2 * 0.1f) - 1;

            return Mathf.FloorToInt(Mathf.Pow(10, exponent));
        }

        /// <summary>
        /// Computes a salary ceiling for an actor in a role. It raises 10 to the actor's exact
        /// stars divided by 10 plus the format's salary multiplier, multiplies by the genre's
        /// salary multiplier and rounds up. With 30 exact stars, a format multiplier of 2 and a
        /// genre multiplier of 1 that is 10^5 = 100000. A "supporting" role gets 80% of it, 80000.
        /// </summary>
        public static int StarsToMaxSalary(int actorIndex, int roleIndex)
        {
            int salary = 0;

            int starExact = Formulas.FansToExactStars(PlayerData.instance.actors[actorIndex].fans);
            Role role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];
            Format format = DataFinder.FindFormat(project.format);
            Genre genre = DataFinder.FindGenre(project.genre);
            string roleType = role.roleType;

            salary = Mathf.CeilToInt((Mathf.Pow(10, (starExact / 10f) + (float)format.salaryMultiplier) * (float)genre.salaryMultiplier));

            if(roleType == "supporting")
            {
                salary = Mathf.CeilToInt(salary * 0.8f);
            }

            return salary;
        }

        /// <summary>
        /// stars / 10 is integer division, so only whole stars count: 37 stars give 10^(3 + 3) =
        /// 1000000. That is scaled by a random factor between min and max (float Range includes
        /// both), rounded up, multiplied by the player agent's salaryBoost and rounded. A factor of
        /// 0.5 with a boost of 1 gives 500000.
        /// </summary>
        public static int StarsToRandomSalary(int stars, int type, float min, float max)
        {
            return Mathf.RoundToInt((Mathf.CeilToInt(Mathf.CeilToInt(Mathf.Pow(10, ((stars / 10) + 3))) * Random.Range(min, max))) * (float)PlayerData.instance.playerAgent.salaryBoost);
        }

        public static int CalculateRoyalties(int roleIndex)
        {
            int amount = 0;

            Role role = PlayerData.instance.roles[roleIndex];

            return amount;
        }

        /// <summary>
        /// Shows stars as a one-decimal rating, so 37 becomes 3.7, using the current culture's
        /// decimal separator.
        /// </summary>
        public static string StarsIntoText(int stars)
        {
            return ((double)(stars * 0.1f)).ToString("f1");
        }

        /// <summary>
        /// Returns the percent chance that an actor accepts the player agent. An actor with more
        /// stars than the agent gets 0. Otherwise the stars, five times the commission and 0.15
        /// times expires are taken from 200, and the rest is scaled by opinion as a percent and
        /// clamped to 1..100. Stars 20, commission 10 and expires 20 take 73, leaving 127, and
        /// opinion 60 gives 76.
        /// </summary>
        public static int HireChances(int actorIndex, int commission, int expires)
        {
            Actor actor = PlayerData.instance.actors[actorIndex];
            
            int chance = 200;
            
            if(actor.stars > PlayerData.instance.playerAgent.stars)
            {
                chance = 0;
            }
            else
            {
                float starsPenalty = actor.stars * 1f;
                float commissionPenalty = commission * 5f;
                float expiresPenalty = expires * 0.15f;
                float opinionFactor = actor.opinion * 0.01f;

                chance -= Mathf.RoundToInt(starsPenalty + commissionPenalty + expiresPenalty);
                chance = Mathf.RoundToInt(chance * opinionFactor);
                chance = NoMoreNoLess(chance, 1, 100);
            }

            return chance;
        }

        /// <summary>
        /// Takes the actor's commission as a percent of amount, rounded: 15 on 2000 gives 300.
        /// </summary>
        public static int CalculateCommission(int actorIndex, int amount)
        {
            return Mathf.RoundToInt((PlayerData.instance.actors[actorIndex].commission * 0.01f) * amount);
        }

        /// <summary>
        /// Maps a genre ID to its position in the fixed order comedy, romance, drama, thriller,
        /// horror, action. That is the same order used to index actor.genres elsewhere in this
        /// class; an unknown ID gives -1.
        /// </summary>
        public static int GenreStringToGenreInt(string genreID)
        {
            List<string> genreList = new List<string>();
            genreList.Add("comedy");
            genreList.Add("romance");
            genreList.Add("drama");
            genreList.Add("thriller");
            genreList.Add("horror");
            genreList.Add("action");

            return genreList.FindIndex(x => x == genreID);
        }

        /// <summary>
        /// Scores a casting candidate with weighted points. Having the role's skill adds 25 and a
        /// gender mismatch costs 200. Each year outside the age range costs 2, and each star of
        /// difference from minStars costs 4, above or below. Genre affinity adds (affinity - 50) *
        /// 2. A matching skill, stars 25 against 20 and comedy affinity 70 score 25 - 20 + 40 = 45.
        /// </summary>
        public static int AuditionScore(int actorIndex, int roleIndex)
        {
            int skillBonus = 25;
            int genderBonus = 200;
            int ageBonus = 2;
            int starsBonus = 4;
            int genreBonus = 2;
            int salaryBonus = 150;
            int residualBonus = 10;
            int directorOpinion = 1;

            int valuation = 0;

            Actor whichActor = PlayerData.instance.actors[actorIndex];
            Role role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];

            if(whichActor.skills.Exists(x => x == role.skill))
            {
                valuation += skillBonus;
            }

            if(whichActor.gender != role.gender)
            {
                valuation -= genderBonus;
            }

            if(whichActor.age > role.maxAge)
            {
                valuation -= (whichActor.age - (role.maxAge)) * ageBonus;
            }
            else if(whichActor.age < role.minAge)
            {
                valuation -= ((role.minAge) - whichActor.age) * ageBonus;
            }

            if(whichActor.stars > role.minStars)
            {
                valuation -= (whichActor.stars - role.minStars) * starsBonus;
            }
            else if(whichActor.stars < role.minStars)
            {
                valuation -= (role.minStars - whichActor.stars) * starsBonus;
            }

            if(project.genre == "comedy")
            {
                valuation += (whichActor.genres[0] - 50) * genreBonus;
            }
            else if(project.genre == "romance")
            {
                valuation += (whichActor.genres[1] - 50) * genreBonus;
            }
            else if(project.genre == "drama")
            {
                valuation += (whichActor.genres[2] - 50) * genreBonus;
            }
            else if(project.genre == "thriller")
            {
                valuation += (whichActor.genres[3] - 50) * genreBonus;
            }
            else if(project.genre == "horror")
            {
                valuation += (whichActor.genres[4] - 50) * genreBonus;
            }
            else if(project.genre == "action")
            {
                valuation += (whichActor.genres[5] - 50) * genreBonus;
            }

            // Hired actors also weigh the deal and the director. A salary multiplier below 0.75
            // adds points and one above subtracts, at 150 per 1.0. Each unit of residuals costs
            // 10, and the director's opinion adds its distance from 50. Only a positive total is
            // scaled by auditionBoost, so the boost never deepens a negative score.
            if(whichActor.hired)
            {
                valuation += Mathf.RoundToInt((0.75f - (float)role.salaryMultiplier) * salaryBonus);
                valuation -= Mathf.RoundToInt((float)role.residuals * residualBonus);

                Director director = PlayerData.instance.directors[project.directorIndex];

                valuation += (director.opinion - 50) * directorOpinion;

                if(valuation > 0)
                {
                    valuation = Mathf.RoundToInt(valuation * (float)PlayerData.instance.playerAgent.auditionBoost);
                }
            }

            return valuation;
        }

        /// <summary>
        /// Multiplies five factors, each a fraction up to 1, into a probability from 0 to 1 rather
        /// than a percent. Gender gives 1 or 0.02. Age loses 2 points per year outside the range,
        /// down to 0. Stars lose 2 per star of difference either way, but not below 0.5. Genre is
        /// 50 plus half the affinity, or 0.5 for an unknown genre, and a missing required skill
        /// halves the result. Same gender, 3 years too old (0.94), 10 stars off (0.8), affinity 60
        /// (0.8) and the skill give 0.6016.
        /// </summary>
        public static float AuditionChances(int actorIndex, int roleIndex)
        {
            Actor actor = PlayerData.instance.actors[actorIndex];
            Role role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];

            float gender = 0f;

            if(actor.gender == role.gender)
            {
                gender = 100f;
            }
            else
            {
                gender = 2f;
            }

            gender *= 0.01f;

            float age = 0f;

            if(actor.age > role.maxAge)
            {
                age = NoMoreNoLess(100 - ((actor.age - role.maxAge) * 2), 0, 100);
            }
            else if(actor.age < role.minAge)
            {
                age = NoMoreNoLess(100 - ((role.minAge - actor.age) * 2), 0, 100);
            }
            else
            {
                age = 100;
            }

            age *= 0.01f;

            float stars = 100f;

            if(actor.stars > role.minStars)
            {
                float diff = actor.stars - role.minStars;
                stars = NoMoreNoLess(Mathf.RoundToInt(stars - (diff * 2)), 50, 100);
            }
            else if(actor.stars < role.minStars)
            {
                float differenceToStars = role.minStars - actor.stars;
                stars = NoMoreNoLess(Mathf.RoundToInt(stars - (differenceToStars * 2)), 50, 100);
            }

            stars *= 0.01f;

            float genres = 50;

            if(project.genre == "comedy")
            {
                genres += Mathf.RoundToInt(actor.genres[0] * 0.5f);
            }
            else if(project.genre == "romance")
            {
                genres += Mathf.RoundToInt(actor.genres[1] * 0.5f);
            }
            else if(project.genre == "drama")
            {
                genres += Mathf.RoundToInt(actor.genres[2] * 0.5f);
            }
            else if(project.genre == "thriller")
            {
                genres += Mathf.RoundToInt(actor.genres[3] * 0.5f);
            }
            else if(project.genre == "horror")
            {
                genres += Mathf.RoundToInt(actor.genres[4] * 0.5f);
            }
            else if(project.genre == "action")
            {
                genres += Mathf.RoundToInt(actor.genres[5] * 0.5f);
            }

            genres *= 0.01f;

            float skill = 100f;

            // An empty role.skill means no skill is needed, so this factor stays at 1.
            if(role.skill != "" && actor.skills.Exists(x => x == role.skill) == false)
            {
                skill = 50f;
            }

            skill *= 0.01f;

            float chances = gender * age * stars * genres * skill;

            return chances;
        }

        /// <summary>
        /// Sums a weekly performance score. It starts at a fixed 19, adds 8 for a liked format or
        /// genre and subtracts 7 for a disliked one. It then adds looks and talent weighted by the
        /// genre's looks and talent values times 40, plus a flat talent share times 25. Looks 50
        /// and talent 80 with genre weights 0.5 add 10, 16 and 20, giving 65.
        /// </summary>
        public static int WeeklyPerformance(int roleIndex)
        {
            int performance = 5;

            Role role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];
            Genre genre = DataFinder.FindGenre(project.genre);
            Actor actor = PlayerData.instance.actors[role.actorIndex];


            performance += 14;

            // Format is checked first, so liking both the format and the genre still adds 8 only
            // once.
            if(actor.likes == project.format)
            {
                performance += 8;
            }
            else if(actor.likes == project.genre)
            {
                performance += 8;
            }

            if(actor.dislikes == project.format)
            {
                performance -= 7;
            }
            else if(actor.dislikes == project.genre)
            {
                performance -= 7;
            }

            performance += Mathf.RoundToInt((actor.looks * 0.01f) * (float)genre.looks * 40);
            performance += Mathf.RoundToInt((actor.talent * 0.01f) * (float)genre.talent * 40);
            performance += Mathf.RoundToInt((actor.talent * 0.01f) * 25);

            return performance;
        }

        /// <summary>
        /// Converts a list of good or bad results into a 0 to 50 score by the share of true
        /// entries: 3 of 4 true gives 37.5, rounded to 38.
        /// </summary>
        public static int AveragePerformance(List<bool> performances)
        {
            int positive = 0;
            int negative = 0;

            foreach(bool performance in performances)
            {
                if(performance == true)
                {
                    positive++;
                }
                else
                {
                    negative++;
                }
            }

            return Mathf.RoundToInt((positive / (float)(positive + negative)) * 50);
        }

        /// <summary>
        /// Adjusts the role's stored performance for an actor's fit, clamps it to 0..50 and saves
        /// it back. The genre affinity term comes first. Then it adds or subtracts 5 each for
        /// liking or disliking the format and the genre, and for having or lacking the role's skill
        /// when one is set. Passing an actorIndex evaluates that actor instead of the cast one but
        /// still overwrites role.performance. The next call starts from the saved value, so the
        /// adjustments apply again.
        /// </summary>
        public static int RolePerformance(int roleIndex, int actorIndex = -1)
        {
            Role role = PlayerData.instance.roles[roleIndex];
            int performance = role.performance;

            Project project = PlayerData.instance.projects[role.projectIndex];

            if(actorIndex == -1)
            {
                actorIndex = role.actorIndex;
            }

            Actor actor = PlayerData.instance.actors[actorIndex];

            int genreIndex = GenreStringToGenreInt(project.genre);
            // A genre value of 50 adds nothing. 80 adds 15 and 20 subtracts 15.
            int genreGain = Mathf.RoundToInt((actor.genres[genreIndex] - 50) * 0.5f);
            performance += genreGain;

            if(actor.likes == project.format)
            {
                performance += 5;
            }
            else if(actor.dislikes == project.format)
            {
                performance -= 5;
            }

            if(actor.likes == project.genre)
            {
                performance += 5;
            }
            else if(actor.dislikes == project.genre)
            {
                performance -= 5;
            }

            if(role.skill != "" && actor.skills.Exists(x => x == role.skill))
            {
                performance += 5;
            }
            else if(role.skill != "" && actor.skills.Exists(x => x == role.skill) == false)
            {
                performance -= 5;
            }

            performance = NoMoreNoLess(performance, 0, 50);

            role.performance = performance;

            return performance;
        }

        /// <summary>
        /// Computes fans gained from a role and adds them to the actor through
        /// ActorController.IncreaseFans. Studio stars set an exponential factor 1.01^ceil(stars *
        /// 25), applied to performance plus twice the project review, times the format and genre
        /// fan multipliers. Studio stars 2, performance 30 and review 10 with multipliers of 1 give
        /// 1.01^50 * 50, about 82.
        /// </summary>
        public static int CalculateFans(int roleIndex, Actor actor = null, Role role = null, Project project = null, Studio studio = null)
        {
            int fans = 0;
            
            // If any of the four objects is missing, all four are reloaded from roleIndex,
            // replacing any that were passed.
            if(actor == null || role == null || project == null || studio == null)
            {
                role = PlayerData.instance.roles[roleIndex];
                project = PlayerData.instance.projects[role.projectIndex];
                studio = PlayerData.instance.studios[project.studioIndex];
                actor = PlayerData.instance.actors[role.actorIndex];
            }

            Format format = DataFinder.FindFormat(project.format);
            Genre genre = DataFinder.FindGenre(project.genre);

            float baseNumber = 1.01f;
            float exponent = Mathf.CeilToInt(studio.stars * 25f);
            float other = (role.performance + (project.review * 2f)) * (float)format.fansMultiplier * (float)genre.fansMultiplier;

            fans = Mathf.RoundToInt(Mathf.Pow(baseNumber, exponent) * other);

            ActorController.IncreaseFans(actor.index, fans);

            return fans;
        }

        /// <summary>
        /// Formats an amount in the selected country's currency. The amount is multiplied by the
        /// exchange rate, rounded and grouped by thousands in the current culture. The currency
        /// label goes before the number unless behindAmount is set. With an exchange of 1.5, 1000
        /// shows as 1,500 in a culture that groups with commas.
        /// </summary>
        public static string ShowCurrency(int amount)
        {
            string finalCurrency = "";

            Country country = DataFinder.FindCountry(PlayerData.instance.countryID);
            double exchange = country.exchange;

            amount = Mathf.RoundToInt(amount * (float) exchange);
            
            if(country.behindAmount == false)
            {
                finalCurrency = country.currency + " " + amount.ToString("n0");
            }
            else
            {
                finalCurrency = amount.ToString("n0") + " " + country.currency;
            }

            return finalCurrency;
        }

        /// <summary>
        /// Replaces the fixed %cashN% placeholders with those amounts converted by ShowCurrency,
        /// optionally in bold colored rich text tags. The closing percent sign keeps %cash10% from
        /// matching inside %cash100%, so the order of replacements does not matter.
        /// </summary>
        public static string ReplaceCash(string original, bool colorize = false)
        {
            string replacedText = original;

            string cash10 = ShowCurrency(10);
            string cash100 = ShowCurrency(100);
            string cash1000 = ShowCurrency(1000);
            string cash10000 = ShowCurrency(10000);
            string cash50000 = ShowCurrency(50000);
            string cash100000 = ShowCurrency(100000);
            string cash50 = ShowCurrency(50);
            string cash500 = ShowCurrency(500);
            string cash5000 = ShowCurrency(5000);
            string cash500000 = ShowCurrency(500000);
            string cash5000000 = ShowCurrency(5000000);
            string cash1000000 = ShowCurrency(1000000);

            if(colorize)
            {
                replacedText = replacedText.Replace("%cash10%", "<b><color=#55B56D>" + cash10 + "</color></b>");
                replacedText = replacedText.Replace("%cash100%", "<b><color=#55B56D>" + cash100 + "</color></b>");
                replacedText = replacedText.Replace("%cash1000%", "<b><color=#55B56D>" + cash1000 + "</color></b>");
                replacedText = replacedText.Replace("%cash10000%", "<b><color=#55B56D>" + cash10000 + "</color></b>");
                replacedText = replacedText.Replace("%cash100000%", "<b><color=#55B56D>" + cash100000 + "</color></b>");
                replacedText = replacedText.Replace("%cash1000000%", "<b><color=#55B56D>" + cash1000000 + "</color></b>");
                replacedText = replacedText.Replace("%cash50%", "<b><color=#55B56D>" + cash50 + "</color></b>");
                replacedText = replacedText.Replace("%cash500%", "<b><color=#55B56D>" + cash500 + "</color></b>");
                replacedText = replacedText.Replace("%cash5000%", "<b><color=#55B56D>" + cash5000 + "</color></b>");
                replacedText = replacedText.Replace("%cash50000%", "<b><color=#55B56D>" + cash50000 + "</color></b>");
                replacedText = replacedText.Replace("%cash500000%", "<b><color=#55B56D>" + cash500000 + "</color></b>");
                replacedText = replacedText.Replace("%cash5000000%", "<b><color=#55B56D>" + cash5000000 + "</color></b>");
            }
            else
            {
                replacedText = replacedText.Replace("%cash10%", cash10);
                replacedText = replacedText.Replace("%cash100%", cash100);
                replacedText = replacedText.Replace("%cash1000%", cash1000);
                replacedText = replacedText.Replace("%cash10000%", cash10000);
                replacedText = replacedText.Replace("%cash100000%", cash100000);
                replacedText = replacedText.Replace("%cash1000000%", cash1000000);
                replacedText = replacedText.Replace("%cash50%", cash50);
                replacedText = replacedText.Replace("%cash500%", cash500);
                replacedText = replacedText.Replace("%cash5000%", cash5000);
                replacedText = replacedText.Replace("%cash50000%", cash50000);
                replacedText = replacedText.Replace("%cash500000%", cash500000);
                replacedText = replacedText.Replace("%cash5000000%", cash5000000);
            }

            return replacedText;
        }

        /// <summary>
        /// Replaces four trait placeholders with their localized names from QuateNix.Loc.Key,
        /// always in the bold colored tags that ReplaceCash uses.
        /// </summary>
        public static string ReplaceTrait(string original)
        {
            string replacedText = original;

            replacedText = replacedText.Replace("%trait_activist_blue%", "<b><color=#55B56D>" + QuateNix.Loc.Key("trait_activist") + "</color></b>");
            replacedText = replacedText.Replace("%trait_addict_blue%", "<b><color=#55B56D>" + QuateNix.Loc.Key("trait_addict") + "</color></b>");
            replacedText = replacedText.Replace("%trait_alcoholic_blue%", "<b><color=#55B56D>" + QuateNix.Loc.Key("trait_alcoholic") + "</color></b>");
            replacedText = replacedText.Replace("%trait_anorexic_blue%", "<b><color=#55B56D>" + QuateNix.Loc.Key("trait_anorexic") + "</color></b>");

            return replacedText;
        }

        /// <summary>
        /// Replaces %fans+%, %fans++% and %fans+++% with the localized fans label followed by the
        /// same plus signs, in bold colored tags. The closing percent sign keeps the shorter tokens
        /// from matching inside the longer ones.
        /// </summary>
        public static string ReplaceStats(string original)
        {
            string replacedText = original;

            replacedText = replacedText.Replace("%fans+%", "<b><color=#55B56D>" + QuateNix.Loc.Key("ui_fans") + "+</color></b>");
            replacedText = replacedText.Replace("%fans++%", "<b><color=#55B56D>" + QuateNix.Loc.Key("ui_fans") + "++</color></b>");
            replacedText = replacedText.Replace("%fans+++%", "<b><color=#55B56D>" + QuateNix.Loc.Key("ui_fans") + "+++</color></b>");

            return replacedText;
        }

        /// <summary>
        /// Turns the two-character text of a backslash followed by n into a real line break, for
        /// strings whose escapes were stored literally.
        /// </summary>
        public static string FixParagraphs(string original)
        {
            string replacedText = original;

            replacedText = replacedText.Replace("\\n", "\n");

            return replacedText;
        }

        /// <summary>
        /// Raises the gig's base cash to a power that grows with the actor's stars, 2 plus 0.07 per
        /// star, and stores the result back in gig.cash. Base 10 with a 10-star actor gives 10^2.7,
        /// about 501, and a second call would start from 501. An actorIndex of -1 uses the assigned
        /// actor.
        /// </summary>
        public static int GigPayment(Gig gig, int actorIndex = -1)
        {
            int price = 0;
            
            if(actorIndex == -1)
            {
                actorIndex = gig.assigedActorIndex;
            }

            float exponent = PlayerData.instance.actors[actorIndex].stars * 0.07f + 2;
            

            price = Mathf.RoundToInt(Mathf.Pow(gig.cash, exponent));

            gig.cash = price;

            return price;
        }

        /// <summary>
        /// Treats gig.fans as a growth fraction. The actor's fans times (1 + gig.fans), rounded up,
        /// becomes the new total and is stored in gig.fans, and only the gain is returned. 1000
        /// fans with 0.5 give 1500 and return 500.
        /// </summary>
        public static int GigFans(Gig gig, int actorIndex = -1)
        {
            if(actorIndex == -1)
            {
                actorIndex = gig.assigedActorIndex;
            }

            int actorFans = PlayerData.instance.actors[actorIndex].fans;
            int newFans = Mathf.CeilToInt(actorFans * ((float)gig.fans + 1f));
            int diff = newFans - actorFans;

            gig.fans = newFans;

            return diff;
        }

        /// <summary>
        /// Wraps only once. Week 45 plus 5 gives 2, and a sum of 96 or more is not wrapped
        /// again.
        /// </summary>
        public static int WeeksFromNow(int currentWeek, int weeksToAdd)
        {
            int targetWeek = currentWeek + weeksToAdd;
                
            // Weeks run 0 to 47 here, so a sum past 47 moves into the next year.
            if(currentWeek + weeksToAdd > 47)
            {
                targetWeek = targetWeek - 48;
            }

            return targetWeek;
        }

        /// <summary>
        /// Counts weeks forward from the current week to targetWeek in a 48-week year, so week 40
        /// to week 5 is 13. A target equal to the current week counts as a full 48, not 0.
        /// </summary>
        public static int HowManyWeeks(int targetWeek)
        {
            int currentweek = PlayerData.instance.currentWeek;

            int result = 0;

            if(currentweek < targetWeek)
            {
                result = targetWeek - currentweek;
            }
            else
            {
                result = 48 - currentweek + targetWeek;
            }

            return result;
        }
    }
}
