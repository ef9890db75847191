/*
 * Drives one nominee card. OpenReal shows an actual role's actor name, avatar and project title.
 * OpenFake fills the card with a generated name, avatar and film title for the given gender and
 * culture. OpenPreupdated only shows whatever the card already holds. Each opening method
 * activates the object and sets the Animator's open flag, which Hide clears.
 */
using UnityEngine;
using QuateNix;
using TMPro;

namespace AT2
{
    public class NomineeDisplay : MonoBehaviour
    {
        public Role role;
        public AvatarDisplay avatar;
        public QuateNix.Avatar randomAvatar;
        public TextMeshProUGUI fullName,projectTitle;

        public Animator openAnimation;
        

        public void OpenReal(int roleIndex)
        {
            role = PlayerData.instance.roles[roleIndex];
            UpdateDisplay();

            gameObject.SetActive(true);
            openAnimation.SetBool("open", true);
        }

        public void OpenFake(string gender,string cultureID)
        {
            randomAvatar = AvatarGenerator.GenerateNewAvatar(gender, 0, cultureID);
            // The random genre is used only to generate the title.
            string randomGenreID = DataManager.dataContainer.genres[Random.Range(0, DataManager.dataContainer.genres.Count)].id;

            fullName.text = ActorGenerator.GenerateFirstName(gender, cultureID) + " " + ActorGenerator.GenerateLastName(cultureID);
            projectTitle.text = ProjectGenerator.GenerateTitle("film", randomGenreID, 1);

            avatar.DisplayAvatar(randomAvatar, 70);

            gameObject.SetActive(true);
            openAnimation.SetBool("open", true);
        }

        public void OpenPreupdated()
        {
            gameObject.SetActive(true);
            openAnimation.SetBool("open", true);
        }

        /// <summary>
        /// Needs role to be set first, as OpenReal does; it passes 90 to DisplayAvatar where
        /// OpenFake passes 70.
        /// </summary>
        public void UpdateDisplay()
        {
            Actor actor = PlayerData.instance.actors[role.actorIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];

            fullName.text = actor.firstName + " " + actor.lastName;
            projectTitle.text = project.title;

            avatar.DisplayAvatar(actor.avatar, 90);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            openAnimation.SetBool("open", false);
        }
    }
}
