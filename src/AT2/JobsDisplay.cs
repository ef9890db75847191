/*
 * Builds the jobs window, which lists either audition studios or gigs from PlayerData.instance and
 * can open an actor picker for one gig. Open stores the job type, hides the actor picker, then
 * calls UpdateDisplay, which sets the header, shows the matching window and calls the matching
 * Populate method. Both Populate methods first destroy the icons tracked in iconsToDelete, then
 * instantiate fresh prefabs and record them in that list. Actor picker icons are tracked in a
 * separate list, so rebuilding the job list leaves them in place.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using QuateNix;

namespace AT2
{
    public class JobsDisplay : MonoBehaviour
    {
        public string jobType; //Possible values: "auditions" and "gigs".
        
        /// <summary>
        /// Set by OpenActorSelection and passed to every actor icon it creates.
        /// </summary>
        public Gig gig; //Gig being salvaged.

        public TextMeshProUGUI header;

        public GameObject auditionsWindow;
        public GameObject noauditions;
        public GameObject gigsWindow;

        public GameObject auditionsContainer;
        public GameObject gigsContainer;

        public GameObject studioIconPrefab;
        public GameObject gigIconPrefab;

        public GameObject actorSelectionObject;
        public GameObject actorSelectionContainer;
        public GameObject actorSelectionIconSimplifiedPrefab;

        /// <summary>
        /// Shared by both job lists, so switching between auditions and gigs destroys the previous
        /// list's icons.
        /// </summary>
        public List<GameObject> iconsToDelete = new List<GameObject>();
        public List<GameObject> actorIconsToDelete = new List<GameObject>();

        /// <summary>
        /// The job type must be set before UpdateDisplay runs, because UpdateDisplay branches on
        /// it.
        /// </summary>
        public void Open(string newJobType) //Possible values: "auditions" and "gigs".
        {
            jobType = newJobType;

            actorSelectionObject.SetActive(false); //Close actor selection.

            UpdateDisplay();
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Any jobType other than the two listed values leaves the header, icons and windows
        /// unchanged.
        /// </summary>
        public void UpdateDisplay()
        {
            if(jobType == "auditions")
            {
                header.text = Loc.Key("ui_auditions");
                PopulateAuditions();

                auditionsWindow.SetActive(true);
                gigsWindow.SetActive(false);
            }
            else if(jobType == "gigs")
            {
                header.text = Loc.Key("ui_gigs");
                PopulateGigs();

                auditionsWindow.SetActive(false);
                gigsWindow.SetActive(true);
            }
        }

        /// <summary>
        /// Lists each contacted studio whose auditioningProject is not -1, and also the studio of
        /// any contacted director's current project whose weeksCounter exceeds its weeks.
        /// </summary>
        public void PopulateAuditions()
        {
            DeleteAllIcons();

            List<int> auditioningStudios = new List<int>();

            foreach(int i in PlayerData.instance.contactsStudios)
            {
                if(PlayerData.instance.studios[i].auditioningProject != -1)
                {
                    auditioningStudios.Add(i);
                }
            }
            foreach(int i in PlayerData.instance.contactsDirectors)
            {
                Director director = PlayerData.instance.directors[i];
                if(director.currentProjectIndex != -1)
                { 
                    Project project = PlayerData.instance.projects[director.currentProjectIndex];
                    // With weeks 4, a weeksCounter of 5 adds the studio, but 4 does not.
                    if(project.weeksCounter > project.weeks)
                    {
                        // Only director-sourced studios are checked against the list before being
                        // added.
                        if(!auditioningStudios.Exists(x => x == project.studioIndex))
                        {
                            auditioningStudios.Add(project.studioIndex);
                        }
                    }
                }
            }

            foreach(int i in auditioningStudios)
            {
                GameObject displayObject = Instantiate(studioIconPrefab, auditionsContainer.transform);
                displayObject.GetComponent<StudioIconDisplay>().UpdateDisplay(i);
                iconsToDelete.Add(displayObject);
            }

            // The list was just cleared by DeleteAllIcons, so this count equals the number of
            // studios added and the placeholder shows only when none were found.
            noauditions.SetActive(iconsToDelete.Count == 0);
            // Sets the container's y to 0 each time the list is rebuilt.
            auditionsContainer.transform.position = new Vector3(auditionsContainer.transform.position.x, 0, auditionsContainer.transform.position.z);
        }

        public void PopulateGigs()
        {
            DeleteAllIcons();

            foreach(Gig gig in PlayerData.instance.gigs)
            {
                GameObject displayObject = Instantiate(gigIconPrefab, gigsContainer.transform);
                displayObject.GetComponent<GigIconDisplay>().Open(gig);
                iconsToDelete.Add(displayObject);
            }
            gigsContainer.transform.position = new Vector3(gigsContainer.transform.position.x, 0, gigsContainer.transform.position.z);
        }

        /// <summary>
        /// Icons are only destroyed here or when a Populate method runs, so closing the window
        /// leaves them in place.
        /// </summary>
        public void DeleteAllIcons()
        {
            if(iconsToDelete.Count > 0)
            {
                foreach(GameObject icon in iconsToDelete)
                {
                    Destroy(icon.gameObject);
                }
                iconsToDelete.Clear();
            }
        }

        public void OpenActorSelection(Gig newGig)
        {
            gig = newGig;

            // Clears only the earlier actor icons, so the job list stays as it is.
            if(actorIconsToDelete.Count > 0)
            {
                foreach(GameObject icon in actorIconsToDelete)
                {
                    Destroy(icon.gameObject);
                }
                actorIconsToDelete.Clear();
            }

            // Creates one icon for each index in hiredActors, each bound to the chosen gig.
            foreach(int i in PlayerData.instance.hiredActors)
            {
                GameObject displayObject = Instantiate(actorSelectionIconSimplifiedPrefab, actorSelectionContainer.transform);
                displayObject.GetComponent<ActorSelectionIconSimplifiedDisplay>().UpdateDisplay(i, gig);
                actorIconsToDelete.Add(displayObject);
            }

            actorSelectionObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
