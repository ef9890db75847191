/*
 * Static operations that change directors stored in PlayerData. They cover fame, death and
 * replacement, the player's contact list, and best-friend links. Contact changes refresh the
 * contacts sheet, and adding a contact can trigger a star-tier achievement.
 */
using QuateNix;
using UnityEngine;

namespace AT2
{
    public class DirectorController
    {
        /// <summary>
        /// Fans are added first, then stars are recomputed from the new fan total. Stars are
        /// therefore never set independently here.
        /// </summary>
        public static void IncreaseFans(int directorIndex, int fans)
        {
            Director director = PlayerData.instance.directors[directorIndex];
            director.fans = director.fans + fans;
            director.stars = Formulas.FansToStars(director.fans);
        }

        /// <summary>
        /// Only the first death marks the director dead, removes the birthday and generates a
        /// replacement. Repeat calls only remove the contact, which does nothing if the director is
        /// not a contact.
        /// </summary>
        public static void DirectorDies(int directorIndex)
        {
            Director director = PlayerData.instance.directors[directorIndex];
            if (director.alive)
            {
                director.alive = false;
                CalendarController.RemoveDirectorBirthday(directorIndex);
                DirectorGenerator.CreateNew();
            }
            RemoveContact(directorIndex);
        }

        /// <summary>
        /// nolimit skips both the star check and the contact cap. The duplicate check still
        /// applies.
        /// </summary>
        public static void AddContact (int directorIndex, bool nolimit = false)
		{
            Director director = PlayerData.instance.directors[directorIndex];

            if (director.stars > PlayerData.instance.playerAgent.stars && nolimit == false)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_contactstarstoohigh"));
                return;
            }

            // The cap is reached when the count equals the limit. With maxContactDirectors 1, a
            // second director is refused.
            if (PlayerData.instance.contactsDirectors.Count >= PlayerData.instance.playerAgent.maxContactDirectors && nolimit == false)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_maxdirectorcontacts"));
                return;
            }

            // A director who is already a contact is not added again, and no achievement fires.
            if (PlayerData.instance.contactsDirectors.Exists(x => x == directorIndex) == false)
            {
                PlayerData.instance.contactsDirectors.Add(directorIndex);
                WindowManager.instance.contactsSheet.UpdateDisplay("");
                
                // Only the highest tier reached fires. 35 stars triggers DIRECTOR_STARS_3 only,
                // and below 10 stars triggers nothing.
                if (director.stars >= 50)
                {
                   Achievements.TriggerAchievement("DIRECTOR_STARS_5");
                }
                else if (director.stars >= 40)
                {
                    Achievements.TriggerAchievement("DIRECTOR_STARS_4");
                }
                else if (director.stars >= 30)
                {
                    Achievements.TriggerAchievement("DIRECTOR_STARS_3");
                }
                else if (director.stars >= 20)
                {
                    Achievements.TriggerAchievement("DIRECTOR_STARS_2");
                }
                else if (director.stars >= 10)
                {
                    Achievements.TriggerAchievement("DIRECTOR_STARS_1");
                }
            }


        }

        public static void RemoveContact(int directorIndex)
        {
            if (PlayerData.instance.contactsDirectors.Exists(x => x == directorIndex))
            {
                int contactIndex = PlayerData.instance.contactsDirectors.FindIndex(x => x == directorIndex);
                PlayerData.instance.contactsDirectors.RemoveAt(contactIndex);
                WindowManager.instance.contactsSheet.UpdateDisplay("");
            }

        }

        /// <summary>
        /// A given bestFriend is stored as is. With -1, a random actor whose away string is empty
        /// is drawn again and again until one is found. If there are no actors, the link stays -1.
        /// </summary>
        public static int AddBestFriendActor(int originalIndex, int bestFriend = -1)
        {
            if (bestFriend == -1 && PlayerData.instance.actors.Count > 0)
            {
                Actor actor = PlayerData.instance.actors[UnityEngine.Random.Range(0, PlayerData.instance.actors.Count)];
                while (actor.away != "")
                {
                    actor = PlayerData.instance.actors[UnityEngine.Random.Range(0, PlayerData.instance.actors.Count)];
                }

                bestFriend =actor.index;


            }
            PlayerData.instance.directors[originalIndex].bestFriendActor = bestFriend;
            return bestFriend;
        }

        /// <summary>
        /// This loop keeps drawing until it finds a living director other than the original.
        /// </summary>
        public static int AddBestFriendDirector(int originalIndex, int bestFriend = -1)
        {
            // More than one director is needed so that one other than the original can exist. With
            // only one, the link stays -1.
            if (bestFriend == -1 && PlayerData.instance.directors.Count > 1)
            {
                Director director = PlayerData.instance.directors[UnityEngine.Random.Range(0, PlayerData.instance.directors.Count)];
                while (director.alive == false || director.index == originalIndex)
                {
                    director = PlayerData.instance.directors[UnityEngine.Random.Range(0, PlayerData.instance.directors.Count)];
                }

                bestFriend = director.index;

            }
            PlayerData.instance.directors[originalIndex].bestFriendDirector = bestFriend;
            return bestFriend;
        }

        /// <summary>
        /// Clears only the director's side of the link to the project.
        /// </summary>
        public static void FinishProject(int directorIndex)
        {
            PlayerData.instance.directors[directorIndex].currentProjectIndex = -1;
        }

    }
}
