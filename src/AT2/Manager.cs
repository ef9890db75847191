/*
 * Drives startup and app-level actions for the scene. Awake hides the start menu, main game and
 * loading screen. Start creates a fresh PlayerData and calls UpdateInstance on it. It then either
 * loads packs, localized text and data and opens the start menu, or shows language selection when
 * no language was saved. ChangeLanguage runs the same loading after a choice, and GameSave writes
 * PlayerData.instance under a key built from its save slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using QuateNix;
using BayatGames.SaveGameFree;
using TMPro;

namespace AT2
{
    public class Manager : MonoBehaviour
    {
        public static Manager instance;

        [Header("TARGET PLATFORM")]

        public bool itchBuild;
        public bool steamBuild;
        public bool androidBuild;
        public bool appleBuild;
        public string season;
        public List<Image> seasonItems;

        [Space]
        public GameObject startMenu;
        public GameObject mainGame;
        public GameObject languageSelection;
        public LoadingScreenDisplay loadingScreen;

        void Awake()
        {
            instance = this;

            startMenu.SetActive(false);
            mainGame.SetActive(false);
            loadingScreen.gameObject.SetActive(false);
        }

        void Start()
        {
            // UpdateInstance runs before the loading below, which reads PlayerData.instance.
            PlayerData newData = new PlayerData();
            newData.UpdateInstance();

            // The saved "language" key marks that a language was already chosen. On first run the
            // player picks one, and ChangeLanguage continues the startup.
            if(PlayerPrefs.HasKey("language"))
            {
                DataLoader.LoadAllPacks();
                LocalizationManager.instance.LoadLocalizedText(PlayerData.instance.usedPacks);
                LoadBasicData();

                WindowManager.instance.startMenu.Open();
            }
            else
            {
                languageSelection.SetActive(true);
            }

            // Seasonal decorations show only when season is non-empty.
            foreach(Image seasonItem in seasonItems)
            {
                seasonItem.gameObject.SetActive(season != "");
            }
        }

        public void ChangeLanguage(string language)
        {
            DataLoader.LoadAllPacks();
            LocalizationManager.instance.UpdateLanguage(language);
            LocalizationManager.instance.LoadLocalizedText(PlayerData.instance.usedPacks);
            LoadBasicData();

            languageSelection.SetActive(false);
            WindowManager.instance.startMenu.Open();
        }

        /// <summary>
        /// Wraps the data load between opening and closing the loading screen. LoadAllPacks runs
        /// again here even when the caller already ran it.
        /// </summary>
        public void LoadBasicData()
        {
            WindowManager.instance.loadingScreen.Open();

            DataLoader.LoadAllPacks();
            DataLoader.LoadAllData(false);

            WindowManager.instance.loadingScreen.Close();
        }

        public void Test()
        {
            // Expects a TestManager component on this same GameObject.
            TestManager test = transform.gameObject.GetComponent<TestManager>();
            test.TestStart();
        }
        
        public void GameSave()
        {
            // Each slot gets its own key, "Profile" followed by the slot value, so slots do not
            // overwrite each other.
            SaveGame.Save<PlayerData>("Profile" + PlayerData.instance.saveSlot, PlayerData.instance);
        }
        
        public void QuitGame()
        {
        }
        
        public void ExitGame()
        {
            Application.Quit();
        }
    }
}
