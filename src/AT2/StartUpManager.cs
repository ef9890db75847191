/*
 * Starts a session either from a save slot or from a freshly built PlayerData, showing progress on
 * the loading screen. Loading replaces PlayerData.instance with the saved profile, reloads data
 * and custom avatars, and turns tutorials off. A new game sets up the calendar, festivals and
 * skill tree for the chosen city. It then copies custom actors, directors and studios, generates
 * extra ones up to the city's star cap, turns tutorials on, adds a gathering and saves. Both paths
 * end by starting the main game music, screen, menu and HUD and then closing the loading screen.
 */
using UnityEngine;
using BayatGames.SaveGameFree;
using QuateNix;

namespace AT2
{
    public class StartUpManager : MonoBehaviour
    {
        /// <summary>
        /// A null playerData selects loading. saveGame picks the profile key, "Profile" plus the
        /// slot number, which is used both for loading and for saving.
        /// </summary>
        public static void StartUpGame(int saveGame = 0, PlayerData playerData = null)
        {
            // The loading screen stays up until the last line, on either path.
            WindowManager.instance.loadingScreen.Open();
            WindowManager.instance.startMenu.Close();

            if (playerData == null) // Loading an existing game
            {
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loadingsavedgame"), 10);

                // The loaded object replaces the whole shared PlayerData.instance.
                PlayerData.instance = SaveGame.Load<PlayerData>("Profile" + saveGame);
                Debug.Log("CREATING GAME");

                // Runs after PlayerData.instance is set on both paths. On the new-game path it
                // runs before anything below reads DataManager.dataContainer.
                DataLoader.LoadAllData(true);

                Manager.instance.GetComponent<CustomImageLoader>().LoadImagesCustomAvatars();

                TutorialManager.instance.CloseAllTutorialScreens();
                TutorialManager.instance.tutorialsOn = false;
            }
            else // Creating a new game
            {
                WindowManager.instance.CloseAll();

                // The same object is saved at the end through the playerData parameter.
                PlayerData.instance = playerData;
                Debug.Log("CREATING NEW GAME");

                DataLoader.LoadAllData(true);

                // Find city and get the starting star value of the city
                City city = DataFinder.FindCity(PlayerData.instance.cityID);
                int maxStars = city.maxStars;

                // Create calendars
                for (int i = 0; i < 48; i++)
                {
                    // One calendar entry is made for each week, 0 to 47, matching the 48-week year
                    // that TimeController wraps at.
                    Calendar newCalendar = new Calendar();
                    newCalendar.week = i;
                    PlayerData.instance.calendar.Add(newCalendar);
                }

                // Load country festivals
                foreach (Festival festival in DataManager.dataContainer.festivals)
                {
                    // Only festivals in the city's country whose format is one of the city's
                    // studio formats are copied.
                    if (festival.countryID == city.countryID && city.studioFormats.Exists(x => x == festival.formatID))
                    {
                        DataFinder.CopyFestival(festival.id);
                    }
                }

                // Add skill tree progress
                PlayerData.instance.skillTree = DataFinder.CopySkillTree(city.skillTree);

                // Adding agent custom actors
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loadingcustomactors"), 30);
                foreach (Actor actor in DataManager.dataContainer.customActors)
                {
                    // Custom actors and directors are matched on the player's countryID, and
                    // custom studios on cityID.
                    if (actor.countryID == PlayerData.instance.countryID)
                    {
                        DataFinder.CopyCustomActor(actor.id);
                    }
                }

                // Creating extra actors
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_generatingactors"), 40);
                // Star values run from 10 to 50 in steps of 10. Each value at or under the city's
                // maxStars gets qtyActors actors. Example: maxStars 30 gives the values 10, 20 and
                // 30, so 15 actors.
                int qtyActors = 5;

                for (int stars = 1; stars < 6; stars++)
                {
                    for (int i = 0; i < qtyActors; i++)
                    {
                        int amountStars = stars * 10;
                        if (amountStars <= maxStars)
                        {
                            ActorGenerator.CreateNew(amountStars);
                        }
                    }
                }

                // Adding agent custom directors
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loadingcustomdirectors"), 50);
                foreach (Director director in DataManager.dataContainer.customDirectors)
                {
                    if (director.countryID == PlayerData.instance.countryID)
                    {
                        DataFinder.CopyCustomDirector(director.id);
                    }
                }

                // Creating extra directors
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_generatingdirectors"), 60);
                // The same star rule as for actors applies, so maxStars 30 gives 9 directors.
                int qtyDirectors = 3;

                for (int stars = 1; stars < 6; stars++)
                {
                    for (int i = 0; i < qtyDirectors; i++)
                    {
                        int amountStars = stars * 10;
                        if (amountStars <= maxStars)
                        {
                            DirectorGenerator.CreateNew(amountStars);
                        }
                    }
                }

                // Adding agent custom studios
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loadingcustomstudios"), 70);
                foreach (Studio studio in DataManager.dataContainer.customStudios)
                {
                    if (studio.cityID == PlayerData.instance.cityID)
                    {
                        DataFinder.CopyCustomStudio(studio.id);
                    }
                }

                // Creating Extra Studios
                WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_generatingstudios"), 80);
                // This is repeated for each of the city's studio formats. With two formats and
                // maxStars 30, that is 3 values × 3 × 2 = 18 studios.
                int qtyStudios = 3;

                foreach (string formatID in city.studioFormats)
                {
                    for (int stars = 1; stars < 6; stars++)
                    {
                        for (int i = 0; i < qtyStudios; i++)
                        {
                            int amountStars = stars * 10;
                            if (amountStars <= maxStars)
                            {
                                StudioGenerator.CreateNew(amountStars, formatID);
                            }
                        }
                    }
                }

                // Load images
                Manager.instance.GetComponent<CustomImageLoader>().LoadImagesCustomAvatars();

                // Open Tutorial Manager
                TutorialManager.instance.OpenAllTutorialScreens();
                TutorialManager.instance.tutorialsOn = true;

                // Create a new networking event at universities
                GatheringGenerator.CreateNew("none", -1, "actingschooltour");

                // Save game
                SaveGame.Save<PlayerData>("Profile" + saveGame, playerData);
            }

            // From here on the code runs for both paths.
            SoundManager.instance.PlayMainGameMusic();

            Manager.instance.mainGame.SetActive(true);
            WindowManager.instance.mainMenu.Open();
            WindowManager.instance.hud.UpdateDisplay();
            // CloseAll does not hide the main menu, HUD or loading screen, so the main menu opened
            // above stays open.
            WindowManager.instance.CloseAll();
            WindowManager.instance.loadingScreen.Close();
        }
    }
}
