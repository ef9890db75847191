/*
 * Fills a small actor card from PlayerData.instance.actors and opens the full actor sheet when
 * clicked, using the index stored in the Actor it last showed.
 */
using UnityEngine;
using TMPro;
using QuateNix;
using UnityEngine.UI;

namespace AT2
{
    public class ActorIconDisplay : MonoBehaviour
    {
        public Actor actor;
    	public TextMeshProUGUI fullName;
    	public AvatarDisplay avatar;
        public Slider stars;
        public GameObject busy;
        public Image goodNotification;
        public Image neutralNotification;
        public Image badNotification;
        public TextMeshProUGUI awayText;
        public GameObject away;

        public void UpdateDisplay(int actorIndex)
        {
            this.actor = PlayerData.instance.actors[actorIndex];
            // Shortens the surname to its initial, so "Ann Lee" becomes "Ann L."; lastName must
            // have at least one character.
            this.fullName.text = actor.firstName + " " + actor.lastName.Substring(0, 1) + ".";
            this.avatar.DisplayAvatar(actor.avatar, actor.opinion, "");
            this.stars.value = actor.stars;

            // The busy marker shows only for hired actors.
            this.busy.SetActive(actor.hired && actor.busy);

            this.goodNotification.gameObject.SetActive(actor.chatMessage == "green");
            this.neutralNotification.gameObject.SetActive(actor.chatMessage == "blue");
            this.badNotification.gameObject.SetActive(actor.chatMessage == "red");

            // The text is set even when the actor is not away; the next line hides the whole badge
            // in that case.
            this.awayText.text = QuateNix.Loc.Key("away_" + actor.away);
            this.away.SetActive(actor.away != "");
        }

        public void OpenActorSheet()
        {
            WindowManager.instance.actorSheet.OpenSheet(actor.index);
        }
    }
}
