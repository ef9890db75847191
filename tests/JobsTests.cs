/*
 * Tests jobs: auditions for project roles, a project's run to its release, and gigs. The scene's
 * windows are driven both with GameRun.Do commands and by calling display components taken from
 * the window manager's spawned icon lists. The tests then check PlayerData fields such as
 * actor.status, role.actorIndex and cash. CareerWithActor, CareerWithAudition and Fit supply a
 * hired actor, a studio auditioning a new project, and an actor who passes every roll. The
 * expected status moves between "waiting", "auditioning", "working" and "gig".
 */
using System.Collections.Generic;
using AT2;
using UnityEngine;
using Xunit;

/// <summary>Auditions, projects and gigs (job 7), played through the scene as play/ builds it.</summary>
public class JobsTests
{
    static PlayerData Data => PlayerData.instance;
    static WindowManager Windows => WindowManager.instance;

    /// <summary>A new career with a free actor hired, who lives through the test.</summary>
    static Actor CareerWithActor()
    {
        GameRun.NewCareer();
        // The seed is set after the new career, so the career is not fixed but the draws that
        // follow are.
        Random.InitState(6);
        Actor actor = Data.actors.Find(a => !a.busy && a.away == "");
        ActorController.HireActor(actor.index, 15, 100);
        // A death age of 200 keeps the actor alive through loops of up to about fifty weeks.
        actor.deathAge = 200;
        return actor;
    }

    /// <summary>A new career with a free actor hired and a contacted studio auditioning a new project.</summary>
    static (Actor, Project) CareerWithAudition()
    {
        Actor actor = CareerWithActor();
        // Picks a studio that is not auditioning yet, so the project created below is the one on
        // offer.
        Studio studio = Data.studios.Find(s => s.auditioningProject == -1);
        StudioController.AddContact(studio.index, true);
        return (actor, ProjectGenerator.CreateNew(studio.index));
    }

    /// <summary>Makes the actor pass every audition roll for the role.</summary>
    static Role Fit(Actor actor, Project project)
    {
        Role role = Data.roles[project.roles[0]];
        // Copies the role's requirements onto the actor: its gender, its minimum age and stars,
        // 100 in all six genre values, and an empty skill requirement for the role.
        actor.gender = role.gender;
        actor.age = role.minAge;
        actor.stars = role.minStars;
        actor.genres = new List<int> { 100, 100, 100, 100, 100, 100 };
        role.skill = "";
        return role;
    }

    static string NextWeek()
    {
        return GameRun.Do("NextTurnDisplay TriggerNextTurn");
    }

    [Fact]
    public void AnAuditionIsWonAndTheProjectFinishesAndIsReleased()
    {
        (Actor actor, Project project) = CareerWithAudition();
        Role role = Fit(actor, project);
        // The menu is refreshed so the auditions button reflects the new audition.
        GameRun.Do("MainMenuDisplay UpdateDisplay");
        Assert.True(Windows.mainMenu.auditionsButton.activeSelf);
        Assert.Contains(Data.studios[project.studioIndex].title, GameRun.Do("JobsDisplay Open auditions"));

        Windows.jobsSheet.iconsToDelete[0].GetComponent<StudioIconDisplay>().OpenStudio();
        ProjectDisplay sheet = Windows.studioSheet.projectSheet;
        Assert.Contains(project.title, Commands.Screen());
        sheet.rolesInstances[0].GetComponent<RoleIconDisplay>().AddActor();
        Assert.True(sheet.actorSelectionObject.activeSelf);
        sheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconDisplay>().OpenNegotiation();
        // The slider at 0.6 sets the salary to 60% of the maximum, rounded; a maximum of 1000
        // gives 600.
        GameRun.Do("SalaryNegotiationDisplay.salarySlider = 0.6", "SalaryNegotiationDisplay UpdateOffer", "SalaryNegotiationDisplay Offer");
        Assert.Equal(Mathf.RoundToInt(Formulas.StarsToMaxSalary(actor.index, role.index) * 0.6f), role.salary);
        // Removing the actor before the audition sets them back to waiting and empties the
        // audition list; they are then added again.
        sheet.rolesInstances[0].GetComponent<RoleIconDisplay>().RemoveActor();
        Assert.Equal("waiting", actor.status);
        Assert.Empty(role.auditionedActorsIndex);
        sheet.rolesInstances[0].GetComponent<RoleIconDisplay>().AddActor();
        sheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconDisplay>().AssignActor();
        Assert.Equal("auditioning", actor.status);

        Assert.Contains("Audition Won", NextWeek());
        Assert.Equal(actor.index, role.actorIndex);
        Assert.Contains(project.index, Data.activeProjects);
        // Turns advance until one week is left, so the wrap happens on its own turn with cash
        // measured just before it.
        while (project.weeksCounter > 1)
        {
            NextWeek();
        }
        int cash = Data.cash;
        Assert.Contains("That's a Wrap", NextWeek());
        // At the wrap, cash grows by the commission on the role's salary.
        Assert.Equal(cash + Formulas.CalculateCommission(actor.index, role.salary), Data.cash);

        int fans = actor.fans;
        // Waits at most 48 weeks, one game year, for the release.
        for (int week = 0; week < 48 && !project.released; week++)
        {
            NextWeek();
        }
        Assert.Contains("Premiere", Commands.Screen());
        Assert.True(actor.fans > fans);
    }

