/*
 * Scene object holding test and cheat switches, applied in Start, plus a debug view that lists
 * studios which are auditioning.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.Analytics;
using Steamworks;

namespace AT2
{
    public class TestManager : MonoBehaviour
    {
        public static TestManager instance;

        public bool testing;
        public bool cheats;

        public int stars;
        public int skillPoints = 0;

        public GameObject versionNumber;

        public GameObject group;

        public GameObject studioIconPrefab;
        public GameObject actorIconPrefab;

        [Space]
        public bool dilemmaTesting;

        public bool analyticsOff;

        public List<GameObject> objectsToDelete = new List<GameObject>();
        public int totalProjects = 5;

        /// <summary>
        /// Registers the instance and applies the flags. The console and the version label follow
        /// testing, and the cheat button follows cheats. Analytics run only when testing is on and
        /// analyticsOff is off.
        /// </summary>
        void Start()
        {
            instance = this;

            Debug.developerConsoleVisible = testing;
            versionNumber.SetActive(testing);
            WindowManager.instance.hud.cheatButton.SetActive(cheats);

            Analytics.enabled = testing && !analyticsOff;
        }

        public void TestStart()
        {
            // Passing true resets achievements as well as stats for the Steam user.
            SteamUserStats.ResetAllStats(true);
        }

        public void TestTurn()
        {
        }

        /// <summary>
        /// Destroys the icons from the previous call before spawning one icon for each studio whose
        /// auditioningProject is not -1, so repeated calls do not pile up icons.
        /// </summary>
        public void DisplayTest()
        {
            // Delete objects
            foreach (GameObject obj in objectsToDelete)
            {
                Destroy(obj.gameObject);
            }
            objectsToDelete.Clear();

            // Studios auditioning test
            foreach (Studio s in PlayerData.instance.studios)
            {
                if (s.auditioningProject != -1)
                {
                    GameObject obj = Instantiate(studioIconPrefab, group.transform);
                    obj.GetComponent<StudioIconDisplay>().UpdateDisplay(s.index);
                    objectsToDelete.Add(obj);
                }
            }
        }

        public void NextTurnDebugText(string text)
        {
        }
    }
}
