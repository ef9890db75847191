/*
 * Looks up pack content by id in the merged DataManager.dataContainer and builds game-side copies
 * of templates. The Find methods return the first match, or null when none exists. The Copy
 * methods fill a new object from a template one field at a time, and lists are copied element by
 * element so the copy does not share them with the template. Most Copy methods also register the
 * new object with PlayerData.instance, setting its index to its position in the matching player
 * list. CopyCustomActor, CopyCustomDirector and CopyFestival also add it to the calendar.
 */
using UnityEngine;

namespace AT2
{
	public class DataFinder
	{
		/// <summary>
		/// List.Find scans from the front, so when merged packs hold the same id, the pack loaded
		/// first wins.
		/// </summary>
		public static City FindCity(string id)
		{
			return DataManager.dataContainer.cities.Find(x => x.id == id);
		}

		public static Country FindCountry(string id)
		{
			return DataManager.dataContainer.countries.Find(x => x.id == id);
		}

		public static Culture FindCulture(string id)
		{
			return DataManager.dataContainer.cultures.Find(x => x.id == id);
		}

		public static SkillTree FindSkillTree(string id)
		{
			return DataManager.dataContainer.skillTrees.Find(x => x.id == id);
		}

		/// <summary>
		/// The id must exist in skillTrees, since source is read without a null check. Each list is
		/// appended to the new tree's own list, so editing the copy leaves the template unchanged.
		/// </summary>
		public static SkillTree CopySkillTree(string id)
		{
			SkillTree tree = new SkillTree();
			SkillTree source = FindSkillTree(id);
			tree.pack = source.pack;
			tree.id = source.id;
			tree.bookingActions.AddRange(source.bookingActions);
			tree.bookingTitles.AddRange(source.bookingTitles);
			tree.bookingDescriptions.AddRange(source.bookingDescriptions);
			tree.managementActions.AddRange(source.managementActions);
			tree.managementTitles.AddRange(source.managementTitles);
			tree.managementDescriptions.AddRange(source.managementDescriptions);
			tree.negotiationActions.AddRange(source.negotiationActions);
			tree.negotiationTitles.AddRange(source.negotiationTitles);
			tree.negotiationDescriptions.AddRange(source.negotiationDescriptions);
			tree.charismaActions.AddRange(source.charismaActions);
			tree.charismaTitles.AddRange(source.charismaTitles);
			tree.charismaDescriptions.AddRange(source.charismaDescriptions);
			tree.scoutingActions.AddRange(source.scoutingActions);
			tree.scoutingTitles.AddRange(source.scoutingTitles);
			tree.scoutingDescriptions.AddRange(source.scoutingDescriptions);
			return tree;
		}

		public static Format FindFormat(string id)
		{
			return DataManager.dataContainer.formats.Find(x => x.id == id);
		}

		public static Genre FindGenre(string id)
		{
			return DataManager.dataContainer.genres.Find(x => x.id == id);
		}

		public static Gathering FindGathering(string id)
		{
			return DataManager.dataContainer.gatherings.Find(x => x.id == id);
		}

		public static Dilemma FindDilemmaRandom(string id)
		{
			return DataManager.dataContainer.dilemmasRandom.Find(x => x.id == id);
		}

		public static Dilemma FindDilemmaGathering(string id)
		{
			return DataManager.dataContainer.dilemmasGatherings.Find(x => x.id == id);
		}

		/// <summary>
		/// type picks the list: "gathering" or "random". Any other value copies from the blank
		/// Dilemma made below. An id missing from the chosen list leaves source null, and the first
		/// field read then throws.
		/// </summary>
		public static Dilemma CopyDilemma(string id, string type)
		{
			Dilemma dilemma = new Dilemma();
			// A fresh instance rather than null, so an unmatched type still yields a Dilemma built
			// from default values.
			Dilemma source = new Dilemma();
			if (type == "gathering")
			{
				source = DataManager.dataContainer.dilemmasGatherings.Find(x => x.id == id);
			} else if (type == "random")
			{
				source = DataManager.dataContainer.dilemmasRandom.Find(x => x.id == id);
			}

			dilemma.id = source.id;
			dilemma.title = source.title;
			dilemma.description = source.description;
			// chances, the outcomes and the buttons are assigned, not copied, so for reference
			// types the copy and the template share one object.
			dilemma.chances = source.chances;
			dilemma.conditions.AddRange(source.conditions);
			dilemma.target1Type = source.target1Type;
			dilemma.button1 = source.button1;
			dilemma.outcome1 = source.outcome1;
			dilemma.conditions1.AddRange(source.conditions1);
			dilemma.actions1.AddRange(source.actions1);
			dilemma.target2Type = source.target2Type;
			dilemma.button2 = source.button2;
			dilemma.outcome2 = source.outcome2;
			dilemma.conditions2.AddRange(source.conditions2);
			dilemma.actions2.AddRange(source.actions2);
			return dilemma;
		}

