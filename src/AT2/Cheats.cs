/*
 * Implements a hidden debug panel that opens once a counter reaches a set number of calls, and
 * offers buttons that edit player data, contacts, saved city values and tutorial state. Most
 * actions act directly on the shared PlayerData instance and other singleton managers. The See-all
 * actions fill a container with icon prefabs and record each one in a list, which later actions
 * and closing the panel use to destroy them. Closing resets the counter, clears the icons and
 * hides the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace AT2
{
    public class Cheats : MonoBehaviour
    {
        public int cheatCounter = 0;
        public int cheatTrigger = 5;
        public bool skiploading = false;
        public GameObject container;
        public GameObject actorIconPrefab;
        public GameObject directorIconPrefab;
        public GameObject studioIconPrefab;

        public List<GameObject> objectsToDelete = new List<GameObject>();

        /// <summary>
        /// Fires only on exact equality; with the default trigger of 5, the fifth call opens the
        /// panel.
        /// </summary>
        public void AddToCheatCounter()
        {
            cheatCounter++;

            if (cheatCounter == cheatTrigger)
            {
                OpenCheats();
            }
        }

        public void OpenCheats()
        {
            // Resetting here means reopening needs another full run of calls.
            cheatCounter = 0;
            this.gameObject.SetActive(true);
        }

        public void RemoveStars()
        {
            // Passes the current stars minus one, with 5 and 50 as the other arguments to
            // NoMoreNoLess.
            PlayerData.instance.playerAgent.stars = Formulas.NoMoreNoLess(PlayerData.instance.playerAgent.stars - 1, 5, 50);
        }

        public void AddStars()
        {
            AT2.AgentController.AddStars(1);
        }

        public void AddCash()
        {
            // Doubles cash above 100, else adds 100: 150 becomes 300, while 100 becomes 200.
            if (PlayerData.instance.cash > 100)
            {
                PlayerData.instance.cash = PlayerData.instance.cash * 2;
            }
            else
            {
                PlayerData.instance.cash = PlayerData.instance.cash + 100;
            }

            // Refreshes the HUD so the new cash amount is shown at once.
            WindowManager.instance.hud.UpdateDisplay();
        }

        public void AddSkillPoint()
        {
            PlayerData.instance.playerAgent.skillPoints++;
        }

        public void HireRandomActor()
        {
            // Picks an index in [0, Count), since the integer overload of Unity's Random.Range
            // excludes its upper bound.
            int index = UnityEngine.Random.Range(0, PlayerData.instance.actors.Count);

            // If the chosen actor is already hired nothing happens; there is no retry with another
            // index.
            if (!PlayerData.instance.ExistsHiredActor(index))
            {
                AT2.ActorController.HireActor(index, 15, 100);
            }
        }

        public void ContactRandomActor()
        {
            AT2.ActorController.AddContact(UnityEngine.Random.Range(0, PlayerData.instance.actors.Count), true);
        }

        public void ContactRandomDirector()
        {
            AT2.DirectorController.AddContact(UnityEngine.Random.Range(0, PlayerData.instance.directors.Count), true);
        }

        public void ContactRandomStudio()
        {
            AT2.StudioController.AddContact(UnityEngine.Random.Range(0, PlayerData.instance.studios.Count), true);
        }

        public void GenerateNewProject()
        {
            // Only picks a studio when at least one studio contact exists, so an empty list is
            // never indexed.
            if (PlayerData.instance.contactsStudios.Count > 0)
            {
                AT2.ProjectGenerator.CreateNew(PlayerData.instance.contactsStudios[UnityEngine.Random.Range(0, PlayerData.instance.contactsStudios.Count)], -1, true);
            }
        }

        public void UpdateWholeGame()
        {
            WindowManager.instance.hud.UpdateDisplay();
            CloseCheats();
        }

        public void SkipLoading()
        {
            skiploading = !skiploading;
        }

        public void LockAllCities()
        {
            // Writes 1 to each of the six city keys; UnlockAllCities writes 5 to the same keys.
            PlayerPrefs.SetInt("AA", 1);
            PlayerPrefs.SetInt("EU", 1);
            PlayerPrefs.SetInt("FA", 1);
            PlayerPrefs.SetInt("LA", 1);
            PlayerPrefs.SetInt("NA", 1);
            PlayerPrefs.SetInt("SE", 1);
        }

        public void UnlockAllCities()
        {
            PlayerPrefs.SetInt("AA", 5);
            PlayerPrefs.SetInt("EU", 5);
            PlayerPrefs.SetInt("FA", 5);
            PlayerPrefs.SetInt("LA", 5);
            PlayerPrefs.SetInt("NA", 5);
            PlayerPrefs.SetInt("SE", 5);
        }

        public void RemoveTutorial()
        {
            TutorialManager.instance.CloseAllTutorialScreens();
        }

        public void SeeAllActors()
        {
            // Removes the icons from any earlier listing so the lists do not pile up in the
            // container.
            DestroyAllObjects();

            foreach (AT2.Actor actor in PlayerData.instance.actors)
            {
                GameObject go = Instantiate(actorIconPrefab, container.transform);

                go.GetComponent<ActorIconDisplay>().UpdateDisplay(actor.index);
                objectsToDelete.Add(go);
            }

            // Moves the container's x back to 0 while keeping its y and z.
            container.transform.position = new Vector3(0, container.transform.position.y, container.transform.position.z);
        }

        public void SeeAllDirectors()
        {
            DestroyAllObjects();

            foreach (AT2.Director director in PlayerData.instance.directors)
            {
                GameObject go = Instantiate(directorIconPrefab, container.transform);

                go.GetComponent<DirectorIconDisplay>().UpdateDisplay(director.index);
                objectsToDelete.Add(go);
            }

            container.transform.position = new Vector3(0, container.transform.position.y, container.transform.position.z);
        }

        public void SeeAllStudios()
        {
            DestroyAllObjects();

            foreach (AT2.Studio studio in PlayerData.instance.studios)
            {
                GameObject go = Instantiate(studioIconPrefab, container.transform);

                go.GetComponent<StudioIconDisplay>().UpdateDisplay(studio.index);
                objectsToDelete.Add(go);
            }

            container.transform.position = new Vector3(0, container.transform.position.y, container.transform.position.z);
        }

        public void DilemmaTesting(bool onOff)
        {
            TestManager.instance.dilemmaTesting = onOff;
        }

        public void DestroyAllObjects()
        {
            // Destroys every recorded icon, then clears the list so it holds no references to
            // destroyed objects.
            if (objectsToDelete.Count > 0)
            {
                foreach (GameObject go in objectsToDelete)
                {
                    Destroy(go.gameObject);
                }

                objectsToDelete.Clear();
            }
        }

        public void ResetAchievements()
        {
            AT2.Achievements.ResetAllStats();
        }

        public void CloseCheats()
        {
            // Clears the counter and icons before hiding, so the next opening starts from an empty
            // container.
            cheatCounter = 0;
            DestroyAllObjects();
            this.gameObject.SetActive(false);
        }
    }
}
