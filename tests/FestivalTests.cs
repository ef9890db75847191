/*
 * Tests the film festival from a released role through nominations, the award show and the prizes.
 * Each test starts a new career and builds roles and projects by hand. It then checks
 * PlayerData.instance.festivals[0] after ConsiderProject, SelectNominees, SelectWinners or a turn
 * driven by GameRun.Do. ReleasingRole and NewRole set up the roles, and Show and Name pull text
 * out of screen dumps to compare. Random seeds are set with InitState so that generated projects
 * and turn draws repeat from run to run.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AT2;
using BayatGames.SaveGameFree;
using UnityEngine;
using Xunit;

public class FestivalTests
{
    /// <summary>A new career in week 8, with a lone film role of an actor of the gender, performed well, out in week 8.</summary>
    static Role ReleasingRole(string gender, bool hired)
    {
        GameRun.NewCareer();
        // The seed is set after the new career, so it fixes the studio, project and turn draws
        // that follow rather than the career itself.
        UnityEngine.Random.InitState(8);
        // Find returns the first actor of that gender who is not hired; if there is none it
        // returns null and actor.index throws.
        Actor actor = PlayerData.instance.actors.Find(a => a.gender == gender && !a.hired);
        if (hired)
        {
            ActorController.HireActor(actor.index);
        }
        // The 10-star film studio falls inside the star range that the consideration test shows is
        // accepted.
        Project project = ProjectGenerator.CreateNew(StudioGenerator.CreateNew(10, "film", "drama").index);
        PlayerData.instance.activeProjects.Remove(project.index);
        // RemoveRange(1, Count - 1) keeps only the first role, so exactly one role can reach the
        // festival; with a single role it removes nothing.
        project.roles.RemoveRange(1, project.roles.Count - 1);
        Role role = PlayerData.instance.roles[project.roles[0]];
        role.gender = gender;
        role.actorIndex = actor.index;
        role.goodPerformances.Add(true);
        // The current week and the release date are both 8, so the first TriggerNextTurn in a test
        // is the turn that handles this release.
        PlayerData.instance.currentWeek = 8;
        CalendarController.AddReleaseDate(project.index, 8);
        return role;
    }

    static Role NewRole(Actor actor, int performance)
    {
        Role role = new Role { index = PlayerData.instance.roles.Count, actorIndex = actor.index, gender = actor.gender, performance = performance };
        PlayerData.instance.roles.Add(role);
        return role;
    }

    /// <summary>The award show's part of a screen.</summary>
    static string Show(string screen)
    {
        // Matches the header line "== FestivalDisplay#0 (festivalDisplay)" and then every
        // following line indented by six spaces, stopping at the first line with less indent; with
        // no header it returns an empty string.
        return Regex.Match(screen, @"== FestivalDisplay#0 \(festivalDisplay\)\n(?:      .*\n)*").Value;
    }

    static string Name(Role role)
    {
        // role.actorIndex is used straight as a list index, so a role with no actor (-1) would
        // throw here.
        Actor actor = PlayerData.instance.actors[role.actorIndex];
        return actor.firstName + " " + actor.lastName;
    }

    /// <summary>
    /// Only the two hired cases should produce an invitation and a nomination message; the unhired
    /// actress gets the "None of your actors" message instead.
    /// </summary>
    [Theory]
    [InlineData("male", true)]
    [InlineData("female", true)]
    [InlineData("female", false)]
    public void AReleasedRoleGetsItsActorNominatedAWeekBeforeTheFestivalOrNoInvitation(string gender, bool hired)
    {
        Role role = ReleasingRole(gender, hired);

        string screen = GameRun.Do("NextTurnDisplay TriggerNextTurn");

        Festival film = PlayerData.instance.festivals[0];
        Assert.Equal(hired, film.invited);
        Assert.Equal(hired, screen.Contains(Name(role) + "</color></b> is nominated for the <b><color=blue>Golden Reel</color></b> at the <b><color=blue>Hollywood Film Festival"));
        Assert.Equal(!hired, screen.Contains("None of your actors was nominated at the <b><color=blue>Hollywood Film Festival"));
        // When hired, the lone role is the only nominee across both lists; when not hired, both
        // lists stay empty.
        Assert.Equal(hired ? 1 : 0, film.femaleRoleNominees.Count + film.maleRoleNominees.Count);
    }

    /// <summary>
    /// The show can be opened from the festival card's button or by advancing the week while the
    /// card is up.
    /// </summary>
    [Theory]
    [InlineData("FestivalIconDisplay OpenFestival")]
    [InlineData("NextTurnDisplay TriggerNextTurn")]
    public void TheAwardShowNamesTheNomineesAndTheWinnerThenGoesBack(string open)
    {
        Role role = ReleasingRole("female", true);
        Actor actor = PlayerData.instance.actors[role.actorIndex];
        // After the nominating turn, a second turn brings up the festival card showing both the
        // envelope and the open button.
        string card = GameRun.Do("NextTurnDisplay TriggerNextTurn", "NextTurnDisplay TriggerNextTurn");
        Assert.Contains("shown: envelope, openButton\n         title: Hollywood Film Festival", card);
        Assert.Contains("shown: openButton\n         title: Hollywood Film Festival", GameRun.Do("FestivalIconDisplay OpenEnvelope"));
        int fans = actor.fans;
        List<string> pauses = new List<string>();
        // Each pause of WaitForSeconds during the show calls this hook, which stores the current
        // music clip name followed by the screen dump, so the list holds one snapshot per pause.
        WaitForSeconds.paused = () => pauses.Add(SoundManager.instance.musicSource.clip.name + Commands.Screen());

        try
        {
            GameRun.Do(open);
        }
        finally
        {
            // The hook is cleared in finally so that later tests do not keep recording into this
            // list, even if the show throws.
            WaitForSeconds.paused = null;
        }

        // Positions are counted from the end of the pause list: the last snapshot shows the
        // actress category and the seventh from last shows the actor category.
        string actors = Show(pauses[^7]), actresses = Show(pauses[^1]);
        Assert.StartsWith("awardsMusic", pauses[^1]);
        Assert.Contains("nomineesHeader: Best Actor Nominees", actors);
        Assert.Contains("nomineesHeader: Best Actress Nominees", actresses);
        // The player has no male nominee, yet the actor category still shows five names in the
        // form "First Last".
        Assert.Equal(5, Regex.Matches(actors, "fullName: [A-Z][a-z]+ [A-Z][a-z]+\n").Count);
        // Lazily captures the first fullName after the "(winner)" line, which is the name shown as
        // winner of the actor category.
        string fakeWinner = Regex.Match(actors, @"\(winner\)\n(?:.*\n)*?\s*fullName: (.*)\n").Groups[1].Value;
        // The winner's name appears twice, once among the nominees and once as winner; the same
        // holds for the player's actress below.
        Assert.Equal(2, Regex.Matches(actors, "fullName: " + fakeWinner + "\n").Count);
        Assert.Equal(5, Regex.Matches(actresses, "fullName: ").Count);
        Assert.Equal(2, Regex.Matches(actresses, "fullName: " + Name(role) + "\n").Count);
        // The fan gain is 20% rounded up: 1000 fans become 1000 + 200 = 1200, and 7 fans become 7
        // + ceil(1.4) = 9.
        Assert.Equal(fans + Mathf.CeilToInt(fans * 0.2f), actor.fans);
        Assert.Equal(new[] { "award_na_filmfestival" }, actor.awards);
        Assert.Contains(Name(role) + "</color></b> won the <b><color=blue>Golden Reel</color></b> for best actress", GameRun.Do("NewsDisplay Open"));
        Assert.Equal("mainGameMusic", SoundManager.instance.musicSource.clip.name);
        Assert.DoesNotContain("FestivalIconDisplay", Commands.Screen());
        // The profile saved during the show must already hold the festival reset: not invited, not
        // attended, and with no female nominees.
        Festival saved = SaveGame.Load<PlayerData>("Profile1").festivals[0];
        Assert.False(saved.invited || saved.attended);
        Assert.Empty(saved.femaleRoleNominees);
    }

    /// <summary>
    /// Performance 36 is considered and 35 is not, a 51-star studio is refused even at 50, and a tv
    /// project is refused.
    /// </summary>
    [Theory]
    [InlineData("film", 10, 36, "female", true)]
    [InlineData("film", 10, 36, "male", true)]
    [InlineData("film", 10, 35, "female", false)]
    [InlineData("film", 51, 50, "male", false)]
    [InlineData("tv", 10, 50, "male", false)]
    public void TheFilmFestivalConsidersWellPlayedRolesOfFilmsFromStudiosInItsStarRange(string format, int stars, int performance, string gender, bool considered)
    {
        GameRun.NewCareer();
        Role role = NewRole(PlayerData.instance.actors.Find(a => a.gender == gender), performance);
        // The project is built by hand, so only the fields set here and its one role matter to
        // ConsiderProject.
        Project project = new Project { index = PlayerData.instance.projects.Count, studioIndex = StudioGenerator.CreateNew(stars, format, "drama").index, format = format, genre = "drama" };
        PlayerData.instance.projects.Add(project);
        project.roles.Add(role.index);

        FestivalController.ConsiderProject(project.index);

        Festival film = PlayerData.instance.festivals[0];
        Assert.Equal(considered, (gender == "male" ? film.maleRoleConsiderations : film.femaleRoleConsiderations).Contains(role.index));
        // Whatever the outcome, the role never lands in the other gender's list.
        Assert.DoesNotContain(role.index, gender == "male" ? film.femaleRoleConsiderations : film.maleRoleConsiderations);
    }

    [Fact]
    public void HiredActorsAreNominatedFirstOnceEachWithTheirBestRoleAndOthersFillTheFourPlaces()
    {
        GameRun.NewCareer();
        UnityEngine.Random.InitState(3);
        List<Actor> men = PlayerData.instance.actors.FindAll(a => a.gender == "male");
        ActorController.HireActor(men[0].index);
        Festival film = PlayerData.instance.festivals[0];
        // The hired man has two roles, at 40 and 60; only the 60 one should be nominated, and it
        // should be placed first.
        Role weaker = NewRole(men[0], 40), best = NewRole(men[0], 60);
        film.maleRoleConsiderations.AddRange(new[] { weaker.index, best.index });
        // Four more men at 50 each make five actors for four places, so the hired actor's place
        // pushes one of them out.
        for (int i = 1; i <= 4; i++)
        {
            film.maleRoleConsiderations.Add(NewRole(men[i], 50).index);
        }
        // Clearing the news first means the single item counted below is the nomination news for
        // the hired actor alone.
        PlayerData.instance.news.Clear();

        FestivalController.SelectNominees(0);

        Assert.True(film.invited);
        Assert.Equal(best.index, film.maleRoleNominees[0]);
        Assert.Equal(4, film.maleRoleNominees.Count);
        Assert.DoesNotContain(weaker.index, film.maleRoleNominees);
        NewsItem news = Assert.Single(PlayerData.instance.news);
        Assert.Equal(men[0].index, news.actorTarget);
    }

    [Fact]
    public void AWinnerNotHiredGetsTheAwardButNoFansOrNewsAndACategoryWithoutNomineesHasNoWinner()
    {
        GameRun.NewCareer();
        Actor actor = PlayerData.instance.actors.Find(a => a.gender == "male" && !a.hired);
        Role role = NewRole(actor, 50);
        Festival film = PlayerData.instance.festivals[0];
        // Only the male list gets a nominee, so the female category has none.
        film.maleRoleNominees.Add(role.index);
        int fans = actor.fans;
        PlayerData.instance.news.Clear();

        FestivalController.SelectWinners(0);

        Assert.Equal(role.index, film.maleRoleWinner);
        // -1 marks a category with no winner.
        Assert.Equal(-1, film.femaleRoleWinner);
        Assert.Equal(new[] { "award_na_filmfestival" }, role.awards);
        Assert.Equal(new[] { "award_na_filmfestival" }, actor.awards);
        // The unhired winner's fan count must stay unchanged, and no news may be added.
        Assert.Equal(fans, actor.fans);
        Assert.Empty(PlayerData.instance.news);
    }
}
