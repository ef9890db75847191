/*
 * Shows an actor as a candidate for a gig and assigns the gig on click. UpdateDisplay stores the
 * gig and the actor and sets the icon, the busy state and visibility. AssignActor then checks the
 * actor's stars against the gig's limits before calling GigController.
 */
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using TMPro;
using System;

namespace AT2
{
    public class ActorSelectionIconSimplifiedDisplay : MonoBehaviour
    {
        public Gig gig;
        public Actor actor;
        public ActorIconDisplay actorIcon;
        public GameObject busy;
        public GameObject button;
        public TextMeshProUGUI buttonText;

        public void UpdateDisplay(int actorIndex, Gig newGig)
        {
            gig = newGig;
            actor = PlayerData.instance.actors[actorIndex];

            actorIcon.UpdateDisplay(actorIndex);

            busy.SetActive(actor.busy);
            button.SetActive(!actor.busy);
            // The row hides itself for any actor whose away string is not empty.
            gameObject.SetActive(actor.away == "");
        }

        /// <summary>
        /// Both star limits are inclusive. With minStars 20 and maxStars 40, actors with 20 or 40
        /// stars pass, while 19 or 41 only shows a popup and assigns nothing.
        /// </summary>
        public void AssignActor()
        {
            if (actor.stars < gig.minStars)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_actornotenoughstarsgig"));
                return;
            }

            if (actor.stars > gig.maxStars)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_actortoomanystarsgig"));
                return;
            }

            GigController.AssignGig(gig, actor.index);
            // The jobs sheet is reopened on its gigs tab after the assignment, so it shows the new
            // state.
            WindowManager.instance.jobsSheet.Open("gigs");

            string text = Loc.Key("ui_gigconfirmation");
            text = text.Replace("%actor%", actor.firstName);
            WindowManager.instance.popUp.Open(text);
        }
    }
}
