/*
 * Covers actor, director and studio sheets, contacts and contracts. Each test opens a sheet with
 * GameRun commands, changes a value in PlayerData directly where needed, and reads the screen text
 * and PlayerData.instance back. At career start the agent has 10 stars, one roster place, one
 * director contact and two studio contacts. The tests push a person's stars above the agent's or
 * fill a list to reach each refusal.
 */
using System.Linq;
using AT2;
using Xunit;

/// <summary>Actors, directors, studios and contacts, as the player's buttons reach them.</summary>
public class ContactsTests
{
    /// <summary>A new career with the acting-school tour's first guest's sheet open.</summary>
    static Actor OpenFirstGuest()
    {
        // Seed 2 is set before the career so that the gathering's first guest is the same actor on
        // each run.
        UnityEngine.Random.InitState(2);
        GameRun.NewCareer();
        GameRun.Do("GatheringIconDisplay OpenEnvelope", "GatheringIconDisplay OpenGathering", "ActorIconDisplay#0 OpenActorSheet");
        // The sheet's actor object is returned itself, so tests can change its fields and see the
        // game react.
        return WindowManager.instance.actorSheet.actor;
    }

    static string Offer(int commission, int weeks)
    {
        // The slider fields are set before Offer, so the contract carries the commission and weeks
        // passed, and the returned screen holds the answer.
        return GameRun.Do("ActorDisplay OpenContract", "ContractDisplay.commissionSlider = " + commission, "ContractDisplay.expiresSlider = " + weeks, "ContractDisplay Offer");
    }

    [Fact]
    public void AGuestsSheetTakesContactsAndAHireThatFillsTheRosterUntilFired()
    {
        Actor actor = OpenFirstGuest();
        string sheet = Commands.Screen();
        Assert.Contains("fullName: " + actor.firstName + " " + actor.lastName, sheet);
        Assert.Contains("title: " + QuateNix.Loc.Key("trait_" + actor.traits[0]), sheet);
        Assert.Contains("circle 5 [size]:", sheet);
        // The first skill's name appears after the word skill with its first letter upper-cased,
        // so a skill stored as voice would show as skillVoice, highlighted.
        Assert.Contains("skill" + char.ToUpper(actor.skills[0][0]) + actor.skills[0].Substring(1) + " (highlighted)", sheet);
        Assert.Contains("opinion [slider]: " + actor.opinion, sheet);
        Assert.DoesNotContain("removeContactButton", sheet);

        // Adding a contact shows the remove button and stores the actor's index, and removing it
        // undoes both.
        Assert.Contains("removeContactButton", GameRun.Do("ActorDisplay AddContact"));
        Assert.Contains(actor.index, PlayerData.instance.contactsActors);
        Assert.DoesNotContain("removeContactButton", GameRun.Do("ActorDisplay RemoveContact"));
        Assert.Empty(PlayerData.instance.contactsActors);

        // With opinion at 90 the offer is accepted. Signing then raises the opinion to 95, and the
        // contract keeps 10 commission and 20 weeks.
        actor.opinion = 90;
        Assert.Contains(actor.firstName + " signed with your agency!", Offer(10, 20));
        Assert.Equal(new[] { actor.index }, PlayerData.instance.hiredActors);
        Assert.Equal((10, 20, 95), (actor.commission, actor.expires, actor.opinion));
        string menu = GameRun.Do("PopUpDisplay Close", "ActorDisplay CloseSheet");
        // The hired actor now fills roster slot 0 in place of the empty placeholder.
        Assert.Contains("== ActorIconDisplay#0 (actorIconPrefab)", menu);
        Assert.DoesNotContain("noHiredActors", menu);

        // Firing clears hired and drops the opinion from 95 to 40, after which the roster shows
        // the empty placeholder again.
        GameRun.Do("ActorIconDisplay#0 OpenActorSheet", "ActorDisplay Fire");
        Assert.False(actor.hired);
        Assert.Equal(40, actor.opinion);
        Assert.Contains("noHiredActors", GameRun.Do("ActorDisplay CloseSheet"));
        Assert.Contains("shown: rosterContainer/emptyIconPrefab", Commands.Screen());
    }

    [Fact]
    public void ARefusedOfferCostsTenOpinion()
    {
        Actor actor = OpenFirstGuest();
        // Worked: a refusal at opinion 30 leaves 20, a loss of ten. Seed 8 is set right before the
        // offer so its outcome repeats.
        actor.opinion = 30;
        UnityEngine.Random.InitState(8);
        Assert.Contains(actor.firstName + " turned down your offer.", Offer(15, 100));
        Assert.False(actor.hired);
        Assert.Equal(20, actor.opinion);
    }

    [Fact]
    public void AnAgentWithoutStarsSeesAllFourLocksAndAFiftyStarActorsFanBarIsFull()
    {
        Actor actor = OpenFirstGuest();
        // An agent with 0 stars sees all four locks. The actor's fans come from the same formula
        // for 50 stars, so the fan slider's maximum equals them and the bar is full.
        PlayerData.instance.playerAgent.stars = 0;
        (actor.stars, actor.fans) = (50, Formulas.StarsToFans(50));

        string sheet = GameRun.Do("ActorDisplay OpenSheet " + actor.index);

        Assert.Contains("lock1, lock2, lock3, lock4", sheet);
        Assert.Equal(actor.fans, WindowManager.instance.actorSheet.fansSlider.maxValue);
    }

