/*
 * Shows one director's profile panel. It covers identity, fame, opinion, favourites and work
 * status, and whether the director is a contact. Open stores the director, and every later call
 * reads that stored object. The contact buttons go through DirectorController and then redraw the
 * panel. The project buttons use the director's current project index.
 */
using QuateNix;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace AT2
{
    public class DirectorDisplay : MonoBehaviour
    {
        public Director director;
        [Header("BASIC")]
        public Image flag;
        public TextMeshProUGUI fullName;
        public AvatarDisplay avatar;
        public GameObject genderMale;
        public GameObject genderFemale;
        public TextMeshProUGUI age;
        public Slider stars;
        public TextMeshProUGUI fans;
        [Header("RELATIONSHIP")]
        public Slider opinion;
        [Header("STATS")]
        public TextMeshProUGUI favFormat;
        public TextMeshProUGUI favGenre;
        [Header("LOCKS")]
        public GameObject removeContactButton;
        [Header("STATUS")]
        public GameObject busy;
        public GameObject waiting;
        public GameObject auditioning;
        public GameObject working;
        public TextMeshProUGUI currentProject;

        public void Open(int directorIndex)
        {
            director = PlayerData.instance.directors[directorIndex];
            UpdateDisplay();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            flag.sprite = FlagData.instance.GetFlag(director.countryID);

            fullName.text = director.firstName + " " + director.lastName;

            // The director's opinion is passed together with the avatar data.
            avatar.DisplayAvatar(director.avatar, director.opinion);

            genderMale.SetActive(director.gender == "male");
            genderFemale.SetActive(director.gender == "female");
            age.text = director.age.ToString();
            stars.value = director.stars;

            // The "n0" format adds group separators and no decimals. 12345 fans show as "12,345"
            // under an English culture.
            fans.text = director.fans.ToString("n0") + " " + Loc.Key("ui_fans");

            //RELATIONSHIP
            opinion.value = director.opinion;

            favFormat.text = Loc.Key("for_" + director.favFormat);
            favGenre.text = Loc.Key("genre_" + director.favGenre);

            // All four status markers are cleared first, and then at most one is turned on. The
            // busy marker stays off in this method.
            waiting.SetActive(false);
            busy.SetActive(false);
            auditioning.SetActive(false);
            working.SetActive(false);

            if (director.currentProjectIndex != -1)
            {
                Project project = PlayerData.instance.projects[director.currentProjectIndex];
                // The director counts as auditioning once weeksCounter has passed weeks. With
                // weeks 10, a counter of 11 shows auditioning and a counter of 10 shows working.
                if (project.weeksCounter > project.weeks)
                {
                    auditioning.SetActive(true);
                }
                else
                {
                    working.SetActive(true);
                }
            }
            else
            {
                waiting.SetActive(true);
            }


            // The remove button shows only while the director is in the player's contact list.
            removeContactButton.SetActive(PlayerData.instance.ContactDirectorExists(director.index));
        }

        /// <summary>
        /// The contacts sheet is refreshed even when the controller refused the add and showed a
        /// popup.
        /// </summary>
        public void AddContact()
        {
            DirectorController.AddContact(director.index, false);
            WindowManager.instance.contactsSheet.UpdateDisplay("");
            UpdateDisplay();
        }

        public void RemoveContact()
        {
            DirectorController.RemoveContact(director.index);
            WindowManager.instance.contactsSheet.UpdateDisplay("");
            UpdateDisplay();
        }

        /// <summary>
        /// This needs a current project, because -1 would index outside the projects list. The
        /// studio sheet opens for that project's studio.
        /// </summary>
        public void OpenAudition()
        {
            Project project = PlayerData.instance.projects[director.currentProjectIndex];
            WindowManager.instance.studioSheet.OpenSheet(project.studioIndex);
            Close();
        }

        public void OpenProject()
        {
            WindowManager.instance.projectSummarySheet.Open(director.currentProjectIndex);
        }

        /// <summary>
        /// The main menu is refreshed before the panel hides, so its lists reflect contact changes
        /// made here.
        /// </summary>
        public void Close()
        {
            WindowManager.instance.mainMenu.UpdateDisplay();
            gameObject.SetActive(false);
        }
    }
}
