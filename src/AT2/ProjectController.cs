/*
 * Drives a project's weekly life cycle on the shared PlayerData lists: a first casting week,
 * production weeks of random performance rolls, then finishing and, later, release and review.
 * AdvanceProject is meant to run once per week and counts weeksCounter down, which
 * ProjectGenerator starts at weeks + 1. That first call is the casting check, the following calls
 * are production rolls, and the call at counter 1 finishes the project. The other methods hand off
 * to the role, actor, director, studio, news and festival controllers.
 */
using System.Collections.Generic;
using UnityEngine;
using AT2;
using QuateNix;


namespace AT2
{
  public class ProjectController : MonoBehaviour
  {
    #region Workflow
    /// <summary>
    /// Branch order depends on weeksCounter. With weeks = 4 the counter starts at 5, so the calls
    /// run casting at 5, performance rolls at 4, 3 and 2, and FinishProject at 1. Each call then
    /// decrements the counter.
    /// </summary>
    public static void AdvanceProject(int projectIndex)
    {
      Project projectChosen = PlayerData.instance.projects[projectIndex];

      #region Talent Trigger
      // Casting can go ahead even if no audition succeeds, as long as this condition holds for the
      // project's director.
      bool auditionTrigger = Conditions.CheckSingleCondition("director_contacts", projectChosen.directorIndex); 
      if (projectChosen.weeksCounter > projectChosen.weeks)
      {
        Studio studio = PlayerData.instance.studios[projectChosen.studioIndex];
        foreach (int roleIndex in projectChosen.roles)
        {
          // The Count check skips AuditionRole for roles that have no auditioned actors.
          if (PlayerData.instance.roles[roleIndex].auditionedActorsIndex.Count > 0 && RoleController.AuditionRole(roleIndex))
          {
            auditionTrigger = true;
          }
        }

        if (auditionTrigger)
        {
          // Once casting goes ahead, every role still without an actor (actorIndex -1) gets a
          // random one, so the performance loop can index actors by role.actorIndex.
          foreach (int roleIndex in projectChosen.roles)
          {
            Role role = PlayerData.instance.roles[roleIndex];
            if (role.actorIndex == -1)
            {
              RoleController.AssignRandomActorToRole(role.index);
            }
          }

          ConfirmProject(projectChosen.index);
          studio.currentProjects.Add(projectIndex);
        }
        else
        {
          // If casting fails, the director is freed and the project leaves the active list, so
          // later weekly calls no longer reach it.
          PlayerData.instance.directors[projectChosen.directorIndex].currentProjectIndex = -1;
          PlayerData.instance.activeProjects.Remove(projectChosen.index);
        }

        // On both outcomes the studio is released from auditioning, so ProjectGenerator can give
        // it a new project.
        studio.auditioningProject = -1;
      }
      #endregion Talent Trigger


      #region Production
      else if (projectChosen.weeksCounter == 1)
      {
        FinishProject(projectIndex);
      }
      else
      {
        if (projectChosen.weeksCounter > 1)
        {
          // Performance
          foreach (int roleIndex in projectChosen.roles)
          {
            Role role = PlayerData.instance.roles[roleIndex];
            Actor actor = PlayerData.instance.actors[role.actorIndex];
            Studio studio = PlayerData.instance.studios[projectChosen.studioIndex];
            Director director = PlayerData.instance.directors[projectChosen.directorIndex];
            Genre genre = DataFinder.FindGenre(projectChosen.genre);

            bool goodPerf = false;
            string resultKey = "";
            int opinionStep = 1;
            // genre.looks and genre.talent act as percent bands. With looks 30 and talent 50, a
            // luck value of 0–29 tests looks, 30–79 tests talent, and 80–99 tests attitude. The
            // actor passes if a second 0–99 roll falls below their matching stat.
            int luck = Random.Range(0, 100);
            if (luck < genre.looks)
            {
              resultKey = "looks";
              if (Random.Range(0, 100) < actor.looks) goodPerf = true;
            }
            else if (luck < genre.looks + genre.talent)
            {
              resultKey = "talent";
              if (Random.Range(0, 100) < actor.talent) goodPerf = true;
            }
            else
            {
              resultKey = "attitude";
              if (Random.Range(0, 100) < actor.attitude) goodPerf = true;
            }


            // Each week's result is stored, and ReleaseProject later averages these into
            // role.performance.
            role.goodPerformances.Add(goodPerf);


            // Opinions and messages change only for hired actors. A good week raises the actor's
            // opinion by 2 (bonus plus step) and a bad week lowers it by 1, with studio and
            // director moving by 1. All three values pass through NoMoreNoLess with the bounds 1
            // and 99.
            if (actor.hired)
            {
              int goodWeekBonus = 1;
              int indexRdm = Random.Range(0, 3);
              if (goodPerf)
              {
                studio.opinion = Formulas.NoMoreNoLess(studio.opinion + 1, 1, 99);
                director.opinion = Formulas.NoMoreNoLess(director.opinion + 1, 1, 99);
                actor.opinion = Formulas.NoMoreNoLess(actor.opinion + goodWeekBonus + opinionStep, 1, 99);
                // The message key joins the outcome, the tested stat and a variant from 0 to 2, as
                // in "mes_goodtalent1".
                MessageController.AddMessage(actor.index, "mes_good" + resultKey + indexRdm.ToString(), "smiling", "green");
              }
              else if (!goodPerf)
              {
                studio.opinion = Formulas.NoMoreNoLess(studio.opinion - 1, 1, 99);
                director.opinion = Formulas.NoMoreNoLess(director.opinion - 1, 1, 99);
                actor.opinion = Formulas.NoMoreNoLess(actor.opinion - opinionStep, 1, 99);
                MessageController.AddMessage(actor.index, "mes_bad" + resultKey + indexRdm.ToString(), "scared", "red");
              }
            }
          }
        }
      }
      #endregion Production

      projectChosen.weeksCounter--;
    }

