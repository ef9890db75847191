/*
 * Builds a random director and registers it in PlayerData. Any non-default arguments fix stars,
 * country, format or genre. The director is added to the list and the birthday calendar first.
 * Name, age, looks, fame and tastes are then drawn from the country, culture and city data. Best
 * friends are linked last.
 */
using QuateNix;
using UnityEngine;

namespace AT2
{
    public class DirectorGenerator
    {
        /// <summary>
        /// Holds the most recently created director and is overwritten on every call.
        /// </summary>
        public static Director newDirector;
        
        public static Director CreateNew(int stars = 0, string countryID = "", string formatID = "", string genreID = "")
        {

            newDirector = new Director();
            // The index is the list count before the add, so it equals the director's position in
            // the list.
            newDirector.index = PlayerData.instance.directors.Count;
            PlayerData.instance.directors.Add(newDirector);

            if (countryID != "")
            {
                newDirector.countryID = countryID;
            }
            else
            {
                // 70% of random directors share the player's country. The rest come from any
                // country, which may also be the player's.
                if (Random.Range(0, 100) < 70)
                {
                    newDirector.countryID = PlayerData.instance.countryID;
                }
                else
                {
                    newDirector.countryID = DataManager.dataContainer.countries[UnityEngine.Random.Range(0, DataManager.dataContainer.countries.Count)].id;
                }
            }

            Country country = DataFinder.FindCountry(newDirector.countryID);
            newDirector.cultureID = country.culturesID[UnityEngine.Random.Range(0, country.culturesID.Count)];

            string[] genders = { "male", "female" };
            newDirector.gender = genders[Random.Range(0, 2)];

            Culture culture = DataFinder.FindCulture(newDirector.cultureID);

            if (newDirector.gender == "male")
            {
                newDirector.firstName = culture.maleNames[UnityEngine.Random.Range(0, culture.maleNames.Count)];
            }
            else if (newDirector.gender == "female")
            {
                newDirector.firstName = culture.femaleNames[UnityEngine.Random.Range(0, culture.femaleNames.Count)];
            }

            newDirector.lastName = culture.lastNames[UnityEngine.Random.Range(0, culture.lastNames.Count)];
            // Age is 18 to 69, and birthWeek is 0 to 47. The calendar must therefore have at least
            // 48 weeks.
            newDirector.age = UnityEngine.Random.Range(18, 70);
            newDirector.birthWeek = UnityEngine.Random.Range(0, 48);

            PlayerData.instance.calendar[newDirector.birthWeek].birthdaysDirectors.Add(newDirector.index);

            // Death age is at least two years past the current age and at most 99. Age 69 gives 71
            // to 99.
            newDirector.deathAge = UnityEngine.Random.Range(newDirector.age +2 , 100);
            newDirector.avatar = AvatarGenerator.GenerateNewAvatar(newDirector.gender, newDirector.age, newDirector.cultureID);
            // This 50 is replaced further down by a random 40 to 59.
            newDirector.opinion = 50; 

            // A stars argument of 0 means "draw randomly".
            if (stars != 0)
            {
                newDirector.stars = stars;
            }
            else
            {
                // Random.Range with integers excludes its upper bound, so this draws 1 to 5,
                // giving 10 to 50 stars.
                newDirector.stars = Formulas.NoMoreNoLess(UnityEngine.Random.Range(1, 6) * 10, 10, 50);
            }

            // Fans are derived from the stars, so the two start out consistent.
            newDirector.fans = Formulas.StarsToRandomFans(newDirector.stars);

            City city = DataFinder.FindCity(PlayerData.instance.cityID);
            // A default format is drawn from the formats the current city's studios use.
            if (formatID == "")
            {   
                formatID = city.studioFormats[UnityEngine.Random.Range(0, city.studioFormats.Count)];
            }
            newDirector.favFormat = formatID;
            
            

            if (genreID == "")
            {
                // 30% of the time the city's favourite genre is used. Otherwise a genre is drawn
                // from all genres, which can also land on the city's favourite.
                if (UnityEngine.Random.Range(0, 100) < 30)
                {
                    genreID = city.favGenre;
                }
                else
                {
                    genreID = DataManager.dataContainer.genres[UnityEngine.Random.Range(0, DataManager.dataContainer.genres.Count)].id;
                }
            }
            newDirector.favGenre = genreID;
            newDirector.opinion = Random.Range(40, 60);
            // The best friends are set last, after the director is in the list; the director
            // cannot pick itself as best friend director.
            DirectorController.AddBestFriendActor(newDirector.index);
            DirectorController.AddBestFriendDirector(newDirector.index);

            return newDirector;
        }
    }
}
