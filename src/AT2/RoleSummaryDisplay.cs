/*
 * Fills one row of a project summary with a role's name, type, actor icon and results. Released
 * projects show the performance stars and an award mark. Unreleased ones show one sprite per
 * recorded weekly result. OpenProject reopens the project summary for the row's project.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

namespace AT2
{
    public class RoleSummaryDisplay : MonoBehaviour
    {
        public ActorIconDisplay actorIcon;
        public TextMeshProUGUI roleName;
        public TextMeshProUGUI roleType;

        public TextMeshProUGUI performance; // We review weekly. Bool. TRUE = Excellent, FALSE = Could be better!
        public Slider stars;
        public Image award;

        /// <summary>
        /// Starts as an empty Role, so the field is not null before UpdateDisplay assigns the real
        /// one.
        /// </summary>
        public Role role = new Role();

        public void UpdateDisplay(int roleIndex)
        {
            role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];

            roleName.text = Loc.Key(role.firstName);
            roleType.text = Loc.Key("ui_" + role.roleType);
            // The actor icon is hidden for uncast roles (actorIndex -1) and refreshed only for
            // cast ones.
            actorIcon.gameObject.SetActive(role.actorIndex != -1);
            if (role.actorIndex != -1) {
                actorIcon.UpdateDisplay(role.actorIndex);
            }

            if (project.released) {
                stars.value = role.performance;
                award.gameObject.SetActive(role.awards.Count > 0);

                performance.gameObject.SetActive(false);
                stars.gameObject.SetActive(true);
            }
            else {
                performance.text = "";
                // True maps to sprite 1 and false to sprite 0, so the results true, false, true
                // give "<sprite=1><sprite=0><sprite=1>".
                foreach (bool good in role.goodPerformances) {
                    if (good) {
                        performance.text += "<sprite=1>";
                    }
                    else {
                        performance.text += "<sprite=0>";
                    }
                }
                performance.gameObject.SetActive(true);
                stars.gameObject.SetActive(false);
            }
        }

        public void OpenProject()
        {
            WindowManager.instance.projectSummarySheet.Open(role.projectIndex);
        }
    }
}
