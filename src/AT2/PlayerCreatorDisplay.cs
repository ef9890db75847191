/*
 * Builds a new player profile for one save slot from a Unity UI panel. OpenCreator replaces
 * playerData and playerSummary with fresh objects, randomizes gender, avatar and agency logo, and
 * clears the text fields. Buttons and input fields then call the Update, Random and Change
 * methods, which write into playerData and refresh a label, the logo image or the AvatarDisplay.
 * Stepped selectors cycle through indexes 1 to Count-1 of lists held by AvatarData or LogoData.
 * PlayGame uses CheckIfDone to decide whether to save a summary and start the game or show a
 * pop-up.
 */
using QuateNix;
using BayatGames.SaveGameFree;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace AT2
{
    public class PlayerCreatorDisplay : MonoBehaviour
    {
        /// <summary>
        /// Save slot chosen in OpenCreator; it is copied into playerData.saveSlot and used in the
        /// summary save key and in StartUpManager.StartUpGame.
        /// </summary>
        public int slot;
        /// <summary>
        /// Profile being edited; every method below reads or writes it, so OpenCreator must run
        /// first to replace it with a fresh instance.
        /// </summary>
        public PlayerData playerData;
        /// <summary>
        /// Short record saved on its own under "Summary" plus the slot; it is filled only in
        /// PlayGame.
        /// </summary>
        public PlayerSummary playerSummary;
        public CitySelection citySelection;

        [Header("Agency")]
        public TMP_InputField agencyName;
        public Image agencyLogo;

        public TextMeshProUGUI startingYear;

        [Header("Avatar")]
        public TextMeshProUGUI fullName;
        public AvatarDisplay avatar;
        public Button male;
        public Button female;

        public TextMeshProUGUI age;
        public TMP_InputField firstName;
        public TMP_InputField lastName;

        public TextMeshProUGUI cityText;

        public GameObject beardSelector;
        public Button beardSelectorPlus;
        public Button beardSelectorMinus;
        public GameObject randomFirstNameButton;
        public GameObject randomLastNameButton;

        [Header("Customization")]
        public TextMeshProUGUI backgroundTitle;
        public TextMeshProUGUI skinTitle;
        public TextMeshProUGUI hairTitle;
        public TextMeshProUGUI haircolorTitle;
        public TextMeshProUGUI eyesTitle;
        public TextMeshProUGUI beardTitle;
        public TextMeshProUGUI clothesTitle;
        public TextMeshProUGUI clothescolorTitle;

        public GameObject playButton;
        public PopUpDisplay popUp;

        public void OpenCreator(int slotNumber)
        {
            // The city list is opened at the same time; its choice comes back through UpdateCity,
            // which is the only place cityID and countryID are set here.
            citySelection.OpenCitySelection();

            playerData = new PlayerData();
            playerSummary = new PlayerSummary();

            slot = slotNumber;
            playerData.saveSlot = slot;

            agencyName.text = "";
            // Picks a random logo and color so the logo image is never left over from a previous
            // session.
            RandomizeAgencyLogo();
            UpdateStartingYear();

            string genderChoice;

            // Each gender is picked with equal odds: Range(0, 100) returns 0 to 99, and the 50
            // values below 50 mean male.
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                genderChoice = "male";
            }
            else
            {
                genderChoice = "female";
            }

            // UpdateGender also regenerates the avatar, using whatever age the fresh PlayerData
            // holds at this point.
            UpdateGender(genderChoice);
            playerData.playerAgent.age = 18;
            // Age is set to 18 only after the avatar exists, so UpdateAge(0) refreshes the label
            // and recomputes wrinkles on the new avatar without changing the age.
            UpdateAge(0);
            cityText.text = "";
            firstName.text = "";
            lastName.text = "";
            // Random name buttons stay hidden until a city is chosen, because the name pools come
            // from the city's country.
            randomFirstNameButton.SetActive(false);
            randomLastNameButton.SetActive(false);

            CheckIfDone();
            gameObject.SetActive(true);
        }

        public void UpdateFirstName()
        {
            playerData.playerAgent.firstName = firstName.text;
            fullName.text = playerData.playerAgent.firstName + " " + playerData.playerAgent.lastName;
            CheckIfDone();
        }

        /// <summary>
        /// Picks a random culture from the player's country, then a random name from that culture's
        /// list for the current gender. A gender other than "male" or "female" leaves the first
        /// name unchanged. The country is looked up from playerAgent.countryID, which only
        /// UpdateCity sets.
        /// </summary>
        public void RandomFirstName()
        {
            Country country = DataFinder.FindCountry(playerData.playerAgent.countryID);
            Culture culture = DataFinder.FindCulture(country.culturesID[UnityEngine.Random.Range(0, country.culturesID.Count)]);
            if (playerData.playerAgent.gender == "male")
            {
                playerData.playerAgent.firstName = culture.maleNames[UnityEngine.Random.Range(0, culture.maleNames.Count)];
            }
            else if (playerData.playerAgent.gender == "female")
            {
                playerData.playerAgent.firstName = culture.femaleNames[UnityEngine.Random.Range(0, culture.femaleNames.Count)];
            }
            // Writes the picked name back into the input field so the field shows what was stored.
            firstName.text = playerData.playerAgent.firstName;
            CheckIfDone();
        }

        public void UpdateLastName()
        {
            playerData.playerAgent.lastName = lastName.text;
            fullName.text = playerData.playerAgent.firstName + " " + playerData.playerAgent.lastName;
            CheckIfDone();
        }

        /// <summary>
        /// Works like RandomFirstName, but the last-name list is shared by both genders, so no
        /// gender check is needed.
        /// </summary>
        public void RandomLastName()
        {
            Country country = DataFinder.FindCountry(playerData.playerAgent.countryID);
            Culture culture = DataFinder.FindCulture(country.culturesID[UnityEngine.Random.Range(0, country.culturesID.Count)]);
            playerData.playerAgent.lastName = culture.lastNames[UnityEngine.Random.Range(0, culture.lastNames.Count)];
            lastName.text = playerData.playerAgent.lastName;
            CheckIfDone();
        }

        /// <summary>
        /// Beard buttons work only for "male". The button matching the current gender is disabled
        /// so it cannot be pressed again. The avatar is then regenerated, because the hair, eyes
        /// and clothes lists differ by gender.
        /// </summary>
        public void UpdateGender(string gender)
        {
            playerData.playerAgent.gender = gender;
            if (gender == "male")
            {
                beardSelectorPlus.interactable = true;
                beardSelectorMinus.interactable = true;
            }
            else
            {
                beardSelectorPlus.interactable = false;
                beardSelectorMinus.interactable = false;
            }
            if (gender == "male")
            {
                male.interactable = false;
            }
            else
            {
                male.interactable = true;
            }
            if (gender == "female")
            {
                female.interactable = false;
            }
            else
            {
                female.interactable = true;
            }
            RandomAvatar();
            CheckIfDone();
        }

        /// <summary>
        /// Adds the modifier and clamps age to 18–80. Wrinkles grow by 0.01 per year past 40, for
        /// example age 60 gives 0.2 and age 80 gives 0.4. At 40 or below they are reset to 0, so
        /// stepping the age down removes them.
        /// </summary>
        public void UpdateAge(int modifier)
        {
            playerData.playerAgent.age += modifier;
            if (playerData.playerAgent.age <= 18)
            {
                playerData.playerAgent.age = 18;
            }
            else if (playerData.playerAgent.age >= 80)
            {
                playerData.playerAgent.age = 80;
            }

            age.text = playerData.playerAgent.age.ToString();

            if (playerData.playerAgent.age > 40)
            {
                playerData.playerAgent.avatar.wrinkles = 0.01f * (playerData.playerAgent.age-40);
            }
            else
            {
                playerData.playerAgent.avatar.wrinkles = 0;
            }
            UpdateAvatar();
            CheckIfDone();
        }

        /// <summary>
        /// Generates a whole new avatar for the current gender and age. Each Change call with 0
        /// then pulls its index into the valid 1 to Count-1 range for the current lists and
        /// refreshes its title. For example, a hairIndex of 0 becomes maleHairs.Count - 1 for a
        /// male.
        /// </summary>
        public void RandomAvatar()
        {
            playerData.playerAgent.avatar = AvatarGenerator.GenerateNewAvatar(playerData.playerAgent.gender, playerData.playerAgent.age, "");
            UpdateAvatar();

            ChangeBackground(0);
            ChangeSkin(0);
            ChangeHair(0);
            ChangeHairColor(0);
            ChangeEyes(0);
            ChangeBeard(0);
            ChangeClothing(0);
            ChangeClothingColor(0);
            CheckIfDone();
        }

        /// <summary>
        /// Index 0 is never reached by stepping. With 5 background colors the cycle is 1 to 4:
        /// stepping up from 4 gives 5, which wraps to 1, and stepping down from 1 gives 0, which
        /// wraps to 4.
        /// </summary>
        public void ChangeBackground(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;

            avatar.backgroundColorIndex += upDown;
            if (avatar.backgroundColorIndex >= AvatarData.instance.backgroundColors.Count)
            {
                avatar.backgroundColorIndex = 1;
            }
            else if (avatar.backgroundColorIndex < 1)
            {
                avatar.backgroundColorIndex = AvatarData.instance.backgroundColors.Count - 1;
            }

            backgroundTitle.text = Loc.Key("ui_background") + " " + avatar.backgroundColorIndex;

            UpdateAvatar();
        }

        /// <summary>
        /// Skin tone moves in steps of 0.1 and wraps between 0 and 1. The 0.01 margins absorb float
        /// drift from repeated 0.1 additions. For example, 1.0 plus 0.1 is above 1.01 and becomes
        /// 0, while 0 minus 0.1 is below -0.01 and becomes 1.
        /// </summary>
        public void ChangeSkin(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;

            avatar.skinColor += upDown * 0.1f;

            if (avatar.skinColor > 1.01f)
            {
                avatar.skinColor = 0;
            }
            else if (avatar.skinColor < -0.01f)
            {
                avatar.skinColor = 1;
            }

            // The title shows the tone as a whole number from 0 to 10, for example 0.3 shows as 3.
            skinTitle.text = Loc.Key("ui_skin") + " " + Mathf.RoundToInt((float)avatar.skinColor * 10);

            UpdateAvatar();
        }

        /// <summary>
        /// Wraps within the hair list for the current gender, because male and female lists can
        /// differ in length. For any other gender the index is changed without a range check.
        /// </summary>
        public void ChangeHair(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;
            avatar.hairIndex += upDown;

            if (playerData.playerAgent.gender == "male")
            {
                if (avatar.hairIndex >= AvatarData.instance.maleHairs.Count)
                {
                    avatar.hairIndex = 1;
                }
                else if (avatar.hairIndex < 1)
                {
                    avatar.hairIndex = AvatarData.instance.maleHairs.Count - 1;
                }
            }
            else if (playerData.playerAgent.gender == "female")
            {
                if (avatar.hairIndex >= AvatarData.instance.femaleHairs.Count)
                {
                    avatar.hairIndex = 1;
                }
                else if (avatar.hairIndex < 1)
                {
                    avatar.hairIndex = AvatarData.instance.femaleHairs.Count - 1;
                }
            }

            hairTitle.text = Loc.Key("ui_hair") + " " + avatar.hairIndex;

            UpdateAvatar();
        }

        public void ChangeHairColor(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;

            avatar.hairColorIndex += upDown;
            if (avatar.hairColorIndex >= AvatarData.instance.hairColors.Count)
            {
                avatar.hairColorIndex = 1;
            }
            else if (avatar.hairColorIndex < 1)
            {
                avatar.hairColorIndex = AvatarData.instance.hairColors.Count - 1;
            }

            haircolorTitle.text = Loc.Key("ui_haircolor") + " " + avatar.hairColorIndex;
            UpdateAvatar();
        }

        /// <summary>
        /// Uses the same per-gender wrapping as ChangeHair, but over the eye lists.
        /// </summary>
        public void ChangeEyes(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;

            avatar.eyesIndex += upDown;

            if (playerData.playerAgent.gender == "male")
            {
                if (avatar.eyesIndex >= AvatarData.instance.maleEyes.Count)
                {
                    avatar.eyesIndex = 1;
                }
                else if (avatar.eyesIndex < 1)
                {
                    avatar.eyesIndex = AvatarData.instance.maleEyes.Count - 1;
                }
            }
            else if (playerData.playerAgent.gender == "female")
            {
                if (avatar.eyesIndex >= AvatarData.instance.femaleEyes.Count)
                {
                    avatar.eyesIndex = 1;
                }
                else if (avatar.eyesIndex < 1)
                {
                    avatar.eyesIndex = AvatarData.instance.femaleEyes.Count - 1;
                }
            }
            eyesTitle.text = Loc.Key("ui_eyes") + " " + avatar.eyesIndex;

            UpdateAvatar();
        }

        /// <summary>
        /// Wraps against the male beard list whatever the gender. Beard buttons are disabled for
        /// non-male players, but RandomAvatar still calls this with 0 to normalize the index.
        /// </summary>
        public void ChangeBeard(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;
            avatar.beardIndex += upDown;

            if (avatar.beardIndex >= AvatarData.instance.maleBeards.Count)
            {
                avatar.beardIndex = 1;
            }
            else if (avatar.beardIndex < 1)
            {
                avatar.beardIndex = AvatarData.instance.maleBeards.Count - 1;
            }

            beardTitle.text = Loc.Key("ui_beard") + " " + avatar.beardIndex;

            UpdateAvatar();
        }

        /// <summary>
        /// Uses the same per-gender wrapping as ChangeHair, but over the clothing lists.
        /// </summary>
        public void ChangeClothing(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;
            avatar.clothesIndex += upDown;

            if (playerData.playerAgent.gender == "male")
            {
                if (avatar.clothesIndex >= AvatarData.instance.maleClothes.Count)
                {
                    avatar.clothesIndex = 1;
                }
                else if (avatar.clothesIndex < 1)
                {
                    avatar.clothesIndex = AvatarData.instance.maleClothes.Count - 1;
                }
            }
            else if (playerData.playerAgent.gender == "female")
            {
                if (avatar.clothesIndex >= AvatarData.instance.femaleClothes.Count)
                {
                    avatar.clothesIndex = 1;
                }
                else if (avatar.clothesIndex < 1)
                {
                    avatar.clothesIndex = AvatarData.instance.femaleClothes.Count - 1;
                }
            }

            clothesTitle.text = Loc.Key("ui_clothes") + " " + avatar.clothesIndex;

            UpdateAvatar();
        }

        /// <summary>
        /// Wraps over the shared clothes color list in the same way as ChangeBackground.
        /// </summary>
        public void ChangeClothingColor(int upDown)
        {
            QuateNix.Avatar avatar = playerData.playerAgent.avatar;

            avatar.clothesColorIndex += upDown;
            if (avatar.clothesColorIndex >= AvatarData.instance.clothesColors.Count)
            {
                avatar.clothesColorIndex = 1;
            }
            else if (avatar.clothesColorIndex < 1)
            {
                avatar.clothesColorIndex = AvatarData.instance.clothesColors.Count - 1;
            }

            clothescolorTitle.text = Loc.Key("ui_clothescolor") + " " + avatar.clothesColorIndex;

            UpdateAvatar();
        }

        /// <summary>
        /// Redraws the avatar from playerData, so every Change method edits the stored avatar first
        /// and then calls this.
        /// </summary>
        public void UpdateAvatar()
        {
            avatar.DisplayAvatar(playerData.playerAgent.avatar, 50, "");
            CheckIfDone();
        }

        /// <summary>
        /// Stores the city and copies its country into both playerData and playerAgent. The country
        /// is what the random name pickers read, so the random name buttons are shown only once it
        /// is set.
        /// </summary>
        public void UpdateCity(string cityID)
        {
            playerData.cityID = cityID;
            City city = DataFinder.FindCity(playerData.cityID);

            playerData.countryID = city.countryID;
            playerData.playerAgent.countryID = city.countryID;
            cityText.text = Loc.Key(DataFinder.FindCity(cityID).title);
            randomFirstNameButton.SetActive(true);
            randomLastNameButton.SetActive(true);
            CheckIfDone();
        }

        public void UpdateAgencyName()
        {
            playerData.playerAgent.agencyName = agencyName.text;
            CheckIfDone();
        }

        /// <summary>
        /// Indexes the logos and colors lists directly, so agencyLogoIndex and agencyLogoColor must
        /// already lie within the list bounds.
        /// </summary>
        public void UpdateAgencyLogo()
        {
            agencyLogo.sprite = null;
            agencyLogo.sprite = LogoData.instance.logos[playerData.playerAgent.agencyLogoIndex];
            agencyLogo.color = LogoData.instance.colors[playerData.playerAgent.agencyLogoColor];
            CheckIfDone();
        }

        public void RandomizeAgencyLogo()
        {
            // Range with int arguments excludes the upper bound, so both picks are valid list
            // indexes and may include 0.
            playerData.playerAgent.agencyLogoIndex = UnityEngine.Random.Range(0, LogoData.instance.logos.Count);
            playerData.playerAgent.agencyLogoColor = UnityEngine.Random.Range(0, LogoData.instance.colors.Count);
            UpdateAgencyLogo();
            CheckIfDone();
        }

        /// <summary>
        /// Stepping wraps within 1 to Count-1 in the same way as the avatar selectors.
        /// </summary>
        public void ChangeAgencyLogo(int upDown)
        {
            playerData.playerAgent.agencyLogoIndex += upDown;
            if (playerData.playerAgent.agencyLogoIndex >= LogoData.instance.logos.Count)
            {
                playerData.playerAgent.agencyLogoIndex = 1;
            }
            else if (playerData.playerAgent.agencyLogoIndex < 1)
            {
                playerData.playerAgent.agencyLogoIndex = LogoData.instance.logos.Count - 1;
            }
            UpdateAgencyLogo();
            CheckIfDone();
        }

        public void ChangeAgencyColor(int upDown)
        {
            playerData.playerAgent.agencyLogoColor += upDown;
            if (playerData.playerAgent.agencyLogoColor >= LogoData.instance.colors.Count)
            {
                playerData.playerAgent.agencyLogoColor = 1;
            }
            else if (playerData.playerAgent.agencyLogoColor < 1)
            {
                playerData.playerAgent.agencyLogoColor = LogoData.instance.colors.Count - 1;
            }
            UpdateAgencyLogo();
            CheckIfDone();
        }

        /// <summary>
        /// Clamps the starting year to 2000–2030. For example, 2029 plus 5 gives 2034, which is
        /// stored as 2030.
        /// </summary>
        public void ChangeStartingYear(int amount)
        {
            playerData.currentYear += amount;

            if (playerData.currentYear >= 2030)
            {
                playerData.currentYear = 2030;
            }
            else if (playerData.currentYear <= 2000)
            {
                playerData.currentYear = 2000;
            }

            UpdateStartingYear();
        }

        /// <summary>
        /// Only refreshes the label; the year value itself is changed only by ChangeStartingYear.
        /// </summary>
        public void UpdateStartingYear()
        {
            startingYear.text = playerData.currentYear.ToString();
        }

        public void Mods()
        {
        }

        /// <summary>
        /// Reports whether every required field is filled. The agency name, first name, last name
        /// and gender are tested only against the empty string, while cityID fails on both null and
        /// empty. Only PlayGame acts on the result.
        /// </summary>
        public bool CheckIfDone()
        {
            bool isDone = false;

            if (playerData.playerAgent.agencyName != "" && playerData.playerAgent.firstName != "" && playerData.playerAgent.lastName != "" && playerData.playerAgent.gender != "" && playerData.playerAgent.avatar != null && !string.IsNullOrEmpty(playerData.cityID))
            {
                isDone = true;
            }

            return isDone;
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        public void PlayGame()
        {
            // The result decides between starting the game and showing a localized "not complete"
            // pop-up.
            if (CheckIfDone())
            {
                playerSummary.fullName = playerData.playerAgent.firstName + " " + playerData.playerAgent.lastName;
                playerSummary.avatar = playerData.playerAgent.avatar;
                playerSummary.city = playerData.cityID;

                // The summary key joins "Summary" and the slot number, for example slot 2 gives
                // "Summary2".
                SaveGame.Save("Summary" + slot, playerSummary);

                City playerCity = DataFinder.FindCity(playerData.cityID);
                // Sends an analytics event for the chosen city with its unlock level, pack and id.
                UnityEngine.Analytics.AnalyticsEvent.Custom("city_played", new Dictionary<string, object>
                {
                    {"city_level", playerCity.unlocks },
                    {"city_pack", playerCity.pack },
                    {"city_name", playerCity.id }
                });

                // The panel is hidden before the game is started with the slot and the finished
                // playerData.
                Close();
                StartUpManager.StartUpGame(slot, playerData);
            }
            else
            {
                popUp.OpenAndLoc( "ui_creatornotcomplete");
            }
        }
    }
}
