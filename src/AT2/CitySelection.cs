/*
 * Drives a city-picker menu. FilterCities shows only the buttons whose GameObject name matches a
 * city id in DataManager data, and enables each one by a per-pack PlayerPrefs value. OpenCity
 * fills the detail sheet and remembers the chosen id. SelectCity then hands that id to
 * PlayerCreatorDisplay.UpdateCity and hides both panels. OpenCity must run before SelectCity,
 * because selectedCity is only set there.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using QuateNix;

namespace AT2
{
    public class CitySelection : MonoBehaviour
    {
        [SerializeField] public PlayerCreatorDisplay playerCreation;
        [SerializeField] public List<Button> citiesList; // Contains the city UI elements

        [SerializeField] public GameObject citySheet;
        [SerializeField] public TextMeshProUGUI cityTitle;
        [SerializeField] public TextMeshProUGUI cityDescription;
        [SerializeField] public Slider difficulty;
        [SerializeField] public TextMeshProUGUI formats;
        [SerializeField] public TextMeshProUGUI favgenre;
        [SerializeField] public Slider stars;
        [SerializeField] public GameObject completed;
        public string selectedCity; // Using ID so it's easy to retrieve when necessary

        /// <summary>
        /// Hides any detail sheet left open from an earlier visit and refreshes the button states
        /// before the menu becomes visible, so no stale lock state is shown.
        /// </summary>
        public void OpenCitySelection()
        {
            citySheet.SetActive(false);
            FilterCities();
            gameObject.SetActive(true);
        }

        public void FilterCities()
        {
            foreach (Button button in citiesList) {
                string cityID = button.gameObject.name;
                if (DataManager.dataContainer.cities.Exists(x => x.id == cityID)) { // If the city exists in our list, we allow it
                    button.gameObject.SetActive(true);
                    City cityData = DataFinder.FindCity(cityID);
                    // If the pack it's not in the list of PlayerPrefs, we create one
                    if (!PlayerPrefs.HasKey(cityData.pack)) {
                        // A pack seen for the first time starts at 1. A city with unlocks 1 is
                        // then playable at once, while unlocks 3 stays locked until the stored
                        // value reaches 3.
                        PlayerPrefs.SetInt(cityData.pack, 1);
                    }
                    // If the "unlocker" is higher than our completion percentage in the pack, we can't enter
                    button.interactable = cityData.unlocks <= PlayerPrefs.GetInt(cityData.pack);
                }
                else { 
                    button.gameObject.SetActive(false);
                }
            }
        }

        public void OpenCity(string cityID)
        {
            City city = DataManager.dataContainer.cities.Find(x => x.id == cityID);

            // PlayerPrefs.GetInt returns 0 for a missing key, so a city with no stored value shows
            // no completed mark.
            completed.SetActive(PlayerPrefs.GetInt(city.id) == 1);
            cityTitle.text = Loc.Key(city.title);
            cityDescription.text = Loc.Key(city.description);
            difficulty.value = city.difficulty;
            stars.value = city.maxStars;
            formats.text = "";
            foreach (string format in city.studioFormats) {
                // Each localized format name is followed by three spaces, and the last one keeps
                // its trailing spaces.
                formats.text += Loc.Key("for_" + format) + "   ";
            }
            favgenre.text = Loc.Key("genre_" + city.favGenre);

            citySheet.SetActive(true);
            // Stored last, so a SelectCity call always uses the city whose sheet was filled most
            // recently.
            selectedCity = cityID;
        }

        public void SelectCity()
        {
            playerCreation.UpdateCity(selectedCity);
            gameObject.SetActive(false);
            citySheet.SetActive(false);
        }

        public void Exit()
        {
            gameObject.SetActive(false);
            citySheet.SetActive(false);
        }
    }

}
