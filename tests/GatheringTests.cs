/*
 * Tests gatherings: weekly events shown as cards on the main menu, each opening into a guest list
 * where chats run as dilemmas. Cards and guest icons are reached through the window manager's
 * lists of spawned objects (Card, Guest), and the tests act on them with GameRun.Do commands. Only
 * replaces the week's gatherings with one built from a template, and Career seeds the random state
 * before the new career so the generated world repeats. The last tests call GatheringGenerator
 * directly to check how hosts and guests are picked and how calendar events become gatherings.
 */
using System.Linq;
using AT2;
using Xunit;

public class GatheringTests
{
    /// <summary>
    /// n indexes the gathering icons the main menu has spawned, in display order.
    /// </summary>
    static GatheringIconDisplay Card(int n) =>
        WindowManager.instance.mainMenu.gatheringIconsToDelete[n].GetComponent<GatheringIconDisplay>();

    /// <summary>
    /// Icon n corresponds to the gathering's guest n, an order the hidden-guest test relies on.
    /// </summary>
    static GuestIconDisplay Guest(int n) =>
        WindowManager.instance.gatheringDisplay.iconsToDelete[n].GetComponent<GuestIconDisplay>();

    static void Career()
    {
        // Seeding before NewCareer, unlike the festival tests, makes the career itself repeat,
        // including the first gathering used by the chat test.
        UnityEngine.Random.InitState(7);
        GameRun.NewCareer();
    }

    /// <summary>Replaces this week's gatherings with one made from the template, shown on the menu.</summary>
    static Gathering Only(string id)
    {
        PlayerData.instance.gatherings.Clear();
        // A "none" host type with index -1 is also what the generator reports when no host fits,
        // as the host test shows.
        Gathering gathering = GatheringGenerator.CreateNew("none", -1, id);
        // The menu is refreshed so that the new gathering has a card, which is Card(0) because it
        // is the only one.
        GameRun.Do("MainMenuDisplay UpdateDisplay");
        return gathering;
    }

    [Fact]
    public void AFeeCardOpensAndIsPaidOnce()
    {
        Career();
        Gathering mixer = Only("networkingmixer");
        // With cash at 100, the 5 fee should leave exactly 95.
        PlayerData.instance.cash = 100;
        string screen = Commands.Screen();
        Assert.Contains("shown: closedButton, payButton", screen);
        Assert.Contains("entryFee: Pay -$ 5", screen);
        Assert.Equal(25, Card(0).stars.value);

        // The envelope must be opened before the pay button is used.
        screen = GameRun.Do("GatheringIconDisplay OpenEnvelope", "GatheringIconDisplay PayGathering");

        Assert.True(mixer.open && mixer.paid);
        Assert.Contains("cash: $ 95", screen);
        Assert.False(Card(0).closedButton.activeSelf || Card(0).payButton.activeSelf);
        Assert.True(Card(0).openButton.activeSelf);
        // The search starts at the GatheringDisplay header, so the title matched is the one in the
        // opened window and not on the card.
        Assert.Contains("title: Networking Mixer", screen.Substring(screen.IndexOf("GatheringDisplay#0")));
    }

