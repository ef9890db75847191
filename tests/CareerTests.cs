/*
 * Covers a career from the creator form through saving, reloading, deleting and auto-saving, by
 * driving GameRun commands and then reading PlayerData.instance, WindowManager.instance and the
 * SaveGame store. Each save slot n is written under the keys Summary and Profile followed by n.
 * The start menu's saveSummary list is indexed from 0, so slot 1 is entry 0. Where a test fixes
 * UnityEngine.Random's seed, it does so before the generation it checks, so names, studios and
 * titles repeat from run to run.
 */
using System;
using System.Linq;
using AT2;
using BayatGames.SaveGameFree;
using QuateNix;
using UnityEngine;
using Xunit;

public class CareerTests
{
    [Fact]
    public void NewCareerBuildsTheWorldAndOpensTheMainGame()
    {
        // The seed is set before NewCareer so the generated world is the same on every run.
        UnityEngine.Random.InitState(4);
        GameRun.NewCareer();
        string screen = Commands.Screen();

        // NewCareer fills slot 1, so its summary is stored as Summary1 together with the chosen
        // city.
        Assert.True(SaveGame.Exists("Summary1"));
        Assert.Equal("losangeles", SaveGame.Load<PlayerSummary>("Summary1").city);
        Assert.Contains("cash: $ 0", screen);
        Assert.Contains("time: 2020 Jan W1", screen);
        Assert.Contains("stars [slider]: 10", screen);
        Assert.Contains("title: Acting School Tour", screen);
        Assert.Contains("noHiredActors", screen);
        // With nobody hired, the roster holds a single child, which is the empty placeholder.
        Assert.Single(WindowManager.instance.mainMenu.rosterContainer.transform);
        Assert.False(WindowManager.instance.startMenu.gameObject.activeSelf);
        // The loading screen still holds the text of its studio generation step.
        Assert.Equal(Loc.Key("ui_generatingstudios"), WindowManager.instance.loadingScreen.loadingText.text);

        PlayerData data = PlayerData.instance;
        Assert.Equal(48, data.calendar.Count);
        Assert.Equal(new[] { "na_filmfestival", "na_tvfestival" }, data.festivals.Select(f => f.id));
        Assert.Equal("na_skilltree", data.skillTree.id);
        // The custom one, then five a star tier (10, 20, 30) for actors, three for directors, and
        // three a tier per city format (film, tv) for studios.
        Assert.Equal(16, data.actors.Count);
        Assert.Equal(10, data.directors.Count);
        Assert.Equal(19, data.studios.Count);
        // The custom actor comes first in the list and has these fixed genre values.
        Assert.Equal(new[] { 70, 50, 50, 50, 30, 50 }, data.actors[0].genres);
        // No director is picked as its own best friend.
        Assert.All(data.directors, d => Assert.NotEqual(d.index, d.bestFriendDirector));
    }

    [Fact]
    public void TheCreatorStepsFillTheFormAndTheCitySheet()
    {
        UnityEngine.Random.InitState(1);
        // A new data folder starts the game fresh at the start menu.
        GameRun.Launch(GameRun.NewDataFolder());
        string screen = GameRun.Do("Manager ChangeLanguage English",
            "PlayerCreatorDisplay OpenCreator 1",
            "CitySelection OpenCity losangeles");
        // In a fresh folder only losangeles can be picked, and the other cities are shown but not
        // interactable.
        Assert.Contains("newyork (not interactable)", screen);
        Assert.Contains("favgenre: Action", screen);

        screen = GameRun.Do("CitySelection SelectCity",
            "PlayerCreatorDisplay RandomFirstName",
            "PlayerCreatorDisplay RandomLastName",
            "PlayerCreatorDisplay UpdateGender male",
            "PlayerCreatorDisplay UpdateAge 40",
            "PlayerCreatorDisplay RandomAvatar",
            "PlayerCreatorDisplay ChangeStartingYear 20");
        // Before PlayGame, the form's values live in the creator's own PlayerData rather than in
        // PlayerData.instance, so the asserts read them from there.
        PlayerData data = WindowManager.instance.startMenu.playerCreator.GetComponent<PlayerCreatorDisplay>().playerData;
        Assert.Contains("cityText: Los Angeles", screen);
        // The random first name is read back from the data, since the seed decides it.
        Assert.Contains("firstName [input]: " + data.playerAgent.firstName, screen);
        Assert.NotEqual("", data.playerAgent.lastName);
        // The shown age and year are not the raw arguments 40 and 20, so the expected texts follow
        // the game's own mapping of those values.
        Assert.Contains("age: 58", screen);
        // Men over 50 get grey hair.
        Assert.Contains("haircolorTitle: Hair color 1", screen);
        Assert.Contains("startingYear: 2030", screen);
    }

