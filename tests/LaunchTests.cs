/*
 * Tests launching against a new data folder: the first launch asks for a language, and later
 * launches go straight to the start menu. Reusing the same folder between Launch calls is what
 * carries the language and sound choices across restarts.
 */
using AT2;
using QuateNix;
using UnityEngine;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void FirstLaunchAsksForTheLanguageThenLaterLaunchesOpenTheStartMenu()
    {
        string data = GameRun.NewDataFolder();
        GameRun.Launch(data);
        Manager manager = Manager.instance;
        Assert.True(manager.languageSelection.activeSelf);
        Assert.False(manager.startMenu.activeSelf);

        string screen = GameRun.Do("Manager ChangeLanguage English");

        Assert.False(manager.languageSelection.activeSelf);
        Assert.True(manager.startMenu.activeInHierarchy);
        // Counts the "shown: empty" entries in the screen dump; splitting on the text gives one
        // more piece than there are matches.
        Assert.Equal(3, Commands.Screen().Split("shown: empty").Length - 1);
        Assert.Equal("startMenuMusic", SoundManager.instance.musicSource.clip.name);
        Assert.True(SoundManager.instance.musicSource.isPlaying);
        Assert.Contains("NA", PlayerData.instance.usedPacks);

        GameRun.Launch(data);
        Assert.False(Manager.instance.languageSelection.activeSelf);
        Assert.True(Manager.instance.startMenu.activeInHierarchy);
        // Once a language has been chosen, Loc.Key resolves "ui_loading" to text instead of
        // returning the bracketed key.
        Assert.NotEqual("<ui_loading>", Loc.Key("ui_loading"));
    }

    [Fact]
    public void SoundChoiceSurvivesARestart()
    {
        string data = GameRun.NewDataFolder();
        GameRun.Launch(data);
        GameRun.Do("Manager ChangeLanguage English", "StartMenuDisplay ToggleSound");
        // The first toggle mutes the game, setting the listener volume to 0.
        Assert.Equal(0f, AudioListener.volume);

        GameRun.Launch(data);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(SoundManager.instance.soundOffButton.activeSelf);

        // A second toggle turns sound back on, and after a relaunch the volume is 1 with the
        // sound-on button shown.
        GameRun.Do("StartMenuDisplay ToggleSound");
        GameRun.Launch(data);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(SoundManager.instance.soundOnButton.activeSelf);
    }
}