    [Fact]
    public void TheGatheringHidesGuestsWhoAreAwayOrDead()
    {
        Career();
        Gathering gala = Only("charitygala");
        // First throws if the template has no actor guest or no director guest.
        Guest actor = gala.guests.First(x => x.type == "actor");
        Guest director = gala.guests.First(x => x.type == "director");
        PlayerData.instance.actors[actor.index].away = "holiday";
        PlayerData.instance.directors[director.index].alive = false;

        GameRun.Do("GatheringIconDisplay OpenGathering");

        for (int i = 0; i < gala.guests.Count; i++)
        {
            // Compares by reference: only the two guests changed above may have hidden icons, and
            // every other icon stays active.
            Assert.Equal(gala.guests[i] != actor && gala.guests[i] != director, Guest(i).gameObject.activeSelf);
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void AChatWithAGuestAppliesTheChosenOption(int choice)
    {
        Career();
        // Uses the first generated gathering and reads its first guest's index from the actors
        // list, so it depends on seed 7 giving that gathering an actor first.
        Gathering tour = PlayerData.instance.gatherings[0];
        Actor guest = PlayerData.instance.actors[tour.guests[0].index];
        int opinion = guest.opinion;
        string name = guest.firstName + " " + guest.lastName;

        string screen = GameRun.Do("GatheringIconDisplay OpenEnvelope", "GatheringIconDisplay OpenGathering",
            "GuestIconDisplay OpenDilemma");
        Assert.Contains("description: You find yourself next to <b>" + name + "</b>", screen);
        Assert.Equal(0, tour.uses);

        screen = GameRun.Do("DilemmaDisplay MakeChoice " + choice);
        Assert.Contains("<color=purple>" + name + "</color>", screen);
        // Option 1 adds the guest to the actor contacts and leaves opinion unchanged; option 2
        // adds no contact but raises opinion by 5.
        Assert.Equal(choice == 1, PlayerData.instance.contactsActors.Contains(guest.index));
        Assert.Equal(choice == 1 ? opinion : opinion + 5, guest.opinion);

        screen = GameRun.Do("DilemmaDisplay ApprovePopup");
        Assert.False(WindowManager.instance.dilemmaSheet.gameObject.activeSelf);
        // After approving, no chat button remains on the screen for this guest.
        Assert.DoesNotContain("interactButton", screen);
    }

    [Fact]
    public void UsedGuestsAndSpentTalksShowNoChatButton()
    {
        Career();
        // With maxTalks at 2, two chats use up the talks allowed.
        PlayerData.instance.playerAgent.maxTalks = 2;
        Gathering tour = Only("actingschooltour");
        GameRun.Do("GatheringIconDisplay OpenGathering", "GuestIconDisplay#0 OpenDilemma",
            "DilemmaDisplay MakeChoice 2", "DilemmaDisplay ApprovePopup");
        // After one chat only the first guest's button is hidden, so the template must have at
        // least three guests.
        Assert.Equal(new[] { false, true, true }, Enumerable.Range(0, 3).Select(i => Guest(i).interactButton.activeSelf));

        GameRun.Do("GuestIconDisplay#1 OpenDilemma", "DilemmaDisplay MakeChoice 2", "DilemmaDisplay ApprovePopup");
        Assert.Equal(0, tour.uses);
        // Once the talks are spent, even the third guest, who was never spoken to, shows no chat
        // button.
        Assert.All(Enumerable.Range(0, 3), i => Assert.False(Guest(i).interactButton.activeSelf));
    }

    [Fact]
    public void TheHostIsALivingContactAndGuestsComeFromTheStarBandBesidesTheHostsBestFriend()
    {
        Career();
        PlayerData data = PlayerData.instance;
        Actor host = data.actors.First(x => x.away == "");
        data.contactsActors = new() { host.index };
        // The host's best friend is set explicitly and given 60 stars, so the star-band check
        // below leaves the friend out and counts their visits separately.
        int friend = host.bestFriendActor = data.actors.First(x => x.away == "" && x != host).index;
        data.actors[friend].stars = 60;
        // Every other actor beyond the first five is sent away, which keeps the pool of possible
        // guests small.
        data.actors.Where(x => x != host && x.index != friend).Skip(5).ToList().ForEach(x => x.away = "holiday");
        int friendVisits = 0;
        // Over ten seeds the friend must turn up at least once but not every time.
        for (int seed = 0; seed < 10; seed++)
        {
            UnityEngine.Random.InitState(seed);
            Gathering party = GatheringGenerator.CreateNew("actor");
            Assert.Equal(host.index, party.hostIndex);
            // The party's stars equal the host's stars, and each other actor guest must fall
            // within minStars..maxStars.
            Assert.Equal(host.stars, party.stars);
            foreach (Guest guest in party.guests.Where(x => x.type == "actor" && x.index != friend))
            {
                Actor actor = data.actors[guest.index];
                Assert.True(actor != host && actor.away == "" && actor.stars >= party.minStars && actor.stars <= party.maxStars);
            }
            friendVisits += party.guests.Count(x => x.type == "actor" && x.index == friend);
        }
        Assert.InRange(friendVisits, 1, 9);

        // With a dead director as the only director contact, no director host is found and the
        // host type is "none".
        data.directors[0].alive = false;
        data.contactsDirectors = new() { 0 };
        Assert.Equal("none", GatheringGenerator.CreateNew("director").hostType);
    }

    [Fact]
    public void BirthdaysAndDeathsOfContactsMakeTheirOwnGatherings()
    {
        Career();
        PlayerData data = PlayerData.instance;
        // Events added to the current week's calendar entry are handled on the next turn.
        Calendar week = data.calendar[data.currentWeek];
        Actor born = data.actors.First(x => x.away == "");
        Actor dying = data.actors.First(x => x.away == "" && x != born);
        Director director = data.directors.First(x => x.alive);
        data.contactsActors = new() { born.index, dying.index };
        data.contactsDirectors = new() { director.index };
        week.birthdaysActors.Add(born.index);
        week.deathsActors.Add(dying.index);
        week.birthdaysDirectors.Add(director.index);

        // A single turn should turn the two birthdays and the death into three separate
        // gatherings.
        string screen = GameRun.Do("NextTurnDisplay TriggerNextTurn");

        Assert.Contains(data.gatherings, x => x.id == "birthdayparty" && x.hostType == "actor" && x.hostIndex == born.index);
        Assert.Contains(data.gatherings, x => x.id == "birthdayparty" && x.hostType == "director" && x.hostIndex == director.index);
        Assert.Contains(data.gatherings, x => x.id == "funeral" && x.hostIndex == dying.index);
        Assert.Contains("title: Birthday Party", screen);
        Assert.Contains("title: Funeral", screen);
    }
}
