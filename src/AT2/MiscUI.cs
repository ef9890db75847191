/*
 * Three Unity UI components share the PlayerData.instance and WindowManager.instance singletons.
 * The turn overlay waits unless a cheat flag skips loading, then advances the game data. It may
 * then open a festival window, always opens the dilemma sheet, and hides itself. The director icon
 * fills its name, avatar and star slider from the player's director list and opens that director's
 * sheet on request. The pop-up shows a message either as given or through Loc.Key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using QuateNix;
using UnityEngine.UI;
namespace AT2
{
    public class NextTurnDisplay : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start, so it stays null until this component has started.
        /// </summary>
        public static NextTurnDisplay instance;
        public TextMeshProUGUI debugText;
        private void Start()
        {
            instance = this;
        }

        public void TriggerNextTurn()
        {
            gameObject.SetActive(true);
            // The object is activated first because Unity cannot start a coroutine on an inactive
            // GameObject.
            StartCoroutine(Animation());
        }
        public IEnumerator Animation()
        {
            //First we check if we are attending a festival
            int playerFestival = PlayerData.instance.calendar[PlayerData.instance.currentWeek].festival;

            if (!WindowManager.instance.cheatScreen.skiploading)
            {
                // CeilToInt(2.6f) gives 3, so the pause is three seconds.
                yield return new WaitForSeconds(Mathf.CeilToInt(2.6f));
            }

            // The festival is read from the current week before the turn advances, but opens after
            // it, since the turn clears the news the festival's winners get; the dilemma is
            // generated from the data after it.
            NextTurnController.NextTurn(); //Change the data
            // A festival index of -1 means the week has no festival.
            if (playerFestival != -1)
            {
                Festival todayFestival = PlayerData.instance.festivals[playerFestival];
                // Only a festival the player is invited to and has not yet attended opens.
                if (todayFestival.invited && !todayFestival.attended)
                {
                    WindowManager.instance.festivalDisplay.Open(playerFestival);

                }
            }
            WindowManager.instance.dilemmaSheet.OpenAndGenerate();

            Close();
            yield return true;
        }

        public void ContinueNextTurn()
        {
            // Advances the data alone, with no pause, festival window or dilemma sheet.
            NextTurnController.NextTurn(); //Change the data
        }



        public void Close()
        {
            gameObject.SetActive(false);
        }

    }

    public class DirectorIconDisplay : MonoBehaviour
    {
        public Director director;
        public TextMeshProUGUI fullName;
        public AvatarDisplay avatar;
        public Slider stars;
        public GameObject busy;

        public void UpdateDisplay(int directorIndex)
        {
            director = PlayerData.instance.directors[directorIndex];
            // Shows the first name plus the last initial, so "Sam" and "Reed" give "Sam R.". An
            // empty lastName makes Substring(0, 1) throw.
            fullName.text = director.firstName + " " + director.lastName.Substring(0, 1) + ".";
            avatar.DisplayAvatar(director.avatar, director.opinion, "");
            stars.value = director.stars;
            gameObject.SetActive(true);
        }

        public void OpenDirectorSheet()
        {
            // Uses the director stored by UpdateDisplay, so that method has to run before this
            // one.
            WindowManager.instance.directorSheet.Open(director.index);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }

    public class PopUpDisplay : MonoBehaviour
    {
        //Display of dialogue for in-universe events
        public TextMeshProUGUI text;

        public void Open(string message)
        {
            text.text = message;
            gameObject.SetActive(true);
        }

        /// <summary>
        /// The argument is used as a localization key, not as display text.
        /// </summary>
        public void OpenAndLoc(string message)
        {
            text.text = Loc.Key(message);
            gameObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }

}
