/*
 * Tests the weekly turn: the date moving across the 48-week year, dilemmas, news filtering,
 * releases, and calendar events such as returns and deaths. They also call the Actions, Conditions
 * and Formulas helpers directly. Week() plays one turn and answers any dilemma with option 1, so
 * loops over many weeks never stall on an open dilemma sheet.
 */
using System.Collections.Generic;
using System.Linq;
using AT2;
using Xunit;

/// <summary>Next week (the weekly turn and its random dilemma) and the news it leaves.</summary>
public class NextWeekTests
{
    /// <summary>One week as the player plays it: next week, then the first option of any dilemma.</summary>
    static string Week()
    {
        // The screen is captured before any dilemma is answered, so the caller sees the turn's own
        // output.
        string screen = GameRun.Do("NextTurnDisplay TriggerNextTurn");
        if (WindowManager.instance.dilemmaSheet.gameObject.activeSelf)
        {
            GameRun.Do("DilemmaDisplay MakeChoice 1", "DilemmaDisplay ApprovePopup");
        }
        return screen;
    }

    /// <summary>A present actor who is neither hired nor busy.</summary>
    static Actor FreeActor()
    {
        // First throws if no actor meets all three conditions.
        return PlayerData.instance.actors.First(a => !a.hired && !a.busy && a.away == "");
    }

    [Fact]
    public void WeeksMoveTheDatePastTheYearAndEachDilemmaAppliesTheChosenOption()
    {
        // Seeding before the career makes the first turn bring the "Shop Opening" dilemma.
        UnityEngine.Random.InitState(10);
        GameRun.NewCareer();

        string screen = GameRun.Do("NextTurnDisplay TriggerNextTurn");
        Assert.Contains("time: 2020 Jan W2", screen);
        Assert.Contains("title: Shop Opening", screen);
        int cash = PlayerData.instance.cash;
        Assert.Contains("outcomeText: You smile for the local paper", GameRun.Do("DilemmaDisplay MakeChoice 1"));
        Assert.Equal(cash + 100, PlayerData.instance.cash);
        GameRun.Do("DilemmaDisplay ApprovePopup");
        Assert.False(WindowManager.instance.dilemmaSheet.gameObject.activeSelf);

        // The game starts in Jan W1 and the first turn reaches W2; 46 more turns reach week 48,
        // Dec W4, and one more wraps to 2021 Jan W1.
        for (int week = 2; week < 48; week++)
        {
            Week();
        }
        Assert.Contains("time: 2020 Dec W4", Commands.Screen());
        Assert.Contains("time: 2021 Jan W1", Week());
    }

    [Fact]
    public void NewsFiltersEachKindWholeDeletesAnItemAndOpensItsTarget()
    {
        UnityEngine.Random.InitState(4);
        GameRun.NewCareer();
        PlayerData data = PlayerData.instance;
        // A birthWeek different from the current week means the only birthday this turn is the one
        // added below.
        Actor actor = data.actors.First(a => !a.hired && a.away == "" && a.birthWeek != data.currentWeek);
        ActorController.HireActor(actor.index, 15, 3);
        data.calendar[data.currentWeek].birthdaysActors.Add(actor.index);
        Director director = data.directors.First(d => d.alive && d.currentProjectIndex == -1);
        DirectorController.AddContact(director.index, true);
        // With this setup, the directors filter should show a New Project item and the actors
        // filter should not.
        director.opinion = 100;
        data.calendar[data.currentWeek].birthdaysDirectors.Add(director.index);
        GameRun.Do("NextTurnDisplay TriggerNextTurn");

        string actors = GameRun.Do("NewsDisplay UpdateDisplay actors");
        Assert.Contains("title: Birthday", actors);
        Assert.Contains("title: Contract Ending", actors);
        Assert.DoesNotContain("title: New Project", actors);
        string directors = GameRun.Do("NewsDisplay UpdateDisplay directors");
        Assert.Contains("title: Birthday", directors);
        Assert.Contains("title: New Project", directors);

        GameRun.Do("NewsDisplay Open", "NewsDisplay UpdateDisplay actors");
        int count = data.news.Count;
        // The index within the actors filter matches the NewsItemDisplay number shown on screen,
        // so the right item is deleted.
        int ending = WindowManager.instance.newsDisplay.FilterDisplay("actors").FindIndex(n => n.title == "news_contractexpiressoon");
        Assert.DoesNotContain("title: Contract Ending", GameRun.Do("NewsItemDisplay#" + ending + " DeleteNewsItem"));
        Assert.Equal(count - 1, data.news.Count);
        // After the deletion, the first item's target opens the actor sheet.
        GameRun.Do("NewsItemDisplay#0 OpenTarget");
        Assert.True(WindowManager.instance.actorSheet.gameObject.activeSelf);
    }

