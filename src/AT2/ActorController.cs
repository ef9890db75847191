/*
 * Actor state changes live here as static methods that read and write actors in
 * PlayerData.instance.actors, addressed by list index. Hiring, firing, quitting, death and absence
 * update the hired list, the contact list, calendar entries, roles and gigs in a fixed order, then
 * send messages, news or achievements. Opinion changes go through ChangeOpinion so its achievement
 * checks run. Contact changes refresh the contacts sheet directly.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.Linq;
using QuateNix;

namespace AT2
{
	public class ActorController
	{
		/// <summary>
		/// Adds the genre's modifier row to all six genre slots once per pass. The genre's own slot
		/// is the one whose modifier is 2, and passes stop adding once that slot reaches 99. For
		/// example, with that slot at 97, one pass lifts it to 99 and later passes add nothing. The
		/// list passed in is changed in place and also returned.
		/// </summary>
		public static List<int> BoostGenre(List<int> genres, string genreID, int times = 1)
		{
			List<int> modifiers = DataFinder.FindGenre(genreID).modifiers;
			int genreIndex = modifiers.FindIndex(x => x==2);
			for (int i=0;i<times;i++)
			{
				// The other five slots can still shift on a pass that runs. Only the genre's own
				// slot gates the pass.
				if (genres[genreIndex] < 99)
				{
					for (int j=0;j<6;j++)
					{
						genres[j] += modifiers[j];
					}
				}
			}
			
			return genres;
		}

		/// <summary>
		/// Hiring an actor who is not yet hired registers them and raises their opinion by 5.
		/// Calling it for an actor who is already hired renegotiates the terms instead, unless they
		/// are dead or retired. In every case the actor is added to contacts, and one star-tier
		/// achievement fires.
		/// </summary>
		public static void HireActor(int actorIndex,int commission=15,int expires=100)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (!actor.hired)
			{
				actor.hired = true;
				PlayerData.instance.hiredActors.Add(actorIndex);
				// The raised opinion uses 1 and 99 as bounds, so 97 + 5 gives 99.
				int newOpinion = Formulas.NoMoreNoLess(actor.opinion+5,1,99);
				ChangeOpinion(actor.index,newOpinion);
				actor.commission = commission;
				actor.expires = expires;
				actor.hired = true;
				actor.weeksWithoutWork = 0;
				MessageController.AddMessage(actorIndex,"mes_actorhired","smiling");
			}
			else if (actor.away != "dead" && actor.away != "retired")
			{
				actor.commission = commission;
				actor.expires = expires;
				actor.hired = true;
				MessageController.AddMessage(actorIndex,"mes_actorrenegotiated","smiling");
				Achievements.TriggerAchievement("ACTOR_RENEW");
			}
			// AddContact's default nolimit is true, so the agent's star check is skipped here.
			AddContact(actorIndex);

			// Only the highest matching tier fires. For example, 35 stars triggers ACTOR_STARS_4
			// and nothing else, and 0 stars triggers none.
			if (actor.stars > 40)
			{
				Achievements.TriggerAchievement("ACTOR_STARS_5");
			}
			else if (actor.stars > 30)
			{
				Achievements.TriggerAchievement("ACTOR_STARS_4");
			}
			else if (actor.stars > 20)
			{
				Achievements.TriggerAchievement("ACTOR_STARS_3");
			}
			else if (actor.stars > 10)
			{
				Achievements.TriggerAchievement("ACTOR_STARS_2");
			}
			else if (actor.stars > 0)
			{
				Achievements.TriggerAchievement("ACTOR_STARS_1");
			}
		}

		/// <summary>
		/// Firing does nothing for an actor who is not hired. Otherwise it clears the contract and
		/// drops the actor's opinion by 50. Every actor in the list, the fired one included, also
		/// loses 5 opinion, bounded to 1..100. The actor then leaves contacts and any gig.
		/// </summary>
		public static void FireActor(int actorIndex)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.hired)
			{
				PlayerData.instance.RemoveHiredActor(actorIndex);

				actor.commission = 0;
				actor.expires = 0;
				actor.hired = false;

				int newOpinion = Formulas.NoMoreNoLess(actor.opinion-50,1,99);
				ChangeOpinion(actor.index,newOpinion);
				foreach (Actor otherActor in PlayerData.instance.actors)
				{
					int newActorOpinion = Formulas.NoMoreNoLess(otherActor.opinion-5,1,100);
					ChangeOpinion(otherActor.index,newActorOpinion);
				}
				PlayerData.instance.RemoveContactActor(actor.index);
				
				if (actor.gig != -1)
				{
					GigController.RemoveActorFromGig(actor.gig);
				}

				Achievements.TriggerAchievement("ACTOR_FIRE");
			}
		}

		/// <summary>
		/// Quitting undoes the hire the same way FireActor does, but with no opinion penalty and no
		/// achievement. ActorDies and ChangeAway call it, and so does IncreaseFans when an actor
		/// relocates.
		/// </summary>
		public static void ActorQuits(int actorIndex)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.hired)
			{
				PlayerData.instance.RemoveHiredActor(actorIndex);

				actor.commission = 0;
				actor.expires = 0;
				actor.hired = false;
				PlayerData.instance.RemoveContactActor(actor.index);
				
				if (actor.gig != -1)
				{
					GigController.RemoveActorFromGig(actor.gig);
				}
			}
		}

		/// <summary>
		/// Sets opinion directly, with no clamping of its own. Callers bound the value first. The
		/// achievements fire only on exactly 0 or 100.
		/// </summary>
		public static void ChangeOpinion(int actorIndex,int newValue)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			actor.opinion = newValue;
			if (actor.opinion == 0)
			{
				Achievements.TriggerAchievement("ACTOR_OPINION_0");
			}
			else if (actor.opinion == 100)
			{
				Achievements.TriggerAchievement("ACTOR_OPINION_100");
			}
		}

		/// <summary>
		/// Fans are bounded to 1..1,000,000,000, and stars are then recomputed from the fan count.
		/// </summary>
		public static void IncreaseFans(int actorIndex,int fans)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			actor.fans = Formulas.NoMoreNoLess(actor.fans+fans,1,1000000000);
			actor.stars = Formulas.FansToStars(actor.fans);

			int newOpinion = actor.opinion;
			// A hired actor who outranks the agent lifts the agent's stars to match. That actor
			// also gains 1 to attitude × 0.1 opinion, rounded. With attitude 60, the gain is
			// between 1 and 6.
			if (actor.hired && actor.stars > PlayerData.instance.playerAgent.stars)
			{
				AgentController.SetStars(actor.stars);
				newOpinion = actor.opinion + Mathf.RoundToInt(UnityEngine.Random.Range(1f,actor.attitude*0.1f));
				ChangeOpinion(actor.index,newOpinion);
			}
			// Opinion is bounded to 1..99 whether or not the raise above happened.
			newOpinion = Formulas.NoMoreNoLess(actor.opinion,1,99);
			ChangeOpinion(actor.index,newOpinion);
			
			City city = DataFinder.FindCity(PlayerData.instance.cityID);
			// An actor who grows past the current city's star cap is marked relocated and quits,
			// with a news item pointing at them.
			if (actor.stars > city.maxStars)
			{
				NewsController.AddNewsItem("news_actorquitstars","news_actorquitstars_des","actors",false).actorTarget = actorIndex;
				actor.away = "relocated";
				ActorQuits(actor.index);
			}
			
			
			if (actor.stars > 40)
			{
				Achievements.TriggerAchievement("ACTOR_HIRE_STARS_5");
			}
			else if (actor.stars > 30)
			{
				Achievements.TriggerAchievement("ACTOR_HIRE_STARS_4");
			}
			else if (actor.stars > 20)
			{
				Achievements.TriggerAchievement("ACTOR_HIRE_STARS_3");
			}
			else if (actor.stars > 10)
			{
				Achievements.TriggerAchievement("ACTOR_HIRE_STARS_2");
			}
			else if (actor.stars > 0)
			{
				Achievements.TriggerAchievement("ACTOR_HIRE_STARS_1");
			}
		}

		/// <summary>
		/// Ageing runs once per call, with random chances. It applies grey hair after 60 for women
		/// and after 50 for men, each at a 10% chance, and men also have a nested 10% chance of
		/// hair index 0. After 40, wrinkles grow by 0.01, capped at 1. After 50, looks drop by 1.
		/// </summary>
		public static void LookOlder(int actorIndex)
		{

			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.gender == "female" && actor.age > 60 && UnityEngine.Random.Range(0,100) < 10)
			{
				actor.avatar.hairColorIndex = 1;
			}
			if (actor.gender == "male" && actor.age > 50 && UnityEngine.Random.Range(0,100) < 10)
			{
				actor.avatar.hairColorIndex = 1;
				if (UnityEngine.Random.Range(0,100) < 10)
				{
					actor.avatar.hairIndex = 0;
				}
			}
			if (actor.age > 40)
			{
				actor.avatar.wrinkles += 0.01f;
				if (actor.avatar.wrinkles > 1)
				{
					actor.avatar.wrinkles = 1;
				}
			}
			if (actor.age > 50)
			{
				actor.looks = Formulas.NoMoreNoLess(actor.looks-1,0,100);
			}
		}

		/// <summary>
		/// Reverses ageing in a bigger step: wrinkles drop by 0.1, floored at 0, and looks rise by
		/// 10, bounded to 0..100.
		/// </summary>
		public static void LookYounger(int actorIndex)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			actor.avatar.wrinkles -= 0.1f;
			if (actor.avatar.wrinkles < 0)
			{
				actor.avatar.wrinkles = 0;
			}
			actor.looks = Formulas.NoMoreNoLess(actor.looks+10,0,100);
		}

		/// <summary>
		/// Runs only for an actor with an empty away status, so an actor who is already dead or
		/// away is left alone.
		/// </summary>
		public static void ActorDies(int actorIndex)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.away == "")
			{
				actor.away = "dead";
				CalendarController.RemoveActorBirthday(actorIndex);
				// The role is released before the actor quits. An auditioning actor leaves the
				// audition, while a cast actor's role is handed to a replacement.
				if (actor.currentRole != -1)
				{
					if (actor.status == "auditioning")
					{
						RoleController.RemoveActorFromAudition(actor.index,actor.currentRole);
					}
					else
					{
						RoleController.ReplaceActor(actor.currentRole);
					}
				}
				// The contact check must come before RemoveContact below, or the funeral gathering
				// would never be created.
				if (PlayerData.instance.ContactActorExists(actorIndex))
				{
					GatheringGenerator.CreateNew("actor",actorIndex,"funeral");
				}
				if (actor.hired)
				{
					ActorQuits(actor.index);
					Achievements.TriggerAchievement("ACTOR_DIED");
				}
				RemoveContact(actor.index);
				actor.away = "dead";
				// A fresh random actor is generated for each death.
				ActorGenerator.CreateNew();
			}
		}

		public static void AddContact(int actorIndex,bool nolimit = true)
		{
			// The star check applies only when nolimit is false. Adding a contact who is already
			// present is ignored, so the list holds no duplicates.
			if (PlayerData.instance.actors[actorIndex].stars > PlayerData.instance.playerAgent.stars && !nolimit)
			{
				WindowManager.instance.popUp.Open(QuateNix.Loc.Key("ui_contactstarstoohigh"));
			}
			else if (PlayerData.instance.contactsActors.Exists(x=>x==actorIndex) == false)
			{
				PlayerData.instance.contactsActors.Add(actorIndex);
				WindowManager.instance.contactsSheet.UpdateDisplay();
			}
		}

		/// <summary>
		/// With no friend given, a random actor is drawn until one is found who is not away and is
		/// not the actor themself. If there is only one actor in total, bestFriend stays -1 and -1
		/// is stored.
		/// </summary>
		public static int AddBestFriendActor(int originalIndex,int bestFriend = -1)
		{
			if (bestFriend == -1 && PlayerData.instance.actors.Count > 1)
			{
				Actor randomActor = PlayerData.instance.actors[UnityEngine.Random.Range(0,PlayerData.instance.actors.Count)];
				while (randomActor.away != "" || randomActor.index == originalIndex)
				{
					randomActor = PlayerData.instance.actors[UnityEngine.Random.Range(0,PlayerData.instance.actors.Count)];
				}
				bestFriend = randomActor.index;
			}
			PlayerData.instance.actors[originalIndex].bestFriendActor = bestFriend;
			return bestFriend;
		}

		public static int AddBestFriendDirector(int originalIndex,int bestFriend = -1)
		{
			// Draws random directors until a living one is found. If there are no directors, -1 is
			// stored.
			if (bestFriend == -1 && PlayerData.instance.directors.Count > 0)
			{
				Director randomDirector = PlayerData.instance.directors[UnityEngine.Random.Range(0,PlayerData.instance.directors.Count)];
				while (randomDirector.alive == false)
				{
					randomDirector = PlayerData.instance.directors[UnityEngine.Random.Range(0,PlayerData.instance.directors.Count)];
				}
				bestFriend = randomDirector.index;
			}
			PlayerData.instance.actors[originalIndex].bestFriendDirector = bestFriend;
			return bestFriend;
		}

		/// <summary>
		/// Skills and traits behave as sets: adding an existing ID or removing a missing one does
		/// nothing.
		/// </summary>
		public static void AddSkill(int actorIndex,string skill)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (!actor.skills.Exists(x=>x==skill))
			{
				actor.skills.Add(skill);
			}
		}

		public static void RemoveSkill(int actorIndex,string skill)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.skills.Exists(x=>x==skill))
			{
				actor.skills.Remove(skill);
			}
		}

		public static void AddTrait(int actorIndex,string trait)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (!actor.traits.Exists(x=>x==trait))
			{
				actor.traits.Add(trait);
			}
		}

		public static void RemoveTrait(int actorIndex,string trait)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			if (actor.traits.Exists(x=>x==trait))
			{
				actor.traits.Remove(trait);
			}
		}

		/// <summary>
		/// Schedules the return through SetReturnDate, then pulls the actor out of any role or
		/// audition and out of any gig. "retired" also ends the contract through ActorQuits.
		/// </summary>
		public static void ChangeAway(int actorIndex,string away,int weeks = -1)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			actor.away = away;
			SetReturnDate(actorIndex,weeks);
			if (actor.currentRole != -1)
			{
				if (actor.status == "auditioning")
				{
					RoleController.RemoveActorFromAudition(actor.index,actor.currentRole);
				}
				else
				{
					RoleController.ReplaceActor(actor.currentRole);
				}
			}
			if (actor.gig != -1)
			{
				GigController.RemoveActorFromGig(actor.gig);
			}
			if (away == "retired")
			{
				ActorController.ActorQuits(actorIndex);
			}
		}

		/// <summary>
		/// A weeks value of -1 means a random length from 4 to 39 weeks. 1000 marks a permanent
		/// absence.
		/// </summary>
		public static int SetReturnDate(int actorIndex,int weeks = -1)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];

			if (weeks == -1)
			{
				weeks = UnityEngine.Random.Range(4,40);
			}
			if (weeks != 1000) //if not reduced to 1000 weeks, set return week to calendar
			{
				// The actor's index is stored in the return week's calendar entry, and that week
				// is kept on the actor so ReturnActor can remove the entry later.
				int returnWeek = Formulas.WeeksFromNow(PlayerData.instance.currentWeek,weeks);
				PlayerData.instance.calendar[returnWeek].returnsActors.Add(actorIndex);
				actor.awayReturnWeek = returnWeek;
			}
			else //If reducing to 1000, the actor does not return; generate a replacement
			{
				actor.awayReturnWeek = 1000;
				// The replacement actor is created with the same star count.
				ActorGenerator.CreateNew(actor.stars);
			}
			return weeks;
		}

		/// <summary>
		/// Clears the absence and removes the calendar entry at awayReturnWeek, so it expects that
		/// week to still hold the index SetReturnDate stored.
		/// </summary>
		public static void ReturnActor(int actorIndex)
		{
			Actor actor = PlayerData.instance.actors[actorIndex];
			actor.away = "";
			PlayerData.instance.calendar[actor.awayReturnWeek].returnsActors.Remove(actorIndex);
			actor.awayReturnWeek = -1;
		}

		public static void RemoveContact(int actorIndex)
		{
			if (PlayerData.instance.contactsActors.Exists(x=>x==actorIndex) == true)
			{
				int index = PlayerData.instance.contactsActors.FindIndex(x=>x==actorIndex);
				PlayerData.instance.contactsActors.RemoveAt(index);
				WindowManager.instance.contactsSheet.UpdateDisplay();
			}
		}
	}
}
