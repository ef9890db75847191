/*
 * Shows save slots, defines the studio record, and creates, lists and displays studios for the
 * player. Studios live in PlayerData.instance.studios, and each one's index field equals its
 * position there, because StudioGenerator.CreateNew sets it just before appending. Every other
 * class looks studios up by that index. StudioController changes the shared contact list and
 * per-studio project lists and then refreshes the contacts sheet. StudioDisplay and
 * StudioIconDisplay only read PlayerData and reopen sheets through WindowManager. SaveDisplay
 * reads and deletes per-slot save keys built from a fixed prefix plus the slot number.
 */
using System.Collections.Generic;
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using TMPro;
using System;
using BayatGames.SaveGameFree;
using System.Linq;
using System.Runtime.CompilerServices;
using Analytics = UnityEngine.Analytics.Analytics;
using UnityEngine.SceneManagement;

namespace AT2
{
    #region saving
/// <summary>
/// One save-slot entry: it shows an empty placeholder when the slot has no summary, otherwise the
/// saved avatar, name and city, with the delete control visible only for a used slot.
/// </summary>
public class SaveDisplay : MonoBehaviour
    {
        /// <summary>
        /// Appended to the save keys, so slot 2 reads "Summary2" and deletes "Summary2" and
        /// "Profile2".
        /// </summary>
        public int slot;

        /// <summary>
        /// Assigned only when a summary exists, so after a delete it still holds the last loaded
        /// value.
        /// </summary>
        public PlayerSummary playerSummary;

        public GameObject empty;
        public GameObject delete;

        public AvatarDisplay avatar;
        public TextMeshProUGUI fullName;
        public TextMeshProUGUI city;

        void Start()
        {
            DisplaySummary();
        }

        /// <summary>
        /// A slot counts as used exactly when its summary key exists; the profile key is not
        /// consulted.
        /// </summary>
        public bool Exists()
        {
            return SaveGame.Exists("Summary" + slot);
        }

        public void DisplaySummary()
        {
            // Resetting to the empty state first lets an unused or just-deleted slot end up empty
            // with no delete button; the branch below flips both only after a summary was loaded.
            empty.SetActive(true);
            delete.SetActive(false);

            if (Exists())
            {
                playerSummary = SaveGame.Load<PlayerSummary>("Summary" + slot);

                avatar.DisplayAvatar(playerSummary.avatar, 70);
                fullName.text = playerSummary.fullName;
                // The summary stores a city id, which is resolved to city data whose title key is
                // then localized.
                city.text = Loc.Key(DataFinder.FindCity(playerSummary.city).title);

                empty.SetActive(false);
                delete.SetActive(true);
            }
        }

        /// <summary>
        /// Hands only the slot number on; nothing here checks that the slot holds a save.
        /// </summary>
        public void Continue()
        {
            StartUpManager.StartUpGame(slot);
        }

        /// <summary>
        /// Both keys of the slot are removed, then the redraw falls into the empty state through
        /// DisplaySummary's reset.
        /// </summary>
        public void Delete()
        {
            SaveGame.Delete("Profile" + slot);
            SaveGame.Delete("Summary" + slot);

            DisplaySummary();
        }
    }
    #endregion

    #region studios
/// <summary>
/// Serializable studio record. index is its position in the player's studio list, stars are
/// compared against tiers of 10 up to 50 when added as a contact, and the project lists hold
/// indices into PlayerData.instance.projects.
/// </summary>
[Serializable]
    public class Studio
    {
        public int index;
        public string id;

        public string cityID;
        public int logoIndex;
        public int logoColorIndex;
        public string customImage;

        public int stars;
        public string favFormat;
        public string favGenre;

        # region stuff
        public string pack = "";
        public string title = "";
        public int opinion = 40;
        /// <summary>
        /// -1 means the studio has no project in auditions; StudioDisplay.OpenSheet tests for
        /// exactly this value.
        /// </summary>
        public int auditioningProject = -1;