    [Fact]
    public void ContractsStayWithinTheAgentsStarsAndRoster()
    {
        Actor actor = OpenFirstGuest();
        // The agent starts with 10 stars, so an actor at 20 is refused with a message and the
        // contract window never opens.
        actor.stars = 20;
        string screen = GameRun.Do("ActorDisplay OpenContract");
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_agentstarsbelowactorstars"), screen);
        Assert.DoesNotContain("ContractDisplay", screen);

        actor.stars = 10;
        // One other hired actor fills the single roster place a new career allows, so the offer is
        // refused and the actor stays unhired.
        PlayerData.instance.hiredActors.Add(PlayerData.instance.actors.First(a => a != actor).index);
        screen = Offer(10, 20);
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_maxactors"), screen);
        Assert.False(actor.hired);
    }

    [Fact]
    public void DirectorContactsStayWithinTheAgentsStarsAndCount()
    {
        GameRun.NewCareer();
        // Director 0 is above the agent's 10 stars, and directors 1 and 2 are at that level, so
        // only the contact count can stop the second of them.
        PlayerData.instance.directors[0].stars = 20;
        PlayerData.instance.directors[1].stars = 10;
        PlayerData.instance.directors[2].stars = 10;
        GameRun.Do("Cheats OpenCheats", "Cheats SeeAllDirectors");

        string screen = GameRun.Do("DirectorIconDisplay#0 OpenDirectorSheet", "DirectorDisplay AddContact");
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_contactstarstoohigh"), screen);
        screen = GameRun.Do("DirectorIconDisplay#1 OpenDirectorSheet", "DirectorDisplay AddContact");
        Assert.Contains("removeContactButton", screen);
        screen = GameRun.Do("DirectorIconDisplay#2 OpenDirectorSheet", "DirectorDisplay AddContact");
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_maxdirectorcontacts"), screen);
        // Only director 1 was added, so one director contact is the limit at career start.
        Assert.Equal(new[] { 1 }, PlayerData.instance.contactsDirectors);

        GameRun.Do("DirectorIconDisplay#1 OpenDirectorSheet", "DirectorDisplay RemoveContact");
        Assert.Empty(PlayerData.instance.contactsDirectors);
    }

    [Fact]
    public void StudioContactsStayWithinTheAgentsLimitsAndShowTheirAudition()
    {
        GameRun.NewCareer();
        // Studio 3, at 20 stars, fails on stars. Studio 2, added after two others, fails on the
        // count of two.
        PlayerData.instance.studios.ForEach(s => s.stars = 10);
        PlayerData.instance.studios[3].stars = 20;
        GameRun.Do("Cheats OpenCheats", "Cheats SeeAllStudios");
        GameRun.Do("StudioIconDisplay#0 OpenStudio", "StudioDisplay AddContact", "StudioIconDisplay#1 OpenStudio", "StudioDisplay AddContact");
        string screen = GameRun.Do("StudioIconDisplay#3 OpenStudio", "StudioDisplay AddContact");
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_contactstarstoohigh"), screen);
        screen = GameRun.Do("StudioIconDisplay#2 OpenStudio", "StudioDisplay AddContact");
        Assert.Contains("text: " + QuateNix.Loc.Key("ui_maxstudiocontacts"), screen);
        Assert.Equal(new[] { 0, 1 }, PlayerData.instance.contactsStudios);

        // A new project made with the arguments 1, -1 and true shows as studio 1's audition.
        // Studio 0 has none, and removing it leaves studio 1 as the only contact.
        Project project = ProjectGenerator.CreateNew(1, -1, true);
        screen = GameRun.Do("StudioIconDisplay#1 OpenStudio");
        Assert.Contains("title: " + project.title, screen);
        Assert.DoesNotContain("noAuditions", screen);
        Assert.Contains("noAuditions", GameRun.Do("StudioIconDisplay#0 OpenStudio", "StudioDisplay RemoveContact"));
        Assert.Equal(new[] { 1 }, PlayerData.instance.contactsStudios);
    }

    [Fact]
    public void ContactsListEachFilterWithEmptySlotsUpToTheLimits()
    {
        GameRun.NewCareer();
        // One studio contact is added directly, and the list opens on a filter that shows it with
        // one empty slot.
        StudioController.AddContact(0);
        string screen = GameRun.Do("ContactsDisplay Open");
        Assert.Contains("header: Contacts 1/3", screen);
        Assert.Contains("title: " + PlayerData.instance.studios[0].title, screen);
        // The newline after the slot name makes the match require exactly one empty slot and no
        // more.
        Assert.Contains("shown: container/emptyPrefab" + System.Environment.NewLine, screen);

        // Worked: raising the director limit from one to two raises the header total from 3 to 4.
        // The directors filter, with no director contacts, then shows two empty slots and no
        // studio icon.
        PlayerData.instance.playerAgent.maxContactDirectors = 2;
        screen = GameRun.Do("ContactsDisplay UpdateDisplay directors");
        Assert.Contains("header: Contacts 1/4", screen);
        Assert.Contains("shown: container/emptyPrefab, container/emptyPrefab" + System.Environment.NewLine, screen);
        Assert.DoesNotContain("StudioIconDisplay", screen);
    }
}