    [Fact]
    public void TheProjectSummaryShowsItsRolesBeforeAndAfterCasting()
    {
        (Actor actor, Project project) = CareerWithAudition();
        string screen = GameRun.Do("DirectorDisplay Open " + project.directorIndex, "DirectorDisplay OpenProject");
        Assert.Equal(project.roles.Count, Windows.projectSummarySheet.rolesToDelete.Count);
        // Before casting, the role's summary shows no actor icon.
        Assert.False(Windows.projectSummarySheet.rolesToDelete[0].GetComponent<RoleSummaryDisplay>().actorIcon.gameObject.activeSelf);
        Assert.Contains(project.title, screen);

        // The actor is fitted and added straight to the audition, skipping the negotiation window.
        RoleController.AddActorToAudition(actor.index, Fit(actor, project).index);
        NextWeek();
        GameRun.Do("ActorDisplay OpenSheet " + actor.index, "ActorDisplay OpenProject");
        ActorIconDisplay icon = Windows.projectSummarySheet.rolesToDelete[0].GetComponent<RoleSummaryDisplay>().actorIcon;
        Assert.True(icon.gameObject.activeSelf);
        // After the audition turn, the icon holds the very same actor object.
        Assert.Same(actor, icon.actor);
    }

    [Fact]
    public void AGigIsAssignedRemovedAndPaysNextWeek()
    {
        Actor actor = CareerWithActor();
        NextWeek();
        Gig gig = Data.gigs[0];
        (gig.minStars, gig.maxStars, gig.cash, gig.fans, gig.opinion) = (0, 50, 6, 0.2, 5);

        string screen = GameRun.Do("JobsDisplay Open gigs");
        Assert.Contains("fans+", screen);
        Assert.Contains("Opinion+", screen);
        GigIconDisplay icon = Windows.jobsSheet.iconsToDelete[0].GetComponent<GigIconDisplay>();
        icon.AddActor();
        Windows.jobsSheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconSimplifiedDisplay>().AssignActor();
        Assert.Equal("gig", actor.status);
        icon = Windows.jobsSheet.iconsToDelete[0].GetComponent<GigIconDisplay>();
        icon.RemoveActor();
        Assert.Equal(-1, gig.assigedActorIndex);
        Assert.False(actor.busy);
        icon.AddActor();
        Windows.jobsSheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconSimplifiedDisplay>().AssignActor();

        int cash = Data.cash;
        int opinion = actor.opinion;
        Assert.Contains("Gig Done", NextWeek());
        Assert.Equal(cash + Formulas.CalculateCommission(actor.index, gig.cash), Data.cash);
        // Opinion rises by 5 and is clamped to 1..99, so 97 becomes 99.
        Assert.Equal(Formulas.NoMoreNoLess(opinion + 5, 1, 99), actor.opinion);
        Assert.Equal("waiting", actor.status);
    }

