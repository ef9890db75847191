/*
 * Builds a random actor and appends it to PlayerData.instance.actors, with its index equal to its
 * list position. In order, it picks country, culture, gender and names, then age, birthday and
 * death age, then avatar, stars and fans, then looks, talent and attitude. It follows with genres,
 * skills, traits and likes, and last it links best friends. The static newActor is shared with
 * GenerateRandomTraits, so trait generation relies on CreateNew having set and registered it
 * first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
	public class ActorGenerator
	{
		public static Actor newActor;
		public static Actor CreateNew(int stars = 0,string countryID = "",string gender = "",int age = 0)
		{		
			newActor = new Actor();
			
			// The index is taken before Add, so it equals the new list position.
			newActor.index = PlayerData.instance.actors.Count;
			PlayerData.instance.actors.Add(newActor);

			//Country
			if (countryID != "")
			{
				newActor.countryID = countryID;
			}
			else if (UnityEngine.Random.Range(0,100) < 90)
			{
				newActor.countryID = PlayerData.instance.countryID;
			}
			else
			{
				newActor.countryID = DataManager.dataContainer.countries[UnityEngine.Random.Range(0,DataManager.dataContainer.countries.Count)].id;
			}	

			Country countryData = DataFinder.FindCountry(newActor.countryID);
			newActor.cultureID = countryData.culturesID[UnityEngine.Random.Range(0,countryData.culturesID.Count)];

			if (gender != "")
			{
				newActor.gender = gender;
			}
			else if (UnityEngine.Random.Range(0,100) < 50)
			{
				newActor.gender = "male";
			}
			else
			{
				newActor.gender = "female";
			}
			
			
			newActor.firstName = GenerateFirstName(newActor.gender,newActor.cultureID);
			newActor.lastName = GenerateLastName(newActor.cultureID);

			newActor.age = age;
			// An age of 0 means random: a 50% chance each of 18..29 or 30..79, since the integer
			// Random.Range excludes its maximum.
			if (age == 0)
			{
				if (UnityEngine.Random.Range(0,100) < 50)
				{
					newActor.age = UnityEngine.Random.Range(18,30);
				}
				else
				{
					newActor.age = UnityEngine.Random.Range(30,80);
				}
			}
			
			// The birthday is a week from 0..47 and is registered in that week's calendar entry.
			// Death age ranges from age + 2 to 99.
			newActor.birthWeek = UnityEngine.Random.Range(0,48);
			PlayerData.instance.calendar[newActor.birthWeek].birthdaysActors.Add(newActor.index);
			newActor.deathAge = UnityEngine.Random.Range(newActor.age + 2,100);

			newActor.avatar = QuateNix.AvatarGenerator.GenerateNewAvatar(newActor.gender,newActor.age,newActor.cultureID);
			newActor.opinion = 50;
			newActor.commission = 15;
			newActor.expires = 0;
			if (stars != 0)
			{
				newActor.stars = stars;
			}
			else //Random
			{
				// When stars is 0, it is one of 10, 20, 30, 40 or 50.
				newActor.stars = Formulas.NoMoreNoLess(UnityEngine.Random.Range(1,6) * 10,10,50);
			}
			newActor.fans = Formulas.StarsToRandomFans(newActor.stars);

			//{looks min,max},{talent min,max},{attitude min,max}
			int[,,] terms = {	{{50,99},{5,50},{25,75}},
								{{5,50},{50,99},{25,75}},
								{{5,50},{5,50},{50,99}},
								{{50,99},{50,99},{25,75}},
								{{50,99},{5,50},{50,99}},
								{{5,50},{50,99},{50,99}},
								{{50,99},{50,99},{5,50}},
								{{50,99},{50,99},{50,99}}	};
			// One of eight profiles sets the range for each stat. For example, profile 1 gives
			// looks 5..49, talent 50..98 and attitude 25..74.
			int term = UnityEngine.Random.Range(0,terms.GetLength(0));
			newActor.looks = UnityEngine.Random.Range(terms[term,0,0],terms[term,0,1]);
			newActor.looksPotential = 100;
			newActor.talent = UnityEngine.Random.Range(terms[term,1,0],terms[term,1,1]);
			newActor.talentPotential = 100;
			newActor.attitude = UnityEngine.Random.Range(terms[term,2,0],terms[term,2,1]);
			newActor.attitudePotential = 100;
			if (newActor.age > 50)
			{
				// Actors over 50 lose a point of looks per year above 50. For example, age 70 with
				// looks 80 ends at 60.
				newActor.looks = Formulas.NoMoreNoLess(newActor.looks - (newActor.age-50),1,100);
			}


			newActor.genres = GenerateGenres(newActor.looks,newActor.talent,newActor.stars);

			foreach (string skillID in DataManager.dataContainer.skills)
			{
				if (UnityEngine.Random.Range(0, 100) < 30)
				{
					newActor.skills.Add(skillID);
				}
			}
			// The extra 30% chance adds the country's favourite skill only if the random pass
			// above did not already give it.
			if (UnityEngine.Random.Range(0,100) < 30 && !Conditions.CheckSingleCondition("actor_skill_" + countryData.favSkill,newActor.index))
			{
				newActor.skills.Add(countryData.favSkill);
			}
			
			newActor.traits = GenerateRandomTraits();
			
			if (UnityEngine.Random.Range(0, 100) < 50)
			{
				int genreIndex = UnityEngine.Random.Range(0,DataManager.dataContainer.genres.Count);
				newActor.likes = DataManager.dataContainer.genres[genreIndex].id;
				newActor.likesTitle = DataManager.dataContainer.genres[genreIndex].title;
			}
			else
			{
				int formatIndex = UnityEngine.Random.Range(0,DataManager.dataContainer.formats.Count);
				newActor.likes = DataManager.dataContainer.formats[formatIndex].id;
				newActor.likesTitle = DataManager.dataContainer.formats[formatIndex].title;
			}
			 // Redraws until dislikes is set and differs from likes.
			 do
			{
				if (UnityEngine.Random.Range(0, 100) < 50)
				{
					int genreIndex = UnityEngine.Random.Range(0,DataManager.dataContainer.genres.Count);
					newActor.dislikes = DataManager.dataContainer.genres[genreIndex].id;
					newActor.dislikesTitle = DataManager.dataContainer.genres[genreIndex].title;
				}
				else
				{
					int formatIndex = UnityEngine.Random.Range(0, DataManager.dataContainer.formats.Count);
					newActor.dislikes = DataManager.dataContainer.formats[formatIndex].id;
					newActor.dislikesTitle = DataManager.dataContainer.formats[formatIndex].title;
				}
			} while (newActor.dislikes == "" || newActor.dislikes == newActor.likes);
			
			// This replaces the opinion of 50 set earlier: a random 40..60, scaled by the agent's
			// opinionBoost and rounded. For example, 50 × 1.2 gives 60.
			newActor.opinion = Mathf.RoundToInt(UnityEngine.Random.Range(40f,60f) * (float)PlayerData.instance.playerAgent.opinionBoost);
			
			// Runs after the actor is in the list, so AddBestFriendActor can exclude it by index.
			ActorController.AddBestFriendActor(newActor.index);
			ActorController.AddBestFriendDirector(newActor.index);

			return newActor;
		}

		public static string GenerateFirstName(string gender,string cultureID)
		{
			string name = "";
			Culture culture = DataFinder.FindCulture(cultureID);
			if (gender == "male")
			{
				name = culture.maleNames[UnityEngine.Random.Range(0,culture.maleNames.Count)];
			}
			else if (gender == "female")
			{
				name = culture.femaleNames[UnityEngine.Random.Range(0,culture.femaleNames.Count)];
			}
			// A gender other than male or female yields an empty first name.
			return name;
		}

		public static string GenerateLastName(string cultureID)
		{
			Culture culture = DataFinder.FindCulture(cultureID);
			return culture.lastNames[UnityEngine.Random.Range(0,culture.lastNames.Count)];
		}

		/// <summary>
		/// Starts all six genres at 50 and picks a main genre by comparing looks with talent.
		/// Talent-led actors get comedy, drama or thriller, and looks-led actors (including ties)
		/// get romance, action or horror. The pass count is random below half the stars, so 30
		/// stars gives 0..14 BoostGenre passes. With 0 or 1 stars, Random.Range(0,0) returns 0 and
		/// nothing is boosted.
		/// </summary>
		public static List<int> GenerateGenres(int looks,int talent,int stars)
		{
			List<int> genres = new List<int>();
			genres.Add(50);
			genres.Add(50);
			genres.Add(50);
			genres.Add(50);
			genres.Add(50);
			genres.Add(50);
			List<string> candidateGenres = new List<string>();
			string mainGenre;
			if (looks < talent)
			{
				candidateGenres.Add("comedy");
				candidateGenres.Add("drama");
				candidateGenres.Add("thriller");
				mainGenre = candidateGenres[UnityEngine.Random.Range(0,3)];
			}
			else
			{
				candidateGenres.Add("romance");
				candidateGenres.Add("action");
				candidateGenres.Add("horror");
				mainGenre = candidateGenres[UnityEngine.Random.Range(0,3)];
			}
			int boost = Mathf.FloorToInt(stars*0.5f);
			boost = UnityEngine.Random.Range(0,boost);
			return ActorController.BoostGenre(genres,mainGenre,boost);

		}

		public static List<string> GenerateRandomTraits()
		{
			foreach (Trait trait in DataManager.dataContainer.traits)
			{
				// Each trait rolls its own percentage chance and must also meet its conditions for
				// the actor under construction.
				if (UnityEngine.Random.Range(0,100) < trait.chances && Conditions.CheckAllConditions(trait.conditions,newActor.index))
				{
					newActor.traits.Add(trait.id);
				}
			}
			return newActor.traits;
		}

		public static void GenerateHistory()
		{
		}
	}
}
