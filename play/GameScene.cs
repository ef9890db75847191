// The start's scene: builds the objects the missing Unity scene file would hold, then lets the
// stand-in run Awake on every component and then Start.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AT2;
using QuateNix;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, between SceneLoader.Begin and Finish, the objects and references that the game's
/// managers read. ReadPacks runs first because the image, flag, city and skill icon lists are sized
/// and named from pack data; the other art lists get one-pixel named sprites and generated colours.
/// Make puts each manager on a root object of its own, Child adds a named component under a parent,
/// and Nest moves existing parts under a panel. Manager's own start menu and loading screen are
/// swapped for WindowManager's.
/// </summary>
public static class GameScene
{
    public static void Build()
    {
        SceneLoader.Begin();
        DataContainer packs = ReadPacks();

        // Start order: SoundManager, TutorialManager and TestManager before Manager.
        SoundManager sound = Make<SoundManager>("SoundManager");
        sound.startMenuMusic = new AudioClip { name = "startMenuMusic" };
        sound.mainGameMusic = new AudioClip { name = "mainGameMusic" };
        sound.awardsMusic = new AudioClip { name = "awardsMusic" };
        TutorialManager tutorial = Make<TutorialManager>("TutorialManager");
        // Manager goes on this same object after TestManager and CustomImageLoader, so those two
        // come before it in the object's component list.
        TestManager test = Make<TestManager>("Manager");
        test.gameObject.AddComponent<CustomImageLoader>();
        Manager manager = test.gameObject.AddComponent<Manager>();
        WindowManager windows = Make<WindowManager>("WindowManager");
        Make<LocalizationManager>("LocalizationManager");
        Make<SettingsManager>("SettingsManager");
        Make<AnalyticsManager>("AnalyticsManager");

        AvatarData avatars = Make<AvatarData>("AvatarData");
        // All four fields share one sprite, named head.
        avatars.maleHead = avatars.maleSkin = avatars.femaleHead = avatars.femaleSkin = Blank("head");
        foreach (List<Sprite> sprites in new[] { avatars.maleEyes, avatars.femaleEyes, avatars.maleGlasses, avatars.femaleGlasses, avatars.maleClothes, avatars.femaleClothes, avatars.maleBeards, avatars.femaleBeards, avatars.seasonDecorMale, avatars.seasonDecorFemale })
        {
            // Each of these lists gets sprites named avatar 0 to avatar 2; the hair, mouth and
            // colour lists below take their own counts.
            sprites.AddRange(Blanks("avatar", 3));
        }
        avatars.maleHairs.AddRange(Blanks("hair", 4));
        avatars.femaleHairs.AddRange(Blanks("hair", 4));
        avatars.maleMouths.AddRange(Blanks("mouth", 6));
        avatars.femaleMouths.AddRange(Blanks("mouth", 6));
        avatars.backgroundColors.AddRange(Colours(3));
        avatars.clothesColors.AddRange(Colours(3));
        avatars.hairColors.AddRange(Colours(4));

        LogoData logos = Make<LogoData>("LogoData");
        logos.logos.AddRange(Blanks("logo", 3));
        logos.colors.AddRange(Colours(3));

        ImagesData images = Make<ImagesData>("ImagesData");
        images.emojis.AddRange(Blanks("emoji", 22));
        // The count is one more than the highest imageIndex, so every index has a sprite: a
        // highest index of 7 gives 8 sprites, and no gatherings gives 1 through DefaultIfEmpty.
        int imageCount = 1 + packs.gatherings.Select(g => g.imageIndex).DefaultIfEmpty(0).Max();
        images.gatheringImages.AddRange(Blanks("gathering", imageCount));
        images.dilemmaImages.AddRange(Blanks("dilemma", imageCount));
        images.newsImages.AddRange(Blanks("news", imageCount));

        FlagData flags = Make<FlagData>("FlagData");
        // One flag per country, named by the country's id and kept in the joined packs' order, so
        // flags[i] belongs to countries[i].
        packs.countries.ForEach(country => flags.flags.Add(Blank(country.id)));

        // The containers Manager.Awake hides: the start menu and loading screen are
        // WindowManager's; the main game holds the main menu, the HUD and the tutorial screens.
        Object.Destroy(manager.startMenu);
        // Destroy detaches these objects at once and makes them compare equal to null, so only
        // WindowManager's start menu and loading screen remain for the fields to point at.
        Object.Destroy(manager.loadingScreen.gameObject);
        manager.startMenu = windows.startMenu.gameObject;
        manager.loadingScreen = windows.loadingScreen;
        manager.season = "";
        // The Steam build's scene (STEAM_BUILD is defined in src/AT2.csproj).
        manager.steamBuild = true;
        manager.languageSelection.SetActive(false);
        // GetComponent adds the text component here, since GetComponent adds a component the
        // object lacks.
        Child<Button>(manager.languageSelection, "English").GetComponent<TextMeshProUGUI>().text = "English";
        // As children of mainGame, these objects are active in the hierarchy only while mainGame
        // is.
        windows.mainMenu.transform.SetParent(manager.mainGame.transform);
        windows.hud.transform.SetParent(manager.mainGame.transform);
        for (int i = 1; i <= 2; i++)
        {
            GameObject screen = new GameObject("Tutorial " + i);
            screen.transform.SetParent(manager.mainGame.transform);
            tutorial.tutorialScreens.Add(screen);
            tutorial.tutorialScreensToClose.Add(screen);
        }

        // The start menu: three save slots and the career creator with its city selection.
        StartMenuDisplay startMenu = windows.startMenu;
        for (int slot = 1; slot <= 3; slot++)
        {
            SaveDisplay save = Child<SaveDisplay>(startMenu.gameObject, "Slot " + slot);
            // Slots are numbered from 1 and added in order, so saveSummary[0] is slot 1.
            save.slot = slot;
            startMenu.saveSummary.Add(save);
        }
        PlayerCreatorDisplay creator = startMenu.playerCreator.AddComponent<PlayerCreatorDisplay>();
        creator.citySelection.playerCreation = creator;
        // One button per city, named by its id, in the joined packs' order.
        packs.cities.ForEach(city => creator.citySelection.citiesList.Add(Child<Button>(creator.citySelection.gameObject, city.id)));

        // Lists other screens index into.
        for (int i = 0; i < 6; i++)
        {
            // Circles are named circle 0 to circle 5 and nominees nominee 0 to nominee 3, in index
            // order.
            windows.actorSheet.genres.circles.Add(Child<Image>(windows.actorSheet.genres.gameObject, "circle " + i));
        }
        for (int i = 0; i < 4; i++)
        {
            windows.festivalDisplay.nominees.Add(Child<NomineeDisplay>(windows.festivalDisplay.gameObject, "nominee " + i));
        }
        // The contract's weeks slider range, which the scene sets (the code sets only the
        // commission's maximum); 100 weeks is the offer the contract opens with.
        windows.contractSheet.expiresSlider.minValue = 1;
        windows.contractSheet.expiresSlider.maxValue = 100;
        // Parts a scene nests inside the panel that shows and hides them.
        CitySelection cities = creator.citySelection;
        Nest(cities.citySheet, cities.cityTitle, cities.cityDescription, cities.difficulty, cities.formats, cities.favgenre, cities.stars, cities.completed);
        ProjectDisplay project = windows.studioSheet.projectSheet;
        Nest(project.actorSelectionObject, project.roleSheet, project.roleGenre, project.actorListContainer);
        Nest(windows.jobsSheet.actorSelectionObject, windows.jobsSheet.actorSelectionContainer);
        Nest(windows.actorSheet.messageObject, windows.actorSheet.messageText, windows.actorSheet.messageEmoji);
        Nest(windows.dilemmaSheet.outcomePopup, windows.dilemmaSheet.outcomeText);
        AgentSkillDisplay skills = windows.agentSkillsSheet;
        Nest(skills.confirmationWindow, skills.confirmationButton, skills.confirmationButtonText, skills.skillTitle, skills.skillDescription);
        // Every tree gets as many icons as the largest bookingTitles list has entries: trees with
        // 5 and 8 booking titles give 8 icons in each of the five trees, and no trees give none.
        int skillCount = packs.skillTrees.Select(t => t.bookingTitles.Count).DefaultIfEmpty(0).Max();
        AddSkillIcons(skills.booking, skills, "booking", skillCount);
        AddSkillIcons(skills.managment, skills, "management", skillCount);
        AddSkillIcons(skills.negotiation, skills, "negotiation", skillCount);
        AddSkillIcons(skills.charisma, skills, "charisma", skillCount);
        AddSkillIcons(skills.scouting, skills, "scouting", skillCount);

        SceneLoader.Finish();
    }

