/*
 * Shows a read-only summary of one project from PlayerData. Open closes other windows through
 * WindowManager, picks the project by index and calls UpdateDisplay. UpdateDisplay fills the
 * texts, sliders and review bar, then rebuilds one RoleSummaryDisplay row per role index in
 * project.roles. The rows it creates are tracked in rolesToDelete, so both the next rebuild and
 * Close destroy them. Close also refreshes the main menu.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

namespace AT2
{
    public class ProjectSummaryDisplay : MonoBehaviour
    {
        public Project project;
        public TextMeshProUGUI title;
        public TextMeshProUGUI subGenre;
        public TextMeshProUGUI genre;
        public Slider scriptStars;
        public Slider directorStars;
        public TextMeshProUGUI weeksRemaining;
        public TextMeshProUGUI weeksRelease;

        public GameObject statusAuditioning;
        public GameObject statusWorking;
        public GameObject statusReleased;
        public GameObject statusFinished;
        public TextMeshProUGUI status;
        public GameObject roleContainer;
        public GameObject roleSummaryPrefab;
        public Slider review;
        public Slider awards;
        public StudioIconDisplay studioIcon;
        public DirectorIconDisplay directorIcon;
        /// <summary>
        /// Holds the role rows created by PopulateRoles. It is cleared after each destroy pass, so
        /// it never keeps references to rows already handed to Destroy.
        /// </summary>
        public List<GameObject> rolesToDelete = new List<GameObject>();

        public void Open(int projectIndex)
        {
            WindowManager.instance.CloseAll();

            project = PlayerData.instance.projects[projectIndex];
            UpdateDisplay();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            studioIcon.UpdateDisplay(project.studioIndex);
            directorIcon.UpdateDisplay(project.directorIndex);
            title.text = project.title;
            subGenre.text = Loc.Key("genre_" + project.genre);

            genre.text = "";

            scriptStars.value = project.script;
            
            // A counter of 0 shows the completed text instead of a remaining-weeks count.
            if (project.weeksCounter == 0) {
                weeksRemaining.text = Loc.Key("ui_completed");
            }
            else {
                weeksRemaining.text = project.weeksCounter.ToString() + " " + Loc.Key("ui_weeksremaining");
            }

            // The review slider appears only for released projects. Otherwise the text shows the
            // weeks until project.releaseWeek as returned by Formulas.HowManyWeeks.
            if (project.released) {                
                weeksRelease.text = Loc.Key("ui_released");
                review.value = project.review;
                review.gameObject.SetActive(true);
            }
            else {
                weeksRelease.text = Formulas.HowManyWeeks(project.releaseWeek) + " " + Loc.Key("ui_weeks"); 
                review.gameObject.SetActive(false);
            }
            
            PopulateRoles();

            gameObject.SetActive(true);
        }

        public void PopulateRoles()
        {
            // Old rows are destroyed first, so repeated UpdateDisplay calls never stack duplicate
            // rows. Destroy takes effect at the end of the frame, so old and new rows briefly
            // share roleContainer.
            DeleteAllIcons(rolesToDelete);
            foreach (int roleIndex in project.roles) {
                GameObject role = Instantiate(roleSummaryPrefab, roleContainer.transform);
                role.GetComponent<RoleSummaryDisplay>().UpdateDisplay(roleIndex);
                rolesToDelete.Add(role);
            }
        }
        
        public void DeleteAllIcons(List<GameObject> iconsToDelete)
        {
            // An empty list is left as it is. Clear runs only after every tracked object has been
            // passed to Destroy.
            if (iconsToDelete.Count > 0) {
                foreach (GameObject iconToDelete in iconsToDelete) {
                    Destroy(iconToDelete.gameObject);
                }                
                iconsToDelete.Clear();
            }
        }

        public void Close()
        {
            DeleteAllIcons(rolesToDelete);
            WindowManager.instance.mainMenu.UpdateDisplay();
            gameObject.SetActive(false);
        }
    }
}
