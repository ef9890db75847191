/*
 * Drives the main menu. It shows the job and audition buttons when there is something to act on,
 * and rebuilds the hired-actor roster and the gathering strip from PlayerData on each
 * UpdateDisplay. Each rebuild destroys the icons it spawned last time, which it keeps in two
 * tracking lists, before spawning new ones.
 */
using UnityEngine;
using System.Collections.Generic;
using QuateNix;

namespace AT2
{
    public class MainMenuDisplay : MonoBehaviour
    {
        public GameObject jobScroll;
        public GameObject gigsButton;
        public GameObject auditionsButton;
        public GameObject createEventButton;
        public GameObject gatheringContainer;
        public GameObject gatheringIconPrefab;
        public GameObject festivalIconPrefab;
        public GameObject rosterContainer;
        public GameObject actorIconPrefab;
        public GameObject emptyIconPrefab;
        public GameObject noHiredActors;
        public GameObject contactsButton;
        public GameObject newsButton;
        /// <summary>
        /// Icons spawned by the last rebuild of each strip, kept so the next rebuild can destroy
        /// them.
        /// </summary>
        public List<GameObject> gatheringIconsToDelete = new List<GameObject>();
        public List<GameObject> actorIconsToDelete = new List<GameObject>();


        /// <summary>
        /// The display is refreshed before WindowManager closes the other windows, and the menu is
        /// shown last.
        /// </summary>
        public void Open()
        {
            UpdateDisplay();
            WindowManager.instance.CloseAll();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            // The job strip shows when there are gigs or studio contacts. The gigs button needs
            // gigs.
            jobScroll.SetActive(PlayerData.instance.gigs.Count > 0 || PlayerData.instance.contactsStudios.Count > 0);
            gigsButton.SetActive(PlayerData.instance.gigs.Count > 0);

            bool auditions = false;

            // Auditions count as available once any contacted studio has an auditioning project
            // other than -1. The loop stops at the first such studio.
            foreach (int studioIndex in PlayerData.instance.contactsStudios)
            {
                if (PlayerData.instance.studios[studioIndex].auditioningProject != -1)
                {
                    auditions = true;
                    break;
                }
            }

            auditionsButton.SetActive(auditions);
            noHiredActors.SetActive(PlayerData.instance.hiredActors.Count == 0);
            PopulateRoster();
            PopulateGatherings();
        }
        
        public void PopulateRoster()
        {
            DeleteAllIconsInList(actorIconsToDelete);

            foreach (int actorIndex in PlayerData.instance.hiredActors)
            {
                GameObject actorIcon = Instantiate(actorIconPrefab, rosterContainer.transform);
                actorIcon.GetComponent<ActorIconDisplay>().UpdateDisplay(actorIndex);
                actorIconsToDelete.Add(actorIcon);
            }

            // Each unfilled roster slot gets a placeholder. With maxHiredActors 3 and one hired
            // actor, two empty icons follow. A zero or negative difference adds none.
            int emptySpots = PlayerData.instance.playerAgent.maxHiredActors - PlayerData.instance.hiredActors.Count;
            
            for (int i = 0; i < emptySpots; i++)
            {
                GameObject emptyIcon = Instantiate(emptyIconPrefab, rosterContainer.transform);
                actorIconsToDelete.Add(emptyIcon);
            }

            // The container's x is reset to 0, which scrolls the strip back to its start after a
            // rebuild.
            rosterContainer.transform.position = new Vector3(0, rosterContainer.transform.position.y, rosterContainer.transform.position.z);

        }

        public void PopulateGatherings()
        {
            DeleteAllIconsInList(gatheringIconsToDelete);
            //gatherings
            foreach (Gathering gathering in PlayerData.instance.gatherings)
            {
                GameObject gatheringIcon = Instantiate(gatheringIconPrefab, gatheringContainer.transform);
                gatheringIcon.GetComponent<GatheringIconDisplay>().UpdateDisplay(gathering);
                gatheringIconsToDelete.Add(gatheringIcon);
            }

            // The calendar entry for the current week gives a festival index, where -1 means none.
            // The festival is added only if the player is invited.
            int festivalIndex = PlayerData.instance.calendar[PlayerData.instance.currentWeek].festival;

            if (festivalIndex != -1 && PlayerData.instance.festivals[festivalIndex].invited == true)
            {
                AddFestival(festivalIndex);
            }

            gatheringContainer.transform.position = new Vector3(0, gatheringContainer.transform.position.y, gatheringContainer.transform.position.z); 
        }

        public void AddFestival(int festivalIndex)
        {
            GameObject festivalIcon = Instantiate(festivalIconPrefab, gatheringContainer.transform);
            festivalIcon.GetComponent<FestivalIconDisplay>().UpdateDisplay(festivalIndex);
            gatheringIconsToDelete.Add(festivalIcon);
        }

        /// <summary>
        /// Unity's Destroy runs at the end of the frame. The list is cleared right away, so the
        /// next rebuild starts with an empty list.
        /// </summary>
        public void DeleteAllIconsInList(List<GameObject> iconList)
        {
            if (iconList.Count > 0 )
            {
                foreach (GameObject gameObject in iconList)
                {
                    Destroy(gameObject.gameObject);
                }
            }

            iconList.Clear();
        }
    }
}