		/// <summary>
		/// Unlike CopyGathering, the new gig joins PlayerData.instance.gigs as soon as it is
		/// copied.
		/// </summary>
		public static Gig CopyGig(string id)
		{
			Gig gig = new Gig();
			Gig source = DataManager.dataContainer.gigs.Find(x => x.id == id);

			gig.id = source.id;
			gig.title = source.title;
			gig.description = source.description;
			gig.minStars = source.minStars;
			gig.maxStars = source.maxStars;
			gig.cash = source.cash;
			gig.opinion = source.opinion;
			gig.fans = source.fans;
			
			// The index is read before Add, so with 3 gigs already held the new one gets index 3,
			// which is its slot in the list.
			gig.index = PlayerData.instance.gigs.Count;
			PlayerData.instance.gigs.Add(gig);
			
			return gig;
		}

		/// <summary>
		/// Only copies the template; the gathering is not added to any player list, so the caller
		/// decides where it lives.
		/// </summary>
		public static Gathering CopyGathering(string id)
		{
			Gathering gathering = new Gathering();
			Gathering source = DataManager.dataContainer.gatherings.Find(x => x.id == id);

			gathering.id = source.id;
			gathering.title = source.title;
			gathering.description = source.description;
			gathering.imageIndex = source.imageIndex;
			gathering.costMultiplier = source.costMultiplier;
			gathering.entryFee = source.entryFee;
			gathering.minStars = source.minStars;
			gathering.maxStars = source.maxStars;
			gathering.hostType = source.hostType;
			gathering.randomActors = source.randomActors;
			gathering.randomDirectors = source.randomDirectors;
			gathering.randomStudios = source.randomStudios;
			gathering.action = source.action;
			gathering.character = source.character;
			gathering.value = source.value;

			return gathering;
		}

		/// <summary>
		/// The actor is added to PlayerData.instance.actors before any field is set, so its index
		/// is fixed first and the calendar entry below can refer to it.
		/// </summary>
		public static Actor CopyCustomActor(string id)
		{
			Actor actor = new Actor();
			actor.index = PlayerData.instance.actors.Count;
			PlayerData.instance.actors.Add(actor);
			Actor source = DataManager.dataContainer.customActors.Find(x => x.id == id);
			
			actor.pack = source.pack;
			actor.cultureID = source.cultureID;
			actor.countryID = source.countryID;
			actor.firstName = source.firstName;
			actor.lastName = source.lastName;
			actor.gender = source.gender;
			actor.age = source.age;
			actor.birthWeek = source.birthWeek;
			// Birthdays are stored per week as actor indexes, so birthWeek must be a valid
			// calendar index and must be set before this line.
			PlayerData.instance.calendar[actor.birthWeek].birthdaysActors.Add(actor.index);
			actor.deathAge = source.deathAge;
			// A template deathAge of 100 is replaced by a random age. Unity's integer Random.Range
			// excludes its upper bound, so an actor aged 30 gets a deathAge from 32 to 99.
			if (actor.deathAge == 100)
			{
				actor.deathAge = UnityEngine.Random.Range((actor.age + 2), 100);
			}

			actor.likes = source.likes;
			actor.likesTitle = source.likesTitle;
			actor.dislikes = source.dislikes;
			actor.dislikesTitle = source.dislikesTitle;
			actor.fans = source.stars;
			actor.stars = Formulas.FansToStars(actor.fans);
			actor.looks = source.looks;
			actor.looksPotential = source.looksPotential;
			actor.talent = source.talent;
			actor.talentPotential = source.talentPotential;
			actor.attitude = source.attitude;
			actor.attitudePotential = source.attitudePotential;
			// genres is cleared before copying, so any entries the Actor constructor puts there do
			// not mix with the template's genres.
			actor.genres.Clear();
			foreach (int genre in source.genres)
			{
				actor.genres.Add(genre);
			}
			foreach (string skill in source.skills)
			{
				actor.skills.Add(skill);
			}
			
			// The avatar fields come from flat fields on the template, so the template holds them
			// without a nested avatar object.
			actor.avatar.backgroundColorIndex = source.backgroundColorIndex;
			actor.avatar.gender = source.gender;
			actor.avatar.skinColor = source.skinColor;
			actor.avatar.wrinkles = source.wrinkles;
			actor.avatar.eyesIndex = source.eyesIndex;
			actor.avatar.glassesIndex = source.glassesIndex;
			actor.avatar.clothesIndex = source.clothesIndex;
			actor.avatar.clothesColorIndex = source.clothesColorIndex;
			actor.avatar.hairIndex = source.hairIndex;
			actor.avatar.beardIndex = source.beardIndex;
			actor.avatar.hairColorIndex = source.hairColorIndex;
			actor.avatar.customImage = source.customImage;
			return actor;
		}
		
