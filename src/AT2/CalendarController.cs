/*
 * Drives the weekly event calendar stored in PlayerData.instance.calendar. The scheduling methods
 * add indices to a week's buckets, and TriggerAllWeekCalendar consumes the current week's buckets
 * in a fixed order: returns, actor deaths, actor birthdays, director deaths, director birthdays,
 * then releases. Birthdays age a person and may schedule a death in a random week, so one week's
 * events feed later ones. Death and release entries are removed once processed, while birthday
 * entries stay and fire again each time the week comes round.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using TMPro;

namespace AT2 {
    public class CalendarController {
        public static void TriggerAllWeekCalendar(int week) {
            //Trigger Returns
            for (int i = PlayerData.instance.calendar[week].returnsActors.Count - 1; i >= 0; i--) {
                ActorController.ReturnActor(PlayerData.instance.calendar[week].returnsActors[i]);
            }
            //Trigger Actor Deaths
            for (int i = PlayerData.instance.calendar[week].deathsActors.Count - 1; i >= 0; i--) {
                // The death loops run from the last entry down so each RemoveAt leaves the entries
                // still to visit at their indices. News is posted only for people the player has
                // as contacts.
                int actorIndex = PlayerData.instance.calendar[week].deathsActors[i];
                if (PlayerData.instance.ContactActorExists(actorIndex)) {
                    NewsController.AddNewsItem("news_actordeath", "news_actordeath_des", "actors").actorTarget = actorIndex;
                }
                Debug.Log(PlayerData.instance.actors[PlayerData.instance.calendar[week].deathsActors[i]].firstName + " died at the age of " + PlayerData.instance.actors[PlayerData.instance.calendar[week].deathsActors[i]].age);
                ActorController.ActorDies(actorIndex);
                // The death entry is dropped here, so it does not fire again when this week comes
                // round next year.
                PlayerData.instance.calendar[week].deathsActors.RemoveAt(i);
            }
            //Trigger Actors Birthdays
            foreach (int birthActorIndex in PlayerData.instance.calendar[week].birthdaysActors) {
                if (PlayerData.instance.ContactActorExists(birthActorIndex)) {
                    NewsController.AddNewsItem("news_actorbirthday", "news_actorbirthday_des", "actors").actorTarget = birthActorIndex;
                }
                TriggerActorBirthday(birthActorIndex);
            }
            //Trigger Directors Deaths
            for (int i = PlayerData.instance.calendar[week].deathsDirectors.Count - 1; i >= 0; i--) {
                int directorIndex = PlayerData.instance.calendar[week].deathsDirectors[i];
                if (PlayerData.instance.ContactDirectorExists(directorIndex)) {
                    NewsController.AddNewsItem("news_directordeath", "news_directordeath_des", "directors").directorTarget = directorIndex;
                }
                Debug.Log(PlayerData.instance.directors[PlayerData.instance.calendar[week].deathsDirectors[i]].firstName + " died at the age of " + PlayerData.instance.directors[PlayerData.instance.calendar[week].deathsDirectors[i]].age);
                DirectorController.DirectorDies(PlayerData.instance.calendar[week].deathsDirectors[i]);
                PlayerData.instance.calendar[week].deathsDirectors.RemoveAt(i);
            }
            //Trigger Directors Birthdays
            foreach (int birthDirectorIndex in PlayerData.instance.calendar[week].birthdaysDirectors) {
                if (PlayerData.instance.ContactDirectorExists(birthDirectorIndex)) {
                    NewsController.AddNewsItem("news_directorbirthday", "news_directorbirthday_des", "directors").directorTarget = birthDirectorIndex;
                }
                TriggerDirectorBirthday(birthDirectorIndex);
            }
            //Trigger Releases
            foreach (int projectIndex in PlayerData.instance.calendar[week].release) {
                TriggerRelease(projectIndex);
            }
            // Releases happen once, so the week's list is emptied after all of them have been
            // triggered.
            PlayerData.instance.calendar[week].release.Clear();
        }

        public static void CheckTriggerFestivals(int week) {
            // Looks one week ahead so nominees are chosen before the festival week. The calendar
            // has 48 weeks, so from week 47 the target wraps to 0.
            int triggerWeek = week + 1;
            if (triggerWeek >= 48) {
                triggerWeek = 0;
            }
            if (PlayerData.instance.calendar[triggerWeek].festival != -1) {
                Debug.Log("Nominations Time");
                FestivalController.SelectNominees(PlayerData.instance.calendar[triggerWeek].festival);
            }
        }

        public static void TriggerActorBirthday(int actorIndex) {//runs every 48 weeks if actor is alive
            Actor actor = PlayerData.instance.actors[actorIndex];
            actor.age++;
            ActorController.LookOlder(actorIndex);
            // Once age reaches deathAge, a death is scheduled in a random week rather than applied
            // immediately.
            if (actor.age >= actor.deathAge) {
                AddActorDeath(actorIndex);
            }
            if (PlayerData.instance.ContactActorExists(actorIndex)) {
                GatheringGenerator.CreateNew("actor", actorIndex, "birthdayparty");
            }
        }

        public static void RemoveActorBirthday(int actorIndex) {
            Actor actor = PlayerData.instance.actors[actorIndex];
            // List.Remove drops only the first matching index and does nothing if the actor is
            // absent.
            PlayerData.instance.calendar[actor.birthWeek].birthdaysActors.Remove(actorIndex);
        }

        public static void AddActorDeath(int actorIndex) {
            // The int overload of Random.Range excludes its maximum, so the death week is 0 to 46.
            int deathWeek = UnityEngine.Random.Range(0, 47);
            PlayerData.instance.calendar[deathWeek].deathsActors.Add(actorIndex);
        }

        public static void TriggerDirectorBirthday(int directorIndex) {//runs every 48 weeks if director is alive
            Director director = PlayerData.instance.directors[directorIndex];
            director.age++;
            // Schedules the death on the birthday at which age equals deathAge.
            if (director.age == director.deathAge) {
                AddDirectorDeath(directorIndex);
            }
            if (PlayerData.instance.ContactDirectorExists(directorIndex)) {
                GatheringGenerator.CreateNew("director", directorIndex, "birthdayparty");
            }
        }

        public static void RemoveDirectorBirthday(int directorIndex) {
            Director director = PlayerData.instance.directors[directorIndex];
            PlayerData.instance.calendar[director.birthWeek].birthdaysDirectors.Remove(directorIndex);
        }

        public static void AddDirectorDeath(int directorIndex) {
            int deathWeek = UnityEngine.Random.Range(0, 47);
            PlayerData.instance.calendar[deathWeek].deathsDirectors.Add(directorIndex);
        }

        public static void AddReleaseDate(int projectIndex, int releaseWeek = -1) {
            if (releaseWeek == -1) { //releases are set either by argument or autogenerated from 12 to 32 weeks in the future
                // Random.Range(12, 32) yields an offset of 12 to 31 weeks, which
                // Formulas.WeeksFromNow turns into a calendar week counted from currentWeek.
                releaseWeek = Formulas.WeeksFromNow(PlayerData.instance.currentWeek, UnityEngine.Random.Range(12, 32));
            }
            PlayerData.instance.calendar[releaseWeek].release.Add(projectIndex);
        }

        public static void TriggerRelease(int projectIndex) {
            ProjectController.ReleaseProject(projectIndex);
        }

        public static void AddFestival(Festival festival) {
            // A week holds a single festival index, so adding a second festival on the same date
            // overwrites the first.
            PlayerData.instance.calendar[festival.date].festival = festival.index;
        }
    }
}
