/*
 * Advances the game by one week in a fixed sequence. It first clears last week's news, gatherings
 * and actor chats, then fires the current week's calendar events. Next it advances projects, ticks
 * contracts, settles and regenerates gigs, and rolls new projects and gatherings. Finally it moves
 * time forward and refreshes the windows. Calendar events run before the week counter moves, and
 * festival nominations are checked afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

namespace AT2{
    public class NextTurnController{
        public static void NextTurn(){
            //ClearAll processes
            NewsController.ResetNews();
            GatheringController.ResetGatherings();
            foreach(int actorIndex in PlayerData.instance.hiredActors){
                Actor actor = PlayerData.instance.actors[actorIndex];
                actor.chatMessage = "";
                actor.messages.Clear();
                actor.messagesEmojis.Clear();
            }
            //Weekly Process
            CalendarController.TriggerAllWeekCalendar(PlayerData.instance.currentWeek);
            //Project Advance
            for (int i = PlayerData.instance.activeProjects.Count; i > 0; i--) {
                ProjectController.AdvanceProject(PlayerData.instance.activeProjects[i - 1]);
            }
            //Contract Expire
            int weeksBeforeRenego = 3;
            for (int i = PlayerData.instance.hiredActors.Count-1; i >= 0; i--) {
                Actor actor = PlayerData.instance.actors[PlayerData.instance.hiredActors[i]];
                actor.expires--;
                // A contract reaching 0 this week makes the actor quit. With 1 or 2 weeks left,
                // the actor asks to renegotiate in a tone set by opinion: above 66, 34 to 66, or
                // 33 and below.
                if (actor.expires == 0) {
                    NewsController.AddNewsItem("news_contractexpired", "news_contractexpired_des","actors").actorTarget = actor.index;
                    ActorController.ActorQuits(actor.index);
                } else if (actor.expires<weeksBeforeRenego) {
                    NewsController.AddNewsItem("news_contractexpiressoon", "news_contractexpiressoon_des", "actors").actorTarget = actor.index;
                    if (actor.opinion > 66) { //happy context
                        MessageController.AddMessage(actor.index, "mes_renegotiategood", "humble", "red");
                    } else if (actor.opinion > 33) { //neutral context
                        MessageController.AddMessage(actor.index, "mes_renegotiatemedium", "embarrassed", "red");
                    } else { //angry context
                        MessageController.AddMessage(actor.index, "mes_renegotiatebad", "ashamed", "red");
                    }
                }
                if (actor.status == "waiting") {
                    MessageController.AddMessage(actor.index, "mes_waiting", "neutral");
                    if (actor.away == ""){ //waiting actors are more disgruntled, except if they are away
                        // Opinion drops by 3 a week and is passed through Formulas.NoMoreNoLess
                        // with limits 1 and 99.
                        actor.opinion = Formulas.NoMoreNoLess(actor.opinion - weeksBeforeRenego, 1, 99);
                    }
                } else if (actor.status == "finished") { //never ended
                    actor.status = "waiting";
                }
                if (actor.currentRole == -1) { //unemployed actors
                    actor.weeksWithoutWork++;
                }
                
            }
            //Gig Processes
            foreach (Gig gig in PlayerData.instance.gigs) {
                // Only gigs with an assigned actor are completed. Afterwards every gig is
                // discarded and maxFoundGigs fresh ones are generated.
                if (gig.assigedActorIndex != -1) {
                    GigController.CompleteGig(gig);
                }
            }
            PlayerData.instance.gigs.Clear();
            for (int i = 0; i < PlayerData.instance.playerAgent.maxFoundGigs; i++) {
                GigGenerator.CreateNew("");
            }
            //Project Processes
            foreach (int directorIndex in PlayerData.instance.contactsDirectors){
                Director director = PlayerData.instance.directors[directorIndex];
                // Random.Range(0, 100) gives 0–99, so a director with opinion 40 offers a project
                // with a 40% chance. Directors already on a project are skipped.
                if(director.currentProjectIndex == -1 && UnityEngine.Random.Range(0, 100) < director.opinion){ //if a known director doesn't have a project and opinion allows it
                    ProjectGenerator.CreateNew(-1,directorIndex,true);
                }
            }
            foreach (int studioIndex in PlayerData.instance.contactsStudios) {
                Studio studio = PlayerData.instance.studios[studioIndex];
                // Studios roll the same opinion chance every week, with no check for an existing
                // project.
                if (UnityEngine.Random.Range(0, 100) < studio.opinion) { //if a known studio opinions allow it
                    ProjectGenerator.CreateNew(studioIndex, -1, true);
                }
            }
            //Gatherings
            for (int i = 0; i < PlayerData.instance.playerAgent.maxFoundGatherings; i++) {
                // Each gathering slot picks a type. It offers acting school tours while no actors
                // are hired and stars are under 15, then studio tours while no studio contacts
                // exist, and otherwise a generic gathering.
                if (PlayerData.instance.hiredActors.Count == 0 && PlayerData.instance.playerAgent.stars < 15) { //beginning tours
                    GatheringGenerator.CreateNew("none", -1, "actingschooltour");
                } else if (PlayerData.instance.contactsStudios.Count == 0 && PlayerData.instance.playerAgent.stars < 15) {
                    GatheringGenerator.CreateNew("none", -1, "studiotour");
                } else { //after
                    GatheringGenerator.CreateNew("",-1, "");
                }
            }
            TimeController.AddWeek(1);
            // Runs after TimeController.AddWeek, so the week passed in is read once time has moved
            // forward.
            CalendarController.CheckTriggerFestivals(PlayerData.instance.currentWeek);
            WindowManager.instance.CloseAll();
            WindowManager.instance.mainMenu.UpdateDisplay();
            WindowManager.instance.hud.UpdateDisplay();
            if (PlayerData.instance.news.Count > 0) {
                WindowManager.instance.newsDisplay.Open();
            }
            WindowManager.instance.nextTurn.gameObject.SetActive(false);
        }
    }
}