    public static void ConfirmProject(int projectIndex)
    {
      Project projectChosen = PlayerData.instance.projects[projectIndex];
      // Registers the project's releaseWeek with the calendar. This runs only after casting goes
      // ahead.
      CalendarController.AddReleaseDate(projectChosen.index, projectChosen.releaseWeek);
    }

    public static void FinishProject(int projectIndex)
    {
      Project projectChosen = PlayerData.instance.projects[projectIndex];
      bool newsAnnounced = false;

      foreach (int roleIndex in projectChosen.roles)
      {
        Role role = PlayerData.instance.roles[roleIndex];
        // The actor is read before RemoveActorFromRole runs, so the genre boost and news still
        // refer to the actor who played the role.
        Actor actor = PlayerData.instance.actors[role.actorIndex];

        RoleController.RemoveActorFromRole(roleIndex);
        actor.genres = ActorController.BoostGenre(actor.genres, projectChosen.genre, 1);

        if (actor.hired)
        {
          actor.status = "finished";
          actor.currentRole = -1;

          // Only one release-date announcement is made per project, and only if it has not yet
          // been released. Its value is the number of weeks until releaseWeek.
          if (!newsAnnounced && !projectChosen.released)
          {
            NewsItem newNews = NewsController.AddNewsItem("news_releaseannouncement", "news_releaseannouncement_des", "project");
            newNews.projectTarget = projectIndex;
            newNews.value = Formulas.HowManyWeeks(projectChosen.releaseWeek).ToString();
            newsAnnounced = true;
          }

          NewsItem newNews2 = NewsController.AddNewsItem("news_finishedproject", "news_finishedproject_des", "actors");
          newNews2.actorTarget = actor.index;
          newNews2.projectTarget = role.projectIndex;
          newNews2.cash = Formulas.ShowCurrency(role.salary);

          // Each hired actor's salary on this role pays the commission into the player's cash.
          AgentController.AddCash(Formulas.CalculateCommission(actor.index, role.salary));
        }
      }

      PlayerData.instance.activeProjects.Remove(projectChosen.index);
    }

