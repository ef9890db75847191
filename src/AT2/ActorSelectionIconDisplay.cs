/*
 * Fills one row of the audition list, which shows an actor's fit for a role. UpdateDisplay reads
 * the role, the actor and the role's project from PlayerData. It then sets the gender, age, genre
 * affinity, skill highlights, expected salary and busy or starred state. The row's buttons hand
 * the stored actor and role indices to the project sheet, either to negotiate salary or to cast
 * the actor directly. UpdateDisplay must run before either button, because both read the actor and
 * role fields it sets.
 */
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
using System;

namespace AT2
{
    public class ActorSelectionIconDisplay : MonoBehaviour
    {
        public Role role;
        public Actor actor;
        public ActorIconDisplay actorIcon;
        public GameObject likes;
        public GameObject dislikes;
        public GameObject male;
        public GameObject female;
        public TextMeshProUGUI age;
        public TextMeshProUGUI genre;
        public TextMeshProUGUI salary;
        [Header("SKILLS")]
        public SelectedHighlight skillSinging;
        public SelectedHighlight skillDancing;
        public SelectedHighlight skillRiding;
        public SelectedHighlight skillCombat;
        public SelectedHighlight skillAccents;
        public GameObject starred;
        public GameObject busy;
        public GameObject button;
        public GameObject buttonInvisible;
        public TextMeshProUGUI buttonText;

        /// <summary>
        /// Both indices point into the PlayerData lists and are stored so that the button handlers
        /// can reuse them.
        /// </summary>
        public void UpdateDisplay(int actorIndex, int roleIndex)
        {
            role = PlayerData.instance.roles[roleIndex];
            actor = PlayerData.instance.actors[actorIndex];

            male.SetActive(actor.gender == "male");
            female.SetActive(actor.gender == "female");
            age.text = actor.age.ToString();

            Project project = PlayerData.instance.projects[role.projectIndex];
 
            string favString = "";
            List<string> genreList = new List<string>();
            genreList.Add("comedy");
            genreList.Add("romance");
            genreList.Add("drama");
            genreList.Add("thriller");
            genreList.Add("horror");
            genreList.Add("action");

            // The project's genre is turned into a position in this fixed six-genre order, and
            // that position indexes actor.genres. So actor.genres must hold its scores in the same
            // order: comedy, romance, drama, thriller, horror, action.
            int genreIndex = genreList.FindIndex(x => x == project.genre);


            // Affinity is shown in four bands. Above 75 is green "++", 50 to 75 is green "+", 26
            // to 49 is red "-", and 25 or less is red "--". For example, a score of 75 shows "+",
            // 76 shows "++", and 25 shows "--".
            if (actor.genres[genreIndex] > 75) 
            {
                favString = "<b><color=#55B56D>" + Loc.Key("genre_" + project.genre) + "++</color></b>\n";
            }
            else if (actor.genres[genreIndex] >= 50) 
            {
                favString = "<b><color=#55B56D>" + Loc.Key("genre_" + project.genre) + "+</color></b>\n";
            }
            else if (actor.genres[genreIndex] > 25) 
            {
                favString = "<b><color=#FF615E>" + Loc.Key("genre_" + project.genre) + "-</color></b>\n";
            }
            else 
            {
                favString = "<b><color=#FF615E>" + Loc.Key("genre_" + project.genre) + "--</color></b>\n";
            }

            genre.text = favString;

            // Each skill icon is lit when the matching condition holds for this actor.
            skillSinging.Highlight(Conditions.CheckSingleCondition("actor_skill_singing", actor.index));
            skillDancing.Highlight(Conditions.CheckSingleCondition("actor_skill_dancing", actor.index));
            skillRiding.Highlight(Conditions.CheckSingleCondition("actor_skill_riding", actor.index));
            skillCombat.Highlight(Conditions.CheckSingleCondition("actor_skill_combat", actor.index));
            skillAccents.Highlight(Conditions.CheckSingleCondition("actor_skill_accents", actor.index)); 

            // The salary shown is 60% of the formula's maximum for this actor and role, rounded to
            // an int. A maximum of 1000 is shown as 600.
            int salaryToShow = Mathf.RoundToInt(Formulas.StarsToMaxSalary(actor.index, role.index) * 0.6f);
            salary.text = Formulas.ShowCurrency(salaryToShow);

            actorIcon.UpdateDisplay(actorIndex);

            // A busy actor shows the busy marker, and both buttons are hidden so the actor cannot
            // be picked.
            busy.SetActive(actor.busy);
            button.SetActive(!actor.busy);
            buttonInvisible.SetActive(!actor.busy);
            starred.SetActive(role.favActorIndex == actor.index);

            // The whole row hides itself when actor.away is any non-empty string, so actors who
            // are away never appear in the list.
            gameObject.SetActive(actor.away == "");
        }

        public void OpenNegotiation()
        {
            WindowManager.instance.studioSheet.projectSheet.salaryNegotiation.OpenDisplay(actor.index, role.index);
        }

        /// <summary>
        /// Casting goes through the project sheet with the stored indices. The confirmation popup
        /// puts the actor's first name in place of %actor%.
        /// </summary>
        public void AssignActor()
        {
            WindowManager.instance.studioSheet.projectSheet.AddActorToRole(actor.index, role.index);

            string text = Loc.Key("ui_auditionconfirmation");
            text = text.Replace("%actor%", actor.firstName);
            WindowManager.instance.popUp.Open(text);
        }
    }
}
