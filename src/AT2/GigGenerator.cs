/*
 * Picks a random gig template the player agent is eligible for and returns DataFinder.CopyGig for
 * that id, logging a message after 1000 draws.
 */
using UnityEngine;

namespace AT2
{
    public class GigGenerator : MonoBehaviour
    {
        public static Gig CreateNew(string gigID = "")
        {
            int agentStars = PlayerData.instance.playerAgent.stars;

            int k = 0;
            while (gigID == "" && k < 1000)
            {
                k++;
                Gig template = DataManager.dataContainer.gigs[UnityEngine.Random.Range(0, DataManager.dataContainer.gigs.Count)];
                // The strict comparison means an agent with 3 stars accepts only templates with
                // minStars of 2 or less.
                if (template.minStars < agentStars)
                {
                    gigID = template.id;
                }
            }

            Gig newGigCopy = DataFinder.CopyGig(gigID);
            
            if (k == 1000)
            {
                Debug.Log("While loop error in Gig Creator");
            }
            return newGigCopy;
        }
    }
}