    [Fact]
    public void AnActorTakenOffARoleIsReplacedByAnother()
    {
        (Actor _, Project project) = CareerWithAudition();
        // A second actor, present, free and not hired, separate from the one hired in setup.
        Actor actor = Data.actors.Find(a => !a.hired && !a.busy && a.away == "");
        Role role = Data.roles[project.roles[0]];
        (role.gender, role.minAge, role.maxAge, role.minStars, role.maxStars) = (actor.gender, actor.age, actor.age, actor.stars, actor.stars);
        RoleController.AuditionWin(role, actor);

        Actions.TriggerAllActions(new List<string> { "role_remove" }, actor.index);

        Assert.NotEqual(actor.index, role.actorIndex);
        // The removed actor has no role (-1), and the replacement's currentRole points at this
        // role.
        Assert.Equal((-1, role.index), (actor.currentRole, Data.actors[role.actorIndex].currentRole));
    }

    [Theory]
    [InlineData(false, 0, "news_auditionwin")]
    [InlineData(true, 60, "news_auditionwinfavactor")]
    [InlineData(false, 60, "news_auditionloseage")]
    public void AnAuditionIsDecidedByTheFavouriteOrTheRolls(bool favourite, int yearsTooOld, string news)
    {
        (Actor actor, Project project) = CareerWithAudition();
        Role role = Fit(actor, project);
        // The age becomes maxAge + yearsTooOld: with 0 the actor is at the upper age limit and
        // wins, and with 60 they lose on age unless they are the favourite.
        actor.age += role.maxAge - role.minAge + yearsTooOld;
        role.favActorIndex = favourite ? actor.index : -1;
        RoleController.AddActorToAudition(actor.index, role.index);

        bool won = RoleController.AuditionRole(role.index);

        Assert.Equal(news != "news_auditionloseage", won);
        Assert.Equal(news, Data.news[^1].title);
        Assert.Equal(won ? "working" : "waiting", actor.status);
        Assert.Equal(won ? actor.index : -1, role.actorIndex);
    }

    [Fact]
    public void SalaryGrowsWithStarsAndAnyOfferOnTheSliderShowsItsChance()
    {
        (Actor actor, Project project) = CareerWithAudition();
        Role role = Fit(actor, project);
        // Compares the maximum salary at 10 stars and at 40 stars and expects more than a
        // hundredfold rise.
        actor.fans = Formulas.StarsToFans(10);
        int tenStars = Formulas.StarsToMaxSalary(actor.index, role.index);
        actor.fans = Formulas.StarsToFans(40);
        Assert.True(Formulas.StarsToMaxSalary(actor.index, role.index) > tenStars * 100);

        Windows.studioSheet.OpenSheet(project.studioIndex);
        Windows.studioSheet.projectSheet.ShowActorSelection(role.index);
        Windows.studioSheet.projectSheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconDisplay>().OpenNegotiation();
        // Even the lowest offer, with the slider at 0, shows a 100% chance.
        string screen = GameRun.Do("SalaryNegotiationDisplay.salarySlider = 0", "SalaryNegotiationDisplay UpdateOffer");
        Assert.Contains("statusText: 100%", screen);
    }

    /// <summary>
    /// The star band 10..20 includes both ends: 10 is accepted, while 9 and 21 each get their own
    /// pop-up.
    /// </summary>
    [Theory]
    [InlineData(10, "")]
    [InlineData(9, "This actor does not have enough stars for this gig.")]
    [InlineData(21, "This actor is too famous for this gig.")]
    public void AGigTakesOnlyActorsInItsStarBand(int stars, string popUp)
    {
        Actor actor = CareerWithActor();
        actor.stars = stars;
        Gig gig = DataFinder.CopyGig("gig_commercial");
        (gig.minStars, gig.maxStars) = (10, 20);
        // Opens the selection list for this gig directly; the first icon is taken to be the hired
        // actor.
        Windows.jobsSheet.OpenActorSelection(gig);

        Windows.jobsSheet.actorIconsToDelete[0].GetComponent<ActorSelectionIconSimplifiedDisplay>().AssignActor();

        Assert.Equal(popUp == "" ? actor.index : -1, gig.assigedActorIndex);
        Assert.Equal(popUp == "" ? "gig" : "waiting", actor.status);
        if (popUp != "")
        {
            Assert.Equal(popUp, Windows.popUp.text.text);
        }
    }
}