		/// <summary>
		/// Works like CopyCustomActor: the director is registered first, its index goes into the
		/// birthday calendar, and a deathAge of 100 is rolled between age + 2 and 99.
		/// </summary>
		public static Director CopyCustomDirector(string id)
		{
			Director director = new Director();
			director.index = PlayerData.instance.directors.Count;
			PlayerData.instance.directors.Add(director);
			Director source = DataManager.dataContainer.customDirectors.Find(x => x.id == id);
			
			director.pack = source.pack;
			director.cultureID = source.cultureID;
			director.countryID = source.countryID;
			director.firstName = source.firstName;
			director.lastName = source.lastName;
			director.gender = source.gender;
			director.age = source.age;
			director.birthWeek = source.birthWeek;
			PlayerData.instance.calendar[director.birthWeek].birthdaysDirectors.Add(director.index);
			director.deathAge = source.deathAge;
			if (director.deathAge == 100)
			{
				director.deathAge = UnityEngine.Random.Range((director.age + 2), 100);
			}
			
			director.favFormat = source.favFormat;
			director.favGenre = source.favGenre;
			// Here stars is the stored value and fans is derived from it with
			// Formulas.StarsToFans.
			director.stars = source.stars;
			director.fans = Formulas.StarsToFans(director.stars);
			
			director.avatar.backgroundColorIndex = source.backgroundColorIndex;
			director.avatar.gender = source.gender;
			director.avatar.skinColor = source.skinColor;
			director.avatar.wrinkles = source.wrinkles;
			director.avatar.eyesIndex = source.eyesIndex;
			director.avatar.glassesIndex = source.glassesIndex;
			director.avatar.clothesIndex = source.clothesIndex;
			director.avatar.clothesColorIndex = source.clothesColorIndex;
			director.avatar.hairIndex = source.hairIndex;
			director.avatar.beardIndex = source.beardIndex;
			director.avatar.hairColorIndex = source.hairColorIndex;
			director.avatar.customImage = source.customImage;
			
			return director;
		}

		/// <summary>
		/// The studio is registered in PlayerData.instance.studios; it gets no id and joins no
		/// calendar.
		/// </summary>
		public static Studio CopyCustomStudio(string id)
		{
			Studio studio = new Studio();
			studio.index = PlayerData.instance.studios.Count;
			PlayerData.instance.studios.Add(studio);
			Studio source = DataManager.dataContainer.customStudios.Find(x => x.id == id);
			
			studio.cityID = source.cityID;
			studio.title = source.title;
			studio.logoIndex = source.logoIndex;
			studio.logoColorIndex = source.logoColorIndex;
			studio.customImage = source.customImage;
			studio.favFormat = source.favFormat;
			studio.favGenre = source.favGenre;
			studio.stars = source.stars;
			return studio;
		}

		/// <summary>
		/// The festival is registered before copying, and only then is it scheduled.
		/// </summary>
		public static Festival CopyFestival(string id)
		{
			Festival festival = new Festival();
			festival.index = PlayerData.instance.festivals.Count;
			PlayerData.instance.festivals.Add(festival);
			Festival source = DataManager.dataContainer.festivals.Find(x => x.id == id);

			festival.id = source.id;
			festival.title = source.title;
			festival.awardName = source.awardName;
			festival.countryID = source.countryID;
			festival.date = source.date;
			festival.fansBoost = source.fansBoost;
			festival.minStars = source.minStars;
			festival.maxStars = source.maxStars;
			festival.formatID = source.formatID;
			festival.genresID = source.genresID;
			
			// Called after every field is set, so the calendar gets the festival with its date and
			// other values filled in.
			CalendarController.AddFestival(festival);
			
			return festival;
		}
	}
}