        /// <summary>
        /// ReleaseProject moves an index from currentProjects into releasedProjects.
        /// </summary>
        public List<int> currentProjects = new List<int>();
        public List<int> releasedProjects = new List<int>();
        #endregion
    }

      /// <summary>
      /// Static helpers that change contact and project state in PlayerData and refresh the
      /// contacts sheet after a change.
      /// </summary>
      public class StudioController
    {
        /// <summary>
        /// Passing nolimit skips both the star and the count checks. Adding an index already in the
        /// list does nothing: no popup, no refresh, no achievement. Only the highest tier reached
        /// is triggered, so stars 35 gives STUDIO_STARS_3, while stars 5 gives none.
        /// </summary>
        public static void AddContact(int studioIndex, bool nolimit = false)
        {
            Studio studio = PlayerData.instance.studios[studioIndex];
            // A studio with more stars than the player agent is refused; equal stars are allowed.
            if (studio.stars > PlayerData.instance.playerAgent.stars && !nolimit)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_contactstarstoohigh"));
                return;
            }
            // The check is >=, so with maxContactStudios 3 and three contacts already stored, the
            // fourth is refused.
            if (PlayerData.instance.contactsStudios.Count >= PlayerData.instance.playerAgent.maxContactStudios && !nolimit)
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_maxstudiocontacts"));
                return;
            }

            // Because this duplicate test comes after the limit checks, re-adding an existing
            // contact while the list is full shows the max-contacts popup rather than passing
            // silently.
            if (!PlayerData.instance.contactsStudios.Exists(x => x == studioIndex))
            {
                PlayerData.instance.contactsStudios.Add(studioIndex);

                WindowManager.instance.contactsSheet.UpdateDisplay();
                if (studio.stars >= 50)
                {
                    Achievements.TriggerAchievement("STUDIO_STARS_5");
                }
                else if (studio.stars >= 40)
                {
                    Achievements.TriggerAchievement("STUDIO_STARS_4");
                }
                else if (studio.stars >= 30)
                {
                    Achievements.TriggerAchievement("STUDIO_STARS_3");
                }
                else if (studio.stars >= 20)
                {
                    Achievements.TriggerAchievement("STUDIO_STARS_2");
                }
                else if (studio.stars >= 10)
                {
                    Achievements.TriggerAchievement("STUDIO_STARS_1");
                }
            }
        }

        /// <summary>
        /// Removes the first entry equal to studioIndex; if it is absent, nothing changes and no
        /// refresh happens.
        /// </summary>
        public static void RemoveContact(int studioIndex)
        {
            if (PlayerData.instance.contactsStudios.Exists(x => x == studioIndex))
            {
                int index = PlayerData.instance.contactsStudios.FindIndex(x => x == studioIndex);
                PlayerData.instance.contactsStudios.RemoveAt(index);

                WindowManager.instance.contactsSheet.UpdateDisplay();
            }
        }

        /// <summary>
        /// The owning studio is found through the project's studioIndex. The index moves only if it
        /// is still in currentProjects, so calling this twice for one project does not add it to
        /// releasedProjects twice.
        /// </summary>
        public static void ReleaseProject(int projectIndex)
        {
            Project project = PlayerData.instance.projects[projectIndex];
            Studio studio = PlayerData.instance.studios[project.studioIndex];

            if (studio.currentProjects.Exists(x => x == projectIndex))
            {
                int index = studio.currentProjects.FindIndex(x => x == projectIndex);
                studio.currentProjects.RemoveAt(index);
                studio.releasedProjects.Add(projectIndex);
            }
        }
    }

  /// <summary>
  /// Studio detail sheet; instance is set in Awake, so the most recently awakened one is the one
  /// reachable through it.
  /// </summary>
  public class StudioDisplay : MonoBehaviour
    {
        public static StudioDisplay instance;
        public Studio studio;

        public StudioIconDisplay studioIcon;
        public TextMeshProUGUI genre;
        public Slider opinion;

        public GameObject noAuditions;
        public GameObject projects;
        public ProjectDisplay projectSheet;

        public GameObject removeContactButton;

        public void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Caches the studio, fills the header, audition area, opinion slider and remove button,
        /// then shows the sheet. The remove button is visible only when the studio is already a
        /// contact.
        /// </summary>
        public void OpenSheet(int studioIndex)
        {
            studio = PlayerData.instance.studios[studioIndex];

            studioIcon.UpdateDisplay(studioIndex);
            genre.text = Loc.Key("genre_" + studio.favGenre);
            // With the -1 sentinel the project sheet is closed and the no-auditions message shown
            // instead.
            if (studio.auditioningProject != -1)
            {
                noAuditions.SetActive(false);
                projectSheet.Open((studio.auditioningProject));
            }
            else
            {
                projectSheet.Close();
                noAuditions.SetActive(true);
            }

            // Runs after either branch, so the actor selection part stays hidden even when an
            // audition project was just opened.
            projectSheet.actorSelectionObject.SetActive(false);

            opinion.value = studio.opinion;

            removeContactButton.SetActive(PlayerData.instance.ContactStudioExists(studio.index));

            gameObject.SetActive(true);
        }

        /// <summary>
        /// The sheet is reopened even when the add was refused by a popup, so the remove button
        /// always matches the current contact list.
        /// </summary>
        public void AddContact()
        {
            StudioController.AddContact(studio.index);
            WindowManager.instance.studioSheet.OpenSheet(studio.index);
        }

        public void RemoveContact()
        {
            StudioController.RemoveContact(studio.index);
            WindowManager.instance.studioSheet.OpenSheet(studio.index);
        }

        /// <summary>
        /// The main menu is refreshed before the sheet hides, so changes made here appear there.
        /// </summary>
        public void CloseSheet()
        {
            WindowManager.instance.mainMenu.UpdateDisplay();
            gameObject.SetActive(false);
        }
    }