    public static void CancelProject(int projectIndex)
    {
      Project projectChosen = PlayerData.instance.projects[projectIndex];

      foreach (int roleIndex in projectChosen.roles)
      {
        Role role = PlayerData.instance.roles[roleIndex];
        // role.actorIndex is read to clear the actor's own list of roles before
        // RemoveActorFromRole is called.
        PlayerData.instance.actors[role.actorIndex].roles.Remove(roleIndex);

        RoleController.RemoveActorFromRole(roleIndex);
      }

      DirectorController.FinishProject(projectChosen.directorIndex);
    }


    #region PlannedProjects
    public static void PlanSequel(int projectIndex)
    {
      Project project = PlayerData.instance.projects[projectIndex];
    }
    #endregion PlannedProjects


    #region Release
    /// <summary>
    /// Steps run in order: mark as released, set the review score, free the director, then take
    /// per-role results. Studio and festival handling come last, after role.performance has been
    /// filled in.
    /// </summary>
    public static void ReleaseProject(int projectIndex)
    {
      Project project = PlayerData.instance.projects[projectIndex];
      project.released = true;


      ReviewProject(projectIndex);

      DirectorController.FinishProject(project.directorIndex);

      bool newsAnnounced = false;
      foreach (int roleIndex in project.roles)
      {
        Role role = PlayerData.instance.roles[roleIndex];
        Actor actor = PlayerData.instance.actors[role.actorIndex];

        // Turns the weekly goodPerformances flags into the star value used for news and for
        // CalculateFans.
        role.performance = Formulas.AveragePerformance(role.goodPerformances);


        // NEWS //
        if (actor.hired)
        {
          if (!newsAnnounced)
          {
            // Only one project-wide release news item is made, on the first hired actor. Projects
            // without hired actors get none.
            NewsItem newNews = NewsController.AddNewsItem("news_releasedproject", "news_releasedproject_des", "project");
            newNews.projectTarget = projectIndex;
            newNews.stars = Formulas.StarsIntoText(project.review);
            newsAnnounced = true;
          }

          int fans = Formulas.CalculateFans(roleIndex);

          NewsItem newNews2 = NewsController.AddNewsItem("news_releasedactorproject", "news_releasedactorproject_des", "actors");
          newNews2.actorTarget = actor.index;
          newNews2.projectTarget = projectIndex;
          newNews2.stars = Formulas.StarsIntoText(role.performance);
          newNews2.fans = fans.ToString("n0");
        }
      }

      StudioController.ReleaseProject(projectIndex);

      FestivalController.ConsiderProject(project.index);
    }
    #endregion Release


    #endregion Workflow


    #region Reviews
    /// <summary>
    /// The integer Random.Range leaves out its upper bound, so the review falls between the lower
    /// and the higher of script and director stars, minus one. With script 20 and stars 30 it falls
    /// in 20–29. When the two are equal, the review is exactly the director's stars.
    /// </summary>
    public static void ReviewProject(int projectIndex)
    {
      Project projectChosen = PlayerData.instance.projects[projectIndex];
      Director directorChosen = PlayerData.instance.directors[projectChosen.directorIndex];

      if (projectChosen.script < directorChosen.stars)
      {
        projectChosen.review = UnityEngine.Random.Range(projectChosen.script, directorChosen.stars);
        return;
      }

      if (directorChosen.stars < projectChosen.script)
      {
        projectChosen.review = UnityEngine.Random.Range(directorChosen.stars, projectChosen.script);
        return;
      }

      projectChosen.review = directorChosen.stars;
    }
    #endregion Reviews
  }
}