    static void AddSkillIcons(List<AgentSkillIconDisplay> icons, AgentSkillDisplay skills, string tree, int count)
    {
        // Icons are added in position order, so icons[i].position is i, and each is named by its
        // tree and position, as in booking 0.
        for (int position = 0; position < count; position++)
        {
            AgentSkillIconDisplay icon = Child<AgentSkillIconDisplay>(skills.gameObject, tree + " " + position);
            icon.tree = tree;
            icon.position = position;
            icons.Add(icon);
        }
    }

    /// <summary>Every pack's data in one container, for the art lists that follow the pack's ids.</summary>
    static DataContainer ReadPacks()
    {
        DataContainer all = new DataContainer();
        // Takes the JSON files at any depth under StreamingAssets/Packs whose own folder is named
        // Data; the lists are joined in the order GetFiles returns, which is not specified.
        foreach (string file in Directory.GetFiles(Path.Combine(Application.streamingAssetsPath, "Packs"), "*.json", SearchOption.AllDirectories))
        {
            if (Path.GetFileName(Path.GetDirectoryName(file)) == "Data")
            {
                // A fresh container is used for each file because FromJsonOverwrite keeps the
                // lists a text does not name, so a reused container would add an earlier file's
                // entries again.
                DataContainer pack = new DataContainer();
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), pack);
                // Only these four lists are kept; the packs' other fields are dropped.
                all.cities.AddRange(pack.cities);
                all.countries.AddRange(pack.countries);
                all.gatherings.AddRange(pack.gatherings);
                all.skillTrees.AddRange(pack.skillTrees);
            }
        }
        return all;
    }

    static void Nest(GameObject panel, params Object[] parts)
    {
        // A part may be a GameObject or a Component, in which case its object is moved; anything
        // else fails the cast.
        foreach (Object part in parts)
        {
            (part as GameObject ?? ((Component)part).gameObject).transform.SetParent(panel.transform);
        }
    }

    static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child.AddComponent<T>();
    }

    static Sprite Blank(string name)
    {
        // A 1 by 1 texture, so every art slot holds its own named sprite.
        Sprite sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f), 100f);
        sprite.name = name;
        return sprite;
    }

    static List<Sprite> Blanks(string name, int count)
    {
        List<Sprite> sprites = new List<Sprite>();
        for (int i = 0; i < count; i++)
        {
            sprites.Add(Blank(name + " " + i));
        }
        return sprites;
    }

    static List<Color> Colours(int count)
    {
        List<Color> colours = new List<Color>();
        for (int i = 0; i < count; i++)
        {
            // Red rises and blue falls with i while green stays 0.5: for 3 colours this gives (0,
            // 0.5, 1), (0.33, 0.5, 0.67) and (0.67, 0.5, 0.33).
            colours.Add(new Color(i / (float)count, 0.5f, 1f - i / (float)count));
        }
        return colours;
    }
}