/// <summary>
/// Builds new studios with random defaults and random names.
/// </summary>
public class StudioGenerator
    {
        #region generator

        /// <summary>
        /// Holds the most recent result of CreateNew and is overwritten on every call.
        /// </summary>
        public static Studio newStudio;

        /// <summary>
        /// Zero stars or an empty format or genre id means pick one at random. The studio is added
        /// to the list before its fields are filled, and its index is read from Count just before
        /// the Add, so it equals its list position.
        /// </summary>
        public static Studio CreateNew(int stars = 0, string formatID = "", string genreID = "")
        {
            newStudio = new Studio();

            newStudio.index = PlayerData.instance.studios.Count;
            PlayerData.instance.studios.Add(newStudio);

            newStudio.cityID = PlayerData.instance.cityID;
            // The integer overload excludes the upper bound, so opinion starts between 40 and 59.
            newStudio.opinion = UnityEngine.Random.Range(40, 60);

            newStudio.logoIndex = LogoData.instance.RandomLogoIndex();
            newStudio.logoColorIndex = LogoData.instance.RandomColorIndex();

            // stars
            newStudio.stars = stars;
            // The integer Random.Range excludes the max, so a city with maxStars 30 yields 1 to 29
            // stars.
            if (stars == 0)
            {
                int cityMaxStars = DataFinder.FindCity(newStudio.cityID).maxStars;
                newStudio.stars = UnityEngine.Random.Range(1, cityMaxStars);
            }

            // format
            newStudio.favFormat = formatID;
            if (formatID == "")
            {
                // The exclusive bound makes every entry of the city's studioFormats a possible
                // pick.
                newStudio.favFormat = DataFinder.FindCity(newStudio.cityID).studioFormats[UnityEngine.Random.Range(0, DataFinder.FindCity(newStudio.cityID).studioFormats.Count)];
            }

            // genre
            newStudio.favGenre = genreID;
            if (genreID == "")
            {
                // 30 of the 100 possible values are below 30, so about 30% of studios take the
                // city's favourite genre. The rest pick uniformly from all genres, which can also
                // land on the city's genre.
                if (UnityEngine.Random.Range(0, 100) < 30)
                {
                    newStudio.favGenre = DataFinder.FindCity(newStudio.cityID).favGenre;
                }
                else
                {
                    newStudio.favGenre = DataManager.dataContainer.genres[UnityEngine.Random.Range(0, DataManager.dataContainer.genres.Count)].id;
                }
            }
            // New studios start with no project in auditions.
            newStudio.auditioningProject = -1;

            // Must follow the format choice because the name ending is taken from that format.
            newStudio.title = GenerateTitle(newStudio.favFormat);

            return newStudio;
        }

        /// <summary>
        /// The name takes one of three equally likely shapes (a first word, a second word, or both
        /// separated by a space) followed by a space and an ending from the format. For case 2 that
        /// gives "&lt;first&gt; &lt;second&gt; &lt;ending&gt;". The words go through
        /// LocalizationManager.GetText, while the ending goes through Loc.Key.
        /// </summary>
        public static string GenerateTitle(string formatID)
        {
            string title = "";

            // Entries listed twice, such as tit_grey, are twice as likely to be drawn as the
            // others.
            string[] firsts =
            {
            "tit_big",
            "tit_small",
            "tit_warning",
            "tit_20th",
            "tit_40th",
            "tit_second",
            "tit_universal",
            "tit_international",
            "tit_allied",
            "tit_american",
            "tit_blinding",
            "tit_blue",
            "tit_dark",
            "tit_white",
            "tit_black",
            "tit_grey",
            "tit_red",
            "tit_green",
            "tit_fifth",
            "tit_seventh",
            "tit_electric",
            "tit_famous",
            "tit_crying",
            "tit_fine",
            "tit_first",
            "tit_happy",
            "tit_bad",
            "tit_hollywood",
            "tit_legendary",
            "tit_neo",
            "tit_new",
            "tit_original",
            "tit_free",
            "tit_silver",
            "tit_sunny",
            "tit_western",
            "tit_adult",
            "tit_national",
            "tit_rolling",
            "tit_burning",
            "tit_flying",
            "tit_singing",
            "tit_walking",
            "tit_floating",
            "tit_hovering",
            "tit_jumping",
            "tit_secret",
            "tit_hidden",
            "tit_giant",
            "tit_liquid",
            "tit_shiny",
            "tit_roaming",
            "tit_tall",
            "tit_round",
            "tit_hiding",
            "tit_old",
            "tit_modern",
            "tit_great",
            "tit_fast",
            "tit_slow",
            "tit_tenth",
            "tit_hot",
            "tit_cold",
            "tit_silent",
            "tit_good",
            "tit_lime",
            "tit_hit",
            "tit_top",
            "tit_golden",
            "tit_roaring",
            "tit_signal",
            "tit_victory",
            "tit_max",
            "tit_urban",
            "tit_talking",
            "tit_discovery",
            "tit_mega",
            "tit_hyper",
            "tit_glowing",
            "tit_little",
            "tit_massive",
            "tit_rising",
            "tit_blind",
            "tit_naughty",
            "tit_placid",
            "tit_asian",
            "tit_occidental",
            "tit_northern",
            "tit_southern",
            "tit_fantasy",
            "tit_final",
            "tit_wild",
            "tit_crazy",
            "tit_motion",
            "tit_steam",
            "tit_fallen",
            "tit_grey",
            "tit_orange",
            "tit_violet",
            "tit_maroon",
            "tit_danger",
            "tit_smiling",
            "tit_astro",
            "tit_spirit",
            "tit_spiritual",
            "tit_soul",
            "tit_central",
            "tit_dutch",
            "tit_french",
            "tit_spanish",
            "tit_latin",
            "tit_micro",
            "tit_soft",
            "tit_hard",
            "tit_tough",
            "tit_solid",
            "tit_global",
            "tit_working",
            "tit_shooting",
            "tit_running",
            "tit_gliding",
            "tit_sliding",
            "tit_loud",
            "tit_quiet",
            "tit_karma",
            "tit_indian",
            "tit_wishful",
            "tit_water",
            "tit_fire",
            "tit_wind",
            "tit_radiant",
            "tit_brilliant",
            "tit_ice",
            "tit_frozen",
            "tit_frosty",
            "tit_flaming",
            "tit_beautiful",
            "tit_charming",
            "tit_open",
            "tit_shining",
            "tit_high",
            "tit_sweet",
            "tit_early",
            "tit_wide",
            "tit_honored",
            "tit_leading",
            "tit_lightning",
            "tit_mutual",
            "tit_genuine",
            "tit_founding",
            "tit_proud",
            "tit_pacific",
            "tit_atlantic",
            "tit_premium",
            "tit_deluxe",
            "tit_rogue",
            "tit_dancing",
            "tit_glass",
            "tit_common",
            "tit_eastern",
            "tit_sunrise",
            "tit_twilight",
            "tit_opening",
            "tit_closing"
        };

            // tit_aura appears twice here, so it comes up twice as often as single entries.
            string[] seconds =
            {
            "tit_brothers",
            "tit_lighthouse",
            "tit_lion",
            "tit_gate",
            "tit_century",
            "tit_fox",
            "tit_universe",
            "tit_box",
            "tit_reflection",
            "tit_art",
            "tit_aura",
            "tit_dragon",
            "tit_tank",
            "tit_hammer",
            "tit_magma",
            "tit_wood",
            "tit_pine",
            "tit_vertigo",
            "tit_title",
            "tit_artists",
            "tit_house",
            "tit_sky",
            "tit_caravan",
            "tit_castle",
            "tit_rock",
            "tit_cedar",
            "tit_tree",
            "tit_compass",
            "tit_destination",
            "tit_dimension",
            "tit_line",
            "tit_look",
            "tit_vision",
            "tit_focus",
            "tit_searchlight",
            "tit_dog",
            "tit_robot",
            "tit_image",
            "tit_liberty",
            "tit_light",
            "tit_magnolia",
            "tit_metro",
            "tit_radio",
            "tit_galaxy",
            "tit_republic",
            "tit_rooster",
            "tit_screen",
            "tit_glass",
            "tit_temple",
            "tit_sun",
            "tit_summit",
            "tit_stone",
            "tit_illumination",
            "tit_sidney",
            "tit_sisters",
            "tit_world",
            "tit_heroes",
            "tit_planet",
            "tit_land",
            "tit_classic",
            "tit_show",
            "tit_star",
            "tit_reel",
            "tit_whisper",
            "tit_fuse",
            "tit_spike",
            "tit_lake",
            "tit_flicker",
            "tit_circle",
            "tit_vague",
            "tit_crystal",
            "tit_harmony",
            "tit_bay",
            "tit_angel",
            "tit_vista",
            "tit_guest",
            "tit_moutain",
            "tit_hill",
            "tit_lens",
            "tit_village",
            "tit_utopia",
            "tit_bridge",
            "tit_mountain",
            "tit_tale",
            "tit_fable",
            "tit_orient",
            "tit_stranger",
            "tit_wanderer",
            "tit_flight",
            "tit_laurel",
            "tit_statue",
            "tit_dream",
            "tit_mirror",
            "tit_mirage",
            "tit_saga",
            "tit_engine",
            "tit_pump",
            "tit_state",
            "tit_falls",
            "tit_wolf",
            "tit_cloud",
            "tit_desert",
            "tit_jungle",
            "tit_forest",
            "tit_titan",
            "tit_sword",
            "tit_pen",
            "tit_pencil",
            "tit_paper",
            "tit_sheet",
            "tit_leaf",
            "tit_dust",
            "tit_mind",
            "tit_brain",
            "tit_wizard",
            "tit_center",
            "tit_aura",
            "tit_volcano",
            "tit_cliff",
            "tit_mill",
            "tit_feather",
            "tit_cat",
            "tit_bird",
            "tit_tower",
            "tit_alley",
            "tit_street",
            "tit_avenue",
            "tit_signal",
            "tit_lizard",
            "tit_corner",
            "tit_cone",
            "tit_heat",
            "tit_flamingo",
            "tit_llama",
            "tit_kiwi",
            "tit_panda",
            "tit_koala",
            "tit_beast",
            "tit_monster",
            "tit_shadow",
            "tit_moon",
            "tit_night",
            "tit_day",
            "tit_morning",
            "tit_crow",
            "tit_dove",
            "tit_eagle",
            "tit_horse",
            "tit_window",
            "tit_door",
            "tit_noon",
            "tit_wave",
            "tit_spectrum",
            "tit_abyss",
            "tit_hole",
            "tit_generation",
            "tit_storm",
            "tit_voice",
            "tit_patriot",
            "tit_chest",
            "tit_treasure",
            "tit_harbor",
            "tit_camera",
            "tit_dawn",
            "tit_eclipse"
        };

            // Values 0, 1 and 2, each with one chance in three.
            int r = UnityEngine.Random.Range(0, 3);
            switch (r)
            {
                case 0:
                    // The upper bound firsts.Length is exclusive, so every entry of firsts can be
                    // picked, the last one included.
                    title += LocalizationManager.instance.GetText(firsts[UnityEngine.Random.Range(0, firsts.Length)]);
                    break;
                case 1:
                    // Same exclusive bound as above: every entry of seconds can be chosen.
                    title += LocalizationManager.instance.GetText(seconds[UnityEngine.Random.Range(0, seconds.Length)]);
                    break;
                case 2:
                    title += LocalizationManager.instance.GetText(firsts[UnityEngine.Random.Range(0, firsts.Length)]) + " " + LocalizationManager.instance.GetText(seconds[UnityEngine.Random.Range(0, seconds.Length)]);
                    break;
            }

            // formatID must name a known format, because its studioEndings list supplies the last
            // word of every name.
            Format format = DataFinder.FindFormat(formatID);
            title += " " + Loc.Key(format.studioEndings[UnityEngine.Random.Range(0, format.studioEndings.Count)]);
            return title;
        }
        #endregion
    }

   /// <summary>
   /// Compact studio card: name, logo, star slider and favourite format, with a button that opens
   /// the full studio sheet.
   /// </summary>
   public class StudioIconDisplay : MonoBehaviour
    {
        public Studio studio;

        public TextMeshProUGUI title;
        public Image logo;
        public Slider stars;
        public TextMeshProUGUI format;

        public GameObject notification;

        /// <summary>
        /// Caches the studio so OpenStudio can use its index; UpdateDisplay has to run before
        /// OpenStudio.
        /// </summary>
        public void UpdateDisplay(int studioIndex)
        {
            studio = PlayerData.instance.studios[studioIndex];

            title.text = studio.title;

            logo.sprite = null;
            // logoIndex and logoColorIndex were chosen at creation by LogoData's RandomLogoIndex
            // and RandomColorIndex, so they index these same arrays.
            logo.sprite = LogoData.instance.logos[studio.logoIndex];
            logo.color = LogoData.instance.colors[studio.logoColorIndex];

            format.text = Loc.Key(DataFinder.FindFormat(studio.favFormat).title);

            // The raw star count goes into the slider, so a 35-star studio sets the value 35.
            stars.value = studio.stars;
        }

        /// <summary>
        /// The actor and director sheets are hidden before opening, so the studio sheet does not
        /// appear alongside them.
        /// </summary>
        public void OpenStudio()
        {
            WindowManager.instance.actorSheet.gameObject.SetActive(false);
            WindowManager.instance.directorSheet.gameObject.SetActive(false);
            WindowManager.instance.studioSheet.OpenSheet(studio.index);
        }
    }
#endregion
}
