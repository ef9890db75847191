/*
 * Drives the agency screen, the skill tree, the options menu, the custom actor's image, analytics
 * and achievements, the start-menu links and the cheat panel through GameRun. GameRun starts a
 * career or relaunches a data folder, runs command strings and returns a screen text that the
 * asserts search. Most tests begin with GameRun.NewCareer, so PlayerData.instance,
 * WindowManager.instance and the save slot that call fills are the state every step reads.
 * Commands in one Do call run in order, and a later call sees what an earlier one left open, such
 * as a skill's confirmation window.
 */
using System;
using System.IO;
using System.Linq;
using AT2;
using BayatGames.SaveGameFree;
using QuateNix;
using Steamworks;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class AgencyAndOptionsTests
{
    /// <summary>
    /// Read afresh on each use, so it follows whichever career the last NewCareer or Continue
    /// loaded.
    /// </summary>
    static Agent Agent => PlayerData.instance.playerAgent;

    [Fact]
    public void AgencyShowsTheAgencyAndTheAgentThenCloses()
    {
        GameRun.NewCareer();
        string screen = GameRun.Do("AgencyDisplay Open");

        Assert.Contains("agencyName: Lee Talent", screen);
        Assert.Contains("city: Los Angeles", screen);
        Assert.Contains("fullName: Ann Lee", screen);
        // The main game screen also shows a stars slider, so the search starts at the agency
        // display's own text to match its value.
        Assert.Contains("stars [slider]: 10", screen.Substring(screen.IndexOf("AgencyDisplay")));
        // Assert.Same checks reference identity, so the shown sprite must be the logo list's own
        // entry at the agent's logo index.
        Assert.Same(LogoData.instance.logos[Agent.agencyLogoIndex], WindowManager.instance.agencyScreen.logo.sprite);

        Assert.DoesNotContain("AgencyDisplay", GameRun.Do("AgencyDisplay Close"));
    }

    [Theory]
    [InlineData(0, "booking", "More Gigs", "maxFoundGigs")]
    [InlineData(3, "management", "Bigger Roster", "maxHiredActors")]
    [InlineData(6, "negotiation", "Fair Share", "maxCommission")]
    [InlineData(9, "charisma", "Good Impression", "opinionBoost")]
    [InlineData(12, "scouting", "Talent Spotter", "maxFoundActors")]
    public void UnlockingASkillChargesItsCostRaisesTheTreeAndAppliesItsAction(int icon, string tree, string title, string limit)
    {
        GameRun.NewCareer();
        PlayerData.instance.cash = 100;
        double before = Convert.ToDouble(typeof(Agent).GetField(limit).GetValue(Agent));

        // Each case opens a different icon, and every one of them shows a cost of 13.
        string screen = GameRun.Do("AgentSkillDisplay OpenDisplay", "AgentSkillIconDisplay#" + icon + " OpenConfirmation");
        Assert.Contains("skillTitle: " + title, screen);
        Assert.Contains("confirmationButtonText:  -$ 13", screen);

        GameRun.Do("AgentSkillDisplay UnlockSkill");
        // Worked: 100 cash less the cost of 13 leaves 87.
        Assert.Equal(87, PlayerData.instance.cash);
        // For the booking case this reads bookingLevel, which goes from 0 to 1.
        Assert.Equal(1, typeof(Agent).GetField(tree + "Level").GetValue(Agent));
        Assert.True(Convert.ToDouble(typeof(Agent).GetField(limit).GetValue(Agent)) > before);
        AgentSkillDisplay skills = WindowManager.instance.agentSkillsSheet;
        // Exactly one icon across the five trees may show its have marker, so the unlock marks
        // only the chosen skill.
        Assert.True(skills.booking.Concat(skills.managment).Concat(skills.negotiation).Concat(skills.charisma).Concat(skills.scouting)
            .Count(i => i.have.activeSelf) == 1);
        // A successful unlock closes the confirmation window.
        Assert.False(skills.confirmationWindow.activeSelf);
    }

    [Fact]
    public void ASkillNeedsEnoughCashAndCostsMoreWithEachLevel()
    {
        GameRun.NewCareer();
        // A new career starts with no cash, so the unlock is refused with a message, and neither
        // the level nor the cash changes.
        string screen = GameRun.Do("AgentSkillDisplay OpenDisplay", "AgentSkillIconDisplay#0 OpenConfirmation", "AgentSkillDisplay UnlockSkill");
        Assert.Contains("You do not have enough cash for this skill.", screen);
        Assert.Equal(0, Agent.bookingLevel);
        Assert.Equal(0, PlayerData.instance.cash);

        PlayerData.instance.cash = 1000;
        // The confirmation for icon 0 is still the selected one, so a second UnlockSkill, now with
        // 1000 cash, buys it without reopening.
        GameRun.Do("AgentSkillDisplay UnlockSkill");
        AgentSkillIconDisplay next = WindowManager.instance.agentSkillsSheet.booking[1];
        // Owning the first booking skill makes the second one available.
        Assert.True(next.available.activeSelf);
        // The second level costs 46, against 13 for the first.
        Assert.Contains("-$ 46", GameRun.Do("AgentSkillIconDisplay#1 OpenConfirmation"));

        Assert.DoesNotContain("AgentSkillDisplay", GameRun.Do("AgentSkillDisplay CloseDisplay"));
    }

    [Fact]
    public void OptionsToggleTutorialAndSoundSaveAndQuitToTheStartMenu()
    {
        GameRun.NewCareer();
        GameObject tutorial = TutorialManager.instance.tutorialScreens[0];
        // Tutorials start on in a new career, and each toggle flips the text and shows or hides
        // the first tutorial screen with it.
        Assert.Contains("tutorialText: Tutorials: on", GameRun.Do("OptionsMenu Open"));
        Assert.Contains("tutorialText: Tutorials: off", GameRun.Do("OptionsMenu ToggleTutorial"));
        Assert.False(tutorial.activeSelf);
        Assert.Contains("tutorialText: Tutorials: on", GameRun.Do("OptionsMenu ToggleTutorial"));
        Assert.True(tutorial.activeSelf);
        Assert.Contains("soundText: Sound: off", GameRun.Do("OptionsMenu ToggleSound"));
        // Turning sound off sets the global listener volume to 0.
        Assert.Equal(0f, AudioListener.volume);

        PlayerData.instance.cash = 55;
        // NewCareer fills slot 1, so the save lands under Profile1, and loading it gives back the
        // 55 set just before.
        Assert.Contains("text: Game saved.", GameRun.Do("OptionsMenu SaveGame"));
        Assert.Equal(55, SaveGame.Load<PlayerData>("Profile1").cash);

        // Quitting closes the menu and returns to the start menu, whose slot summary shows the
        // saved agent's name.
        string screen = GameRun.Do("OptionsMenu QuitToStartMenu");
        Assert.DoesNotContain("OptionsMenu", screen);
        Assert.Contains("StartMenuDisplay", screen);
        Assert.Contains("fullName: Ann Lee", screen);
    }

    [Fact]
    public void TheCustomActorsImageLoadsInANewAndAContinuedCareer()
    {
        GameRun.NewCareer();
        GameRun.Do("ActorDisplay OpenSheet 0");
        AvatarDisplay avatar = WindowManager.instance.actorSheet.avatar;
        // The career's first actor uses the custom image object with the sprite named
        // na_customactor.
        Assert.True(avatar.customImage.activeSelf);
        Assert.Equal("na_customactor", avatar.image.sprite.name);

        // Relaunching the same data folder empties the custom image list, so the later check
        // proves that continuing the career loads the image again.
        GameRun.Launch(Environment.GetEnvironmentVariable("AT2_DATA_DIR"));
        Assert.Empty(AvatarData.instance.customImages);
        Assert.Contains("shown: customImage", GameRun.Do("SaveDisplay Continue", "ActorDisplay OpenSheet 0"));
        Assert.Equal("na_customactor", WindowManager.instance.actorSheet.avatar.image.sprite.name);
    }

    [Fact]
    public void AnalyticsGetThePackAndTheCityAndASkillUnlocksItsAchievementUntilTheCheatResetsIt()
    {
        GameRun.NewCareer();
        // As TestManager.Start sets it with testing on.
        Analytics.enabled = true;
        // Clearing drops events recorded before this point, so the asserts only see the second
        // career's creation.
        Analytics.recorded.Clear();
        // NewCareer already used slot 1, so this career is made in slot 2. The agency name field
        // is set before UpdateAgencyName reads it.
        GameRun.Do("OptionsMenu QuitToStartMenu", "PlayerCreatorDisplay OpenCreator 2", "CitySelection OpenCity losangeles",
            "CitySelection SelectCity", "PlayerCreatorDisplay RandomFirstName", "PlayerCreatorDisplay RandomLastName",
            "PlayerCreatorDisplay.agencyName = Two", "PlayerCreatorDisplay UpdateAgencyName", "PlayerCreatorDisplay PlayGame");
        // Turned off again so the steps that follow record nothing more.
        Analytics.enabled = false;
        Assert.Contains(Analytics.recorded, e => e.Key == "pack_loaded" && (string)e.Value["pack_name"] == "NA");
        Assert.Contains(Analytics.recorded, e => e.Key == "city_played" && (string)e.Value["city_name"] == "losangeles");

        PlayerData.instance.cash = 100;
        GameRun.Do("AgentSkillDisplay OpenDisplay", "AgentSkillIconDisplay#0 OpenConfirmation", "AgentSkillDisplay UnlockSkill");
        // The first skill unlock sets the SKILLS_FIRST achievement, and the reset cheat clears it
        // again.
        SteamUserStats.GetAchievement("SKILLS_FIRST", out bool unlocked);
        Assert.True(unlocked);
        GameRun.Do("Cheats ResetAchievements");
        SteamUserStats.GetAchievement("SKILLS_FIRST", out unlocked);
        Assert.False(unlocked);
    }

    [Fact]
    public void LinksPrintTheirAddressAndExitEndsTheGame()
    {
        GameRun.Launch(GameRun.NewDataFolder());
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        // The old writer is kept so that the finally block can put it back, and the link commands
        // are checked through what they print.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            GameRun.Do("Manager ChangeLanguage English", "StartMenuDisplay WebsiteLink", "StartMenuDisplay DiscordLink",
                "StartMenuDisplay FacebookLink", "Manager ExitGame");
        }
        finally
        {
            // Restoring the console and removing the handler even when a command throws keeps
            // later tests from writing into this writer or setting this flag.
            Console.SetOut(console);
            Application.quitting -= onQuit;
        }
        // Splitting on the printed prefix gives one more part than there are matches, so three
        // link commands give four parts.
        Assert.Equal(3, output.ToString().Split("Opening https://").Length - 1);
        Assert.Contains("Opening https://discord.com/", output.ToString());
        // Exit raises Application.quitting, which the handler turned into true.
        Assert.True(quit);
    }

    [Fact]
    public void FiveTapsOpenTheCheatsAndEachCheatDoesWhatItSays()
    {
        GameRun.NewCareer();
        // A fixed seed makes the random hire and contacts repeat from run to run.
        UnityEngine.Random.InitState(9);
        Cheats cheats = WindowManager.instance.cheatScreen;
        // Four taps leave the cheat panel closed, and the fifth opens it and resets the counter to
        // 0.
        GameRun.Do("Cheats AddToCheatCounter", "Cheats AddToCheatCounter", "Cheats AddToCheatCounter", "Cheats AddToCheatCounter");
        Assert.False(cheats.gameObject.activeSelf);
        GameRun.Do("Cheats AddToCheatCounter");
        Assert.True(cheats.gameObject.activeSelf);
        Assert.Equal(0, cheats.cheatCounter);

        GameRun.Do("Cheats AddStars", "Cheats AddStars", "Cheats RemoveStars", "Cheats AddCash", "Cheats AddCash", "Cheats AddSkillPoint",
            "Cheats HireRandomActor", "Cheats ContactRandomActor", "Cheats ContactRandomDirector", "Cheats ContactRandomStudio",
            "Cheats GenerateNewProject", "Cheats UnlockAllCities", "Cheats RemoveTutorial", "Cheats SkipLoading", "Cheats DilemmaTesting true",
            "Cheats ResetAchievements");
        // Worked: the agent starts at 10 stars, and two adds and one remove leave 11, so each step
        // moves one star. Two AddCash calls take cash from 0 to 200.
        Assert.Equal(11, Agent.stars);
        Assert.Equal(200, PlayerData.instance.cash);
        Assert.Equal(1, Agent.skillPoints);
        Assert.Single(PlayerData.instance.hiredActors);
        Assert.True(PlayerData.instance.contactsActors.Count >= 1);
        Assert.Single(PlayerData.instance.contactsDirectors);
        Assert.Single(PlayerData.instance.contactsStudios);
        Assert.NotEmpty(PlayerData.instance.projects);
        // UnlockAllCities stores 5 under the key NA, and LockAllCities later stores 1.
        Assert.Equal(5, PlayerPrefs.GetInt("NA"));
        Assert.False(TutorialManager.instance.tutorialScreens[0].activeSelf);
        Assert.True(cheats.skiploading);
        Assert.True(TestManager.instance.dilemmaTesting);

        GameRun.Do("Cheats SeeAllActors");
        // Each See All cheat fills the container with one child per actor, director or studio, and
        // replaces the previous list rather than adding to it.
        Assert.Equal(PlayerData.instance.actors.Count, cheats.container.transform.childCount);
        GameRun.Do("Cheats SeeAllDirectors");
        Assert.Equal(PlayerData.instance.directors.Count, cheats.container.transform.childCount);
        GameRun.Do("Cheats SeeAllStudios", "Cheats LockAllCities");
        Assert.Equal(PlayerData.instance.studios.Count, cheats.container.transform.childCount);
        Assert.Equal(1, PlayerPrefs.GetInt("NA"));
        // UpdateWholeGame closes the panel and empties the container.
        GameRun.Do("Cheats UpdateWholeGame");
        Assert.False(cheats.gameObject.activeSelf);
        Assert.Equal(0, cheats.container.transform.childCount);
    }

    [Fact]
    public void DisplayTestShowsTheAuditioningStudiosAgainOnEachCall()
    {
        GameRun.NewCareer();
        TestManager test = TestManager.instance;
        GameRun.Do("Cheats ContactRandomStudio", "Cheats GenerateNewProject");
        // An auditioning project of -1 marks a studio without an audition, so this counts the
        // studios that have one.
        int auditioning = PlayerData.instance.studios.Count(s => s.auditioningProject != -1);
        Assert.True(auditioning > 0);

        // The counts below equal one call's worth after two calls, so the second call removes what
        // the first one made.
        GameRun.Do("TestManager DisplayTest", "TestManager DisplayTest");
        Assert.Equal(auditioning, test.group.transform.childCount);
        Assert.Equal(auditioning, test.objectsToDelete.Count);
        // No entry compares equal to null, so the list holds only the objects from the latest
        // call.
        Assert.DoesNotContain(test.objectsToDelete, o => o == null);
    }
}
