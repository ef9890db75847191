/*
 * Drives the start menu. Open starts the menu music, hides the player-creation and
 * delete-confirmation panels, and refreshes every save summary before activating the menu.
 * Deleting takes two steps: PromptDeleteGame records the slot and shows the confirmation, then
 * DeleteGame acts on that stored slot. Loading passes the chosen slot to StartUpManager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class StartMenuDisplay : MonoBehaviour
    {
        public GameObject playerCreator;
        public List<SaveDisplay> saveSummary;
        public GameObject deleteConfirm;

        /// <summary>
        /// Slot marked for deletion. Slots count from 1, so DeleteGame reads saveSummary at
        /// selectedSave - 1; for example, slot 2 maps to index 1.
        /// </summary>
        public int selectedSave = 0;

        #region Public Interface Functions

        public void Open()
        {
            SoundManager.instance.PlayStartMenuMusic();

            // Both panels are hidden before activation, so the menu opens on the save list.
            playerCreator.SetActive(false);
            deleteConfirm.SetActive(false);
            UpdateDisplay();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            foreach(SaveDisplay save in saveSummary)
            {
                save.DisplaySummary();
            }
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        public void CreateNewGame()
        {
        }

        public void StartNewGame()
        {
        }

        public void LoadGame(int saveSlot)
        {
            StartUpManager.StartUpGame(saveSlot);
        }

        public void PromptDeleteGame(int saveSlot)
        {
            selectedSave = saveSlot;
            deleteConfirm.SetActive(true);
        }

        public void DeleteGame()
        {
            // Depends on PromptDeleteGame having stored a slot of at least 1 beforehand.
            saveSummary[selectedSave - 1].Delete();
            deleteConfirm.SetActive(false);
        }

        public void ToggleSound()
        {
            SoundManager.instance.ToggleSound();
        }

		public void ItchIOLink()
		{
		}

		public void SteamLink()
		{
		}

		public void GooglePlayLink()
		{
		}

		public void WebsiteLink()
		{
			Application.OpenURL("https://www.studio-site.example/beta");
		}

		public void DiscordLink()
		{
			Application.OpenURL("https://discord.com/channels/000000000000000000/000000000000000000");
		}

		public void FacebookLink()
		{
			Application.OpenURL("https://www.facebook.com/example-studio-page");
		}

		public void ExitGame()
		{
		}

        #endregion
    }
}
