/*
 * Builds a random gathering in three steps. It picks a host type and a host contact, then a
 * template whose host type and star range fit that host, and then fills guest slots from shuffled
 * actors, directors and studios. The result is added to PlayerData.instance.gatherings before it
 * is returned. Every pick draws from UnityEngine.Random, and each retry loop stops after 100000
 * passes.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AT2
{
    public class GatheringGenerator : MonoBehaviour
    {
        /// <summary>
        /// Callers may pass a host type, host index or template id to skip those random picks.
        /// </summary>
        public static Gathering CreateNew(string hostType = "", int hostIndex = -1, string id = "")
        {

            // With no host type given, each of the four types has an equal chance.
            if (hostType == "")
            {
                    List<string> hostTypes = new List<string>();
                    hostTypes.Add("none");
                    hostTypes.Add("actor");
                    hostTypes.Add("director");
                    hostTypes.Add("studio");
                    hostType = hostTypes[UnityEngine.Random.Range(0, hostTypes.Count)];
            }
            
            // These defaults stay in effect when the host is "none", so its gathering is rated 25
            // stars and has no best friends.
            int hostStars = 25;
            int bestFriend = -1;
            int bestFriendD = -1;
            int l = 0;
            // Retries random contacts until one qualifies or the type falls back to "none";
            // passing hostIndex other than -1 skips host selection entirely.
            while (hostType != "none" && hostIndex == -1)
            {
                l++;
                if (l == 100000)
                {
                    Debug.Log("While loop error in Dilemma Generation");
                    break;
                }
                // Without at least one contact who is not away (a director: alive), that branch
                // would never succeed, so the host falls back to "none" instead.
                bool anyActors = false;
                if (PlayerData.instance.contactsActors.Count > 0)
                {
                    foreach (int contactActor in PlayerData.instance.contactsActors)
                    {
                        if (PlayerData.instance.actors[contactActor].away == "")
                        {
                            anyActors = true;
                            break;
                        }
                    }
                }

                if (hostType == "actor" && anyActors)
                {
                    int index = PlayerData.instance.contactsActors[UnityEngine.Random.Range(0, PlayerData.instance.contactsActors.Count)];
                    Actor newActor = PlayerData.instance.actors[index];
                    // A contact who is away is rejected and the loop draws again.
                    if (newActor.away == "")
                    {
                        hostStars = newActor.stars;
                        bestFriend = newActor.bestFriendActor;
                        bestFriendD = newActor.bestFriendDirector;
                        hostIndex = index;
                    }
                }
                else if (hostType == "director" && PlayerData.instance.contactsDirectors.Exists(x => PlayerData.instance.directors[x].alive))
                {
                    int index = PlayerData.instance.contactsDirectors[UnityEngine.Random.Range(0, PlayerData.instance.contactsDirectors.Count)];
                    Director newDirector = PlayerData.instance.directors[index];
                    if (newDirector.alive)
                    {
                        hostStars = newDirector.stars;
                        bestFriend = newDirector.bestFriendActor;
                        bestFriendD = newDirector.bestFriendDirector;
                        hostIndex = index;
                    }   
                }
                else if (hostType == "studio" && PlayerData.instance.contactsStudios.Count > 0)
                {
                    int index = PlayerData.instance.contactsStudios[UnityEngine.Random.Range(0, PlayerData.instance.contactsStudios.Count)];
                    hostIndex = index;
                    hostStars = PlayerData.instance.studios[index].stars;
                }
                else
                {
                    hostType = "none";
                }
            }

            int k = 0;
            // Draws templates until one fits the host.
            while (id == "")
            {
                k++;
                if (k == 100000)
                {
                    Debug.Log("While loop error in Dilemma Generation");
                    break;
                }
                Gathering newGathering = DataManager.dataContainer.gatherings[UnityEngine.Random.Range(0, DataManager.dataContainer.gatherings.Count)];
                // These three templates are never chosen by a random draw.
                if(newGathering.id == "birthdayparty" || newGathering.id == "wedding" || newGathering.id == "funeral")
                {
                    id = "";
                }
                else if (hostType == newGathering.hostType || (newGathering.hostType == "any" && (hostType == "actor" || hostType == "director")))
                {
                    // A "none" host ignores the template's star range; other hosts must fall
                    // within minStars to maxStars, inclusive.
                    if (hostType == "none")
                    {
                        id = newGathering.id;
                    }
                    else if (hostStars >= newGathering.minStars && hostStars <= newGathering.maxStars)
                    {
                        id = newGathering.id;
                    }
                }
            }

            Gathering newGatheringCopy = DataFinder.CopyGathering(id);
            newGatheringCopy.hostType = hostType;
            newGatheringCopy.hostIndex = hostIndex;
            newGatheringCopy.stars = hostStars;
            int randomActors = newGatheringCopy.randomActors;

            // With at least one actor slot, the host's best friend has a 60% chance of taking one
            // if not away. No star check applies to them, and they use up a slot.
            if (randomActors > 0 && bestFriend != -1 && UnityEngine.Random.Range(0, 100) < 60 && PlayerData.instance.actors[bestFriend].away == "")
            {
                Guest newGuest = CreateNewGuest("actor", bestFriend);
                newGatheringCopy.guests.Add(newGuest);
                randomActors--;
            }

            // Each remaining slot walks a freshly shuffled list and adds the first actor who is
            // not away, is within the star range, is not yet a guest and is not the host. A slot
            // with no such actor stays empty.
            for (int k3 = 0; k3 < randomActors; k3++)
            {
                int l2 = -1;
                List<int> randomActorsList = Formulas.RandomizedAllActorInts();
                for (int m2 = 0; m2 < randomActorsList.Count; m2++)
                {
                    l2 = randomActorsList[m2];
                    Actor newActor = PlayerData.instance.actors[l2];
                    Guest newGuest = CreateNewGuest("actor", l2);
                    if (l2 != -1 && newActor.away == "" && newActor.stars >= newGatheringCopy.minStars && newActor.stars <= newGatheringCopy.maxStars && !newGatheringCopy.guests.Exists(x => x.type == newGuest.type && x.index == newGuest.index))
                    {
                        if (newGatheringCopy.hostType != "actor" || l2 != newGatheringCopy.hostIndex)
                        {
                            newGatheringCopy.guests.Add(newGuest);
                            break;
                        }
                    }
                }
            }

            int randomDirectors = newGatheringCopy.randomDirectors;

            // Same best-friend rule for directors: 60% chance, only if alive.
            if (randomDirectors > 0 && bestFriendD != -1 && UnityEngine.Random.Range(0, 100) < 60 && PlayerData.instance.directors[bestFriendD].alive)
            {
                Guest newGuest = CreateNewGuest("director", bestFriendD);
                newGatheringCopy.guests.Add(newGuest);
                randomDirectors--;
            }

            for (int k3 = 0; k3 < randomDirectors; k3++)
            {
                int l2 = -1;
                // The list holds each director's index field, and the next loop looks the director
                // up by that value.
                List<int> randomDirectorsList = new List<int>();
                foreach (Director newDirector in PlayerData.instance.directors)
                {
                    randomDirectorsList.Add(newDirector.index);
                }
                List<int> newRandomDirectorsList = Formulas.RandomizedOrderInts(randomDirectorsList);
                for (int m2 = 0; m2 < newRandomDirectorsList.Count; m2++)
                {
                    l2 = newRandomDirectorsList[m2];
                    Director newDirector = PlayerData.instance.directors[l2];
                    Guest newGuest = CreateNewGuest("director", l2);
                    if (l2 != -1 && newDirector.alive && newDirector.stars >= newGatheringCopy.minStars && newDirector.stars <= newGatheringCopy.maxStars && !newGatheringCopy.guests.Exists(x => x.type == newGuest.type && x.index == newGuest.index))
                    {
                        if (newGatheringCopy.hostType != "director" || l2 != newGatheringCopy.hostIndex)
                        {
                            newGatheringCopy.guests.Add(newGuest);
                            break;
                        }
                    }
                }
            }

            // Studios get no best-friend step.
            int randomStudios = newGatheringCopy.randomStudios;

            for (int k3 = 0; k3 < randomStudios; k3++)
            {
                int l2 = -1;
                List<int> randomStudiosList = new List<int>();
                foreach (Studio newStudio in PlayerData.instance.studios)
                {
                    randomStudiosList.Add(newStudio.index);
                }
                List<int> newRandomStudiosList = Formulas.RandomizedOrderInts(randomStudiosList);
                for (int m2 = 0; m2 < newRandomStudiosList.Count; m2++)
                {
                    l2 = newRandomStudiosList[m2];
                    Studio newStudio = PlayerData.instance.studios[l2];
                    Guest newGuest = CreateNewGuest("studio", l2);
                    // A studio guest also needs stars no higher than the player agent's. For
                    // example, with the agent at 3 stars and the range 2 to 5, only 2- and 3-star
                    // studios qualify.
                    if (l2 != -1 && newStudio.stars <= PlayerData.instance.playerAgent.stars && newStudio.stars >= newGatheringCopy.minStars && newStudio.stars <= newGatheringCopy.maxStars && !newGatheringCopy.guests.Exists(x => x.type == newGuest.type && x.index == newGuest.index))
                    {
                        if (newGatheringCopy.hostType != "studio" || l2 != newGatheringCopy.hostIndex)
                        {
                            newGatheringCopy.guests.Add(newGuest);
                            break;
                        }
                    }
                }
            }

            // The number of uses is set to the agent's maxTalks.
            newGatheringCopy.uses = PlayerData.instance.playerAgent.maxTalks;

            PlayerData.instance.gatherings.Add(newGatheringCopy);
            return newGatheringCopy;
        }

        /// <summary>
        /// Builds a guest record; used keeps its default of false.
        /// </summary>
        public static Guest CreateNewGuest(string type, int index)
        {
            return new Guest { type = type, index = index };
        }
    }
}