    /// <summary>
    /// PlayGame needs both a city and an agency name. The first case skips the city, and the second
    /// gives an empty name.
    /// </summary>
    [Theory]
    [InlineData(false, "Lee Talent")]
    [InlineData(true, "")]
    public void PlayGameRefusesAnIncompleteForm(bool pickCity, string agencyName)
    {
        GameRun.Launch(GameRun.NewDataFolder());
        GameRun.Do("Manager ChangeLanguage English", "PlayerCreatorDisplay OpenCreator 1");
        // The city is picked before the name fields, so only the missing agency name can block the
        // second case.
        if (pickCity)
        {
            GameRun.Do("CitySelection OpenCity losangeles", "CitySelection SelectCity");
        }
        // Each field is assigned before its Update command, so the command reads the new text.
        string screen = GameRun.Do("PlayerCreatorDisplay.firstName = Ann",
            "PlayerCreatorDisplay UpdateFirstName",
            "PlayerCreatorDisplay.lastName = Lee",
            "PlayerCreatorDisplay UpdateLastName",
            "PlayerCreatorDisplay.agencyName = " + agencyName,
            "PlayerCreatorDisplay UpdateAgencyName",
            "PlayerCreatorDisplay PlayGame");

        // The refusal leaves no summary in slot 1 and keeps the main game hidden.
        Assert.Contains(Loc.Key("ui_creatornotcomplete"), screen);
        Assert.False(SaveGame.Exists("Summary1"));
        Assert.False(Manager.instance.mainGame.activeSelf);
    }

    [Fact]
    public void ASavedCareerShowsLoadsAndIsDeleted()
    {
        GameRun.NewCareer();
        string data = Environment.GetEnvironmentVariable("AT2_DATA_DIR");
        // The turn moves the clock from week 1 to week 2 before the save, so the reloaded week
        // proves the save kept it.
        string screen = GameRun.Do("NextTurnDisplay TriggerNextTurn", "OptionsMenu Open", "OptionsMenu SaveGame");
        Assert.Contains("text: Game saved.", screen);
        screen = GameRun.Do("OptionsMenu QuitToStartMenu");
        Assert.True(WindowManager.instance.startMenu.gameObject.activeSelf);

        // Relaunching the same data folder starts at the start menu, whose slot summary is read
        // from the saved files.
        GameRun.Launch(data);
        screen = Commands.Screen();
        Assert.Contains("fullName: Ann Lee", screen);
        Assert.Contains("city: Los Angeles", screen);
        screen = GameRun.Do("SaveDisplay Continue");
        Assert.Contains("time: 2020 Jan W2", screen);
        Assert.Equal("Lee Talent", PlayerData.instance.playerAgent.agencyName);

        // Deleting slot 1 goes through the prompt first. It removes both of the slot's keys and
        // turns entry 0 of the summaries back to its empty marker.
        GameRun.Do("OptionsMenu QuitToStartMenu", "StartMenuDisplay PromptDeleteGame 1", "StartMenuDisplay DeleteGame");
        Assert.False(SaveGame.Exists("Summary1"));
        Assert.False(SaveGame.Exists("Profile1"));
        Assert.True(WindowManager.instance.startMenu.saveSummary[0].empty.activeSelf);
    }

    [Fact]
    public void TheGameSavesItselfEveryTwelveWeeks()
    {
        GameRun.NewCareer();
        // Worked: from week 10, the first AddWeek reaches 11, and the stored profile still has
        // week 0 from career creation. The second reaches 12, which triggers a save holding week
        // 12.
        PlayerData.instance.currentWeek = 10;
        TimeController.AddWeek();
        Assert.Equal(0, SaveGame.Load<PlayerData>("Profile1").currentWeek);
        TimeController.AddWeek();
        Assert.Equal(12, SaveGame.Load<PlayerData>("Profile1").currentWeek);
    }

    [Fact]
    public void StudioTitlesCanUseTheLastWordOfEachList()
    {
        GameRun.NewCareer();
        UnityEngine.Random.InitState(7);
        // With seed 7 and 3000 draws, each word that can be picked is all but sure to appear, so a
        // missing key points to one that is never picked.
        string[] titles = Enumerable.Range(0, 3000).Select(i => StudioGenerator.GenerateTitle("film")).ToArray();
        Assert.Contains(titles, t => t.StartsWith(Loc.Key("tit_closing") + " "));
        // The eclipse word may sit inside a title or open it, so both positions count.
        Assert.Contains(titles, t => t.Contains(" " + Loc.Key("tit_eclipse") + " ") || t.StartsWith(Loc.Key("tit_eclipse") + " "));
    }

    [Fact]
    public void EachSlotKeepsItsOwnKeys()
    {
        GameRun.Launch(GameRun.NewDataFolder());
        // The creator is opened on slot 3, so PlayGame writes that slot alone.
        GameRun.Do("Manager ChangeLanguage English",
            "PlayerCreatorDisplay OpenCreator 3",
            "CitySelection OpenCity losangeles",
            "CitySelection SelectCity",
            "PlayerCreatorDisplay RandomFirstName",
            "PlayerCreatorDisplay RandomLastName",
            "PlayerCreatorDisplay.agencyName = Talent",
            "PlayerCreatorDisplay UpdateAgencyName",
            "PlayerCreatorDisplay PlayGame",
            "OptionsMenu QuitToStartMenu");

        Assert.True(SaveGame.Exists("Summary3") && SaveGame.Exists("Profile3"));
        Assert.False(SaveGame.Exists("Summary1") || SaveGame.Exists("Profile1"));
        Assert.Equal(3, PlayerData.instance.saveSlot);
        // Slot 3 shows as filled at entry 2, while entry 0 stays empty.
        Assert.False(WindowManager.instance.startMenu.saveSummary[2].empty.activeSelf);
        Assert.True(WindowManager.instance.startMenu.saveSummary[0].empty.activeSelf);
    }
}