    [Fact]
    public void AProjectIsReleasedOnceNotEveryYear()
    {
        UnityEngine.Random.InitState(1);
        GameRun.NewCareer();
        PlayerData data = PlayerData.instance;
        Project project = ProjectGenerator.CreateNew(-1, -1, false);
        foreach (int role in project.roles)
        {
            RoleController.AssignRandomActorToRole(role);
        }
        ProjectController.ConfirmProject(project.index);
        // Jumping to the release week makes the next turn handle the release.
        data.currentWeek = project.releaseWeek;

        Week();

        Assert.True(project.released);
        // The project is taken out of its release week's list, so a later year does not release it
        // again.
        Assert.DoesNotContain(project.index, data.calendar[project.releaseWeek].release);
    }

    /// <summary>
    /// The result is (now + weeks) mod 48: 45 + 5 = 50 gives 2, 47 + 1 = 48 gives 0, and 40 + 7 =
    /// 47 stays 47.
    /// </summary>
    [Theory]
    [InlineData(45, 5, 2)]
    [InlineData(47, 1, 0)]
    [InlineData(40, 7, 47)]
    public void WeeksFromNowWrapsByTheYearsFortyEightWeeks(int now, int weeks, int expected)
    {
        Assert.Equal(expected, Formulas.WeeksFromNow(now, weeks));
    }

    [Fact]
    public void AnActorAwayForADrawnLengthComesBackOnItsWeek()
    {
        UnityEngine.Random.InitState(1);
        GameRun.NewCareer();
        PlayerData data = PlayerData.instance;
        Actor actor = FreeActor();
        // The action draws a return week and lists the actor among that week's returns.
        Actions.TriggerAllActions(new List<string> { "actor_away_hiding" }, actor.index);
        Assert.Contains(actor.index, data.calendar[actor.awayReturnWeek].returnsActors);

        data.currentWeek = actor.awayReturnWeek;
        Week();

        Assert.Equal("", actor.away);
    }

    [Fact]
    public void AnActorWhoDiesWhileAuditioningLeavesTheAudition()
    {
        UnityEngine.Random.InitState(1);
        GameRun.NewCareer();
        PlayerData data = PlayerData.instance;
        Role role = data.roles[ProjectGenerator.CreateNew(-1, -1, false).roles[0]];
        Actor actor = FreeActor();
        RoleController.AddActorToAudition(actor.index, role.index);
        // A death added to the current week happens on the next turn, while the actor is still
        // auditioning.
        data.calendar[data.currentWeek].deathsActors.Add(actor.index);

        Week();

        Assert.Equal("dead", actor.away);
        Assert.DoesNotContain(actor.index, role.auditionedActorsIndex);
        Assert.Equal(-1, actor.currentRole);
    }

    [Fact]
    public void DirectorsWhoDieAreReplacedByDirectorsOfAnyStars()
    {
        UnityEngine.Random.InitState(2);
        GameRun.NewCareer();
        PlayerData data = PlayerData.instance;
        int before = data.directors.Count;
        // Directors 0 to 9 all die, so the career needs at least ten directors.
        data.calendar[data.currentWeek].deathsDirectors.AddRange(Enumerable.Range(0, 10));

        Week();

        List<int> stars = data.directors.Skip(before).Select(d => d.stars).ToList();
        Assert.Equal(10, stars.Count);
        // Replacements come in steps of ten from 10 to 50, and at least one is above 10.
        Assert.All(stars, s => Assert.Contains(s, new[] { 10, 20, 30, 40, 50 }));
        Assert.Contains(stars, s => s > 10);
    }

    [Fact]
    public void ActionsDoWhatTheirNamesSayAndConditionsSeeIt()
    {
        GameRun.NewCareer();
        Actor actor = FreeActor();
        actor.fans = 1000;

        Actions.TriggerAllActions(new List<string> { "actor_fans_down", "actor_away_holiday" }, actor.index);

        // Expects 1000 fans to drop to 950.
        Assert.Equal(950, actor.fans);
        // The condition name ends in "holidays" and still sees the away state set by
        // "actor_away_holiday".
        Assert.True(Conditions.CheckSingleCondition("actor_away_holidays", actor.index));
    }

    [Theory]
    [InlineData("director_maxStars_5")]
    [InlineData("studio_maxStars_5")]
    public void MaxStarsFiveLetsFiftyStarsPass(string condition)
    {
        GameRun.NewCareer();
        PlayerData.instance.directors[0].stars = 50;
        PlayerData.instance.studios[0].stars = 50;

        // Expects the "maxStars_5" conditions to let a 50-star director and studio pass.
        Assert.True(Conditions.CheckSingleCondition(condition, 0));
    }

    [Theory]
    [InlineData("%cash100000%", 100000)]
    [InlineData("%cash500000%", 500000)]
    [InlineData("%cash1000000%", 1000000)]
    [InlineData("%cash5000000%", 5000000)]
    public void CashKeysShowTheAmountTheyName(string key, int amount)
    {
        GameRun.NewCareer();
        string shown = Formulas.ShowCurrency(amount);

        Assert.Equal(shown, Formulas.ReplaceCash(key));
        // With true, the same amount is wrapped in bold green colour tags.
        Assert.Equal("<b><color=#55B56D>" + shown + "</color></b>", Formulas.ReplaceCash(key, true));
    }
}
