using AT2;
using UnityEngine;
using Xunit;

public class FestivalTests
{
    /// <summary>A new career in week 8, with a lone film role of an actor of the gender, performed well, out in week 8.</summary>
    static Role ReleasingRole(string gender, bool hired)
    {
        GameRun.NewCareer();
        UnityEngine.Random.InitState(8);
        Actor actor = PlayerData.instance.actors.Find(a => a.gender == gender && !a.hired);
        if (hired)
        {
            ActorController.HireActor(actor.index);
        }
        Project project = ProjectGenerator.CreateNew(StudioGenerator.CreateNew(10, "film", "drama").index);
        PlayerData.instance.activeProjects.Remove(project.index);
        project.roles.RemoveRange(1, project.roles.Count - 1);
        Role role = PlayerData.instance.roles[project.roles[0]];
        role.gender = gender;
        role.actorIndex = actor.index;
        role.goodPerformances.Add(true);
        PlayerData.instance.currentWeek = 8;
        CalendarController.AddReleaseDate(project.index, 8);
        return role;
    }

    static string Name(Role role)
    {
        Actor actor = PlayerData.instance.actors[role.actorIndex];
        return actor.firstName + " " + actor.lastName;
    }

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
        Assert.Equal(hired ? 1 : 0, film.femaleRoleNominees.Count + film.maleRoleNominees.Count);
    }
}
