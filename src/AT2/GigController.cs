/*
 * Moves an actor into and out of a gig and settles a completed gig. Completing a gig frees the
 * actor, pays the agent a commission, adds fans, changes opinion, sends a message and posts a news
 * item.
 */
using UnityEngine;
using System;

namespace AT2
{
    public class GigController : MonoBehaviour
    {
        public static void AssignGig(Gig gig, int actorIndex)
        {
            Actor actor = PlayerData.instance.actors[actorIndex];
            // A busy actor or an already assigned gig leaves everything unchanged, but the main
            // menu is still refreshed.
            if (actor.busy || gig.assigedActorIndex != -1)
            {

            }
            else
            {
                gig.assigedActorIndex = actorIndex;
                actor.status = "gig";
                actor.busy = true;
                actor.gig = gig.index;
            }

            WindowManager.instance.mainMenu.UpdateDisplay();
        }

        public static void RemoveActorFromGig(int gigIndex)
        {
            // The gig is looked up by its position in PlayerData.instance.gigs.
            Gig gig = PlayerData.instance.gigs[gigIndex];
            if (gig.assigedActorIndex != -1)
            {
                Actor actor = PlayerData.instance.actors[gig.assigedActorIndex];
                gig.assigedActorIndex = -1;

                actor.status = "waiting";
                actor.busy = false;
                actor.gig = -1;
            }

            WindowManager.instance.mainMenu.UpdateDisplay();
        }

        public static void CompleteGig(Gig gig)
        {
            if (gig.assigedActorIndex != -1)
            {
                Actor actor = PlayerData.instance.actors[gig.assigedActorIndex];
                actor.status = "waiting";
                actor.busy = false;
                actor.gig = -1;

                int newCash = Formulas.GigPayment(gig, -1);
                int newFans = Formulas.GigFans(gig, -1);

                // The agent receives only the commission worked out from the actor's payment; the
                // actor gains the full fan count.
                AgentController.AddCash(Formulas.CalculateCommission(actor.index, newCash));
                ActorController.IncreaseFans(actor.index, newFans);

                // Picks 0 or 1 to choose one of two message variants.
                int replicaRandomizer = UnityEngine.Random.Range(0, 2);

                actor.opinion = Formulas.NoMoreNoLess(actor.opinion + gig.opinion,1,99);

                // The sign of the gig's opinion selects a good, bad or neutral message with a
                // matching emotion.
                if (gig.opinion > 0)
                {
                    MessageController.AddMessage(actor.index, "mes_giggood" + replicaRandomizer.ToString(), "joyful", "", "");
                }
                else if (gig.opinion < 0)
                {
                    MessageController.AddMessage(actor.index, "mes_gigbad" + replicaRandomizer.ToString(), "ashamed", "", "");
                }
                else
                {
                    MessageController.AddMessage(actor.index, "mes_gigneutral" + replicaRandomizer.ToString(), "smiling", "", "");
                }

                // The news item records the actor, formatted cash and fans, opinion change and
                // localized gig title.
                NewsItem theNews = NewsController.AddNewsItem("news_gigcompleted", "news_gigcompleted_des", "actors",false);
                theNews.actorTarget = actor.index;
                theNews.cash = Formulas.ShowCurrency(newCash);
                theNews.fans = newFans.ToString("n0");
                theNews.opinion = gig.opinion.ToString();
                theNews.gig = QuateNix.Loc.Key(gig.title);

                Achievements.TriggerAchievement("GIG_FIRST");
            }
        }
    }
}
