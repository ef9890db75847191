/*
 * Drives the options panel: the two toggle buttons call the sound and tutorial managers and then
 * refresh their labels from localised strings, while the save and quit buttons persist the game
 * through Manager.
 */
using QuateNix;
using TMPro;
using UnityEngine;

namespace AT2
{
    public class OptionsMenu : MonoBehaviour
    {
        public TextMeshProUGUI soundText;
        public TextMeshProUGUI tutorialText;

        public void Open()
        {
            UpdateDisplay();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            // display the status of the toggles
            if (!PlayerPrefs.HasKey("sound") || PlayerPrefs.GetInt("sound") == 1)
            {
                // A missing "sound" preference counts as on, so a fresh install shows sound
                // enabled.
                soundText.text = Loc.Key("ui_soundon");
            }
            else
            {
                soundText.text = Loc.Key("ui_soundoff");
            }
            if (TutorialManager.instance.tutorialsOn)
            {
                tutorialText.text = Loc.Key("ui_tutorialson");
            }
            else
            {
                tutorialText.text = Loc.Key("ui_tutorialsoff");
            }
        }


        // onclick funcs for options menu
        public void ToggleTutorial()
        {
            TutorialManager.instance.ToggleTutorial();
            // Labels are re-read after each toggle so they reflect the managers' new state.
            UpdateDisplay();
        }
        public void ToggleSound()
        {
            SoundManager.instance.ToggleSound();
            UpdateDisplay();
        }
        public void SaveGame()
        {
            Manager.instance.GameSave();
            WindowManager.instance.popUp.Open(Loc.Key("ui_gamesaved"));
        }
        public void QuitToStartMenu()
        {
            // Saving first means quitting to the start menu also opens the saved pop-up before
            // this menu closes.
            SaveGame();
            Close();
            WindowManager.instance.startMenu.Open();
        }
        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
