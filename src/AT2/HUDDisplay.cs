/*
 * Refreshes the top bar from PlayerData.instance, covering cash, date, agent stars and which
 * buttons show. It then makes the bar itself visible.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace AT2{
    public class HUDDisplay : MonoBehaviour{
        public TextMeshProUGUI cash;
        public TextMeshProUGUI time;
        public Slider stars;

        public GameObject agencyButton;
        public GameObject cheatButton;
        public GameObject nextWeekButton;
        public GameObject contactsButton;
        public GameObject newsButton;

        public void UpdateDisplay(){
            cash.text = Formulas.ShowCurrency(PlayerData.instance.cash);
            time.text = TimeController.ShowTime(PlayerData.instance.currentWeek, PlayerData.instance.currentYear);
            stars.value = PlayerData.instance.playerAgent.stars;

            contactsButton.SetActive(true);
            // The news button appears only while there is at least one news item.
            newsButton.SetActive(PlayerData.instance.news.Count > 0);

            gameObject.SetActive(true);
        }
    }
}
