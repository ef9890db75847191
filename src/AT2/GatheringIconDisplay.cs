/*
 * Draws one gathering card and handles its envelope, pay and open buttons. UpdateDisplay shows the
 * host's icon, one guest sprite per guest, stars and the button state. PayGathering takes the fee,
 * opens the gathering window and then redraws the card.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace AT2
{
    public class GatheringIconDisplay : MonoBehaviour
    {
        public Gathering gathering;
        public ActorIconDisplay actorIcon;
        public DirectorIconDisplay directorIcon;
        public StudioIconDisplay studioIcon;
        public UnityEngine.UI.Image otherIcon;
        public TextMeshProUGUI title;
        public TextMeshProUGUI description;
        public Slider stars;
        public GameObject closedButton;
        public GameObject openButton;
        public GameObject payButton;
        public TextMeshProUGUI entryFee;

        public void UpdateDisplay(Gathering newGathering)
        {

            this.gathering = newGathering;
            this.title.text = QuateNix.Loc.Key(gathering.title);
            string description = "";
            int totalCount = gathering.guests.Count;

            // One sprite tag per guest, so three guests give three "<sprite=4>" tags.
            for (int i = 0; i < totalCount; i++)
            {
                description = "" + description + "<sprite=4>";
            }

            this.description.text = description;
            this.stars.value = gathering.stars;
            // Every host icon is hidden first, so a reused card never shows two hosts.
            this.actorIcon.gameObject.SetActive(false);
            this.directorIcon.gameObject.SetActive(false);
            this.studioIcon.gameObject.SetActive(false);
            this.otherIcon.gameObject.SetActive(false);

            if (gathering.hostType == "actor")
            {
                this.actorIcon.gameObject.SetActive(true);
                // The host index is passed to the matching icon display, which reads its own
                // player data.
                this.actorIcon.UpdateDisplay(gathering.hostIndex);
            }
            else if (gathering.hostType == "director")
            {
                this.directorIcon.gameObject.SetActive(true);
                this.directorIcon.UpdateDisplay(gathering.hostIndex);
            }
            else if (gathering.hostType == "studio")
            {
                this.studioIcon.gameObject.SetActive(true);
                this.studioIcon.UpdateDisplay(gathering.hostIndex);
            }
            else
            {
                this.otherIcon.gameObject.SetActive(true);
            }

            if (gathering.open)
            {
                this.closedButton.SetActive(false);
            }
            else
            {
                this.closedButton.SetActive(true);
            }

            // A paid gathering or one with no fee shows the open button. Otherwise the pay button
            // shows the localized "ui_pay" text followed by a minus sign and the fee.
            if(gathering.paid || gathering.entryFee == 0)
            {
                this.payButton.SetActive(false);
                this.openButton.SetActive(true);
            }
            else
            {
                this.payButton.SetActive(true);
                this.openButton.SetActive(false);
                this.entryFee.text = QuateNix.Loc.Key("ui_pay") + " -" + Formulas.ShowCurrency(gathering.entryFee);
            }
        }

        public void OpenEnvelope()
        {
            // Only the open flag and the closed cover change; the card is not redrawn.
            this.gathering.open = true;
            this.closedButton.SetActive(false);
        }

        /// <summary>
        /// Takes the fee from the player's cash without any balance check and marks the gathering
        /// paid, then opens the gathering and redraws the card, which now shows the open button.
        /// </summary>
        public void PayGathering()
        {
            PlayerData.instance.cash -= gathering.entryFee;
            gathering.paid = true;
            WindowManager.instance.hud.UpdateDisplay();
            // The gathering window opens first and the card is redrawn afterward, which swaps the
            // pay button for the open button.
            this.OpenGathering();
            this.UpdateDisplay(gathering);
        }

        public void OpenGathering()
        {
            WindowManager.instance.gatheringDisplay.Open(this.gathering);
        }
    }
}
