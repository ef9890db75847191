/*
 * Checks that content packs under the streaming-assets Packs folder load in folder order: data
 * lists are appended and later localization text overrides earlier text. The test builds a
 * temporary pack tree, creates scene objects and player data, then loads data and packs before
 * checking the merged state. Parallel runs are disabled because the test changes process-wide
 * environment variables, Application paths and static instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AT2;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PackLoadingTests
{
    /// <summary>
    /// Creates parent folders for nested paths such as "A/Data/cities.json" before writing.
    /// </summary>
    static void Write(string root, string file, string json)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
        File.WriteAllText(Path.Combine(root, file), json);
    }

    [Fact]
    public void PacksMergeInOrderAndLaterTextWins()
    {
        // A fresh GUID folder keeps runs from reading each other's files.
        string root = Path.Combine(Path.GetTempPath(), "at2-packs-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("AT2_DATA_DIR", Path.Combine(root, "data"));
        Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
        string packs = Path.Combine(Application.streamingAssetsPath, "Packs");
        Write(packs, "A/Data/cities.json", "{\"cities\":[{\"id\":\"a1\",\"maxStars\":30}]}");
        Write(packs, "A/Data/genres.json", "{\"genres\":[{\"id\":\"comedy\"}]}");
        Write(packs, "A/Localization/English.json", "{\"items\":[{\"key\":\"k1\",\"value\":\"from A\"},{\"key\":\"k2\",\"value\":\"only A\"}]}");
        Write(packs, "B/Data/cities.json", "{\"cities\":[{\"id\":\"b1\"}]}");
        Write(packs, "B/Localization/English.json", "{\"items\":[{\"key\":\"k1\",\"value\":\"from B\"}]}");
        PlayerPrefs.SetString("language", "English");

        SceneLoader.Begin();
        new GameObject("localization").AddComponent<LocalizationManager>();
        new GameObject("windows").AddComponent<WindowManager>();
        SceneLoader.Finish();
        new PlayerData().UpdateInstance();

        DataLoader.LoadAllData(true);
        DataLoader.LoadAllPacks();

        Assert.Equal(new List<string> { "A", "B" }, PlayerData.instance.usedPacks);
        Assert.Equal(new List<string> { "a1", "b1" }, DataManager.dataContainer.cities.ConvertAll(c => c.id));
        // cities[0] is a1 from pack A, so its maxStars of 30 is kept after B is merged.
        Assert.Equal(30, DataManager.dataContainer.cities[0].maxStars);
        Assert.Single(DataManager.dataContainer.genres);
        // Neither pack supplies formats, so the list stays empty.
        Assert.Empty(DataManager.dataContainer.formats);
        // Both packs define k1, and B loads after A, so B's text wins.
        Assert.Equal("from B", LocalizationManager.instance.GetText("k1"));
        Assert.Equal("only A", LocalizationManager.instance.GetText("k2"));
        Assert.True(LocalizationManager.instance.GetIsReady());
    }
}
