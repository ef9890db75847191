/*
 * Shows the player's agency: its name, city, logo, stars and the agent's own profile. Open and
 * Close both close the agent skills sheet, so the two panels are not left open together. Open
 * refreshes the content before showing the panel.
 */
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using TMPro;

namespace AT2
{
    public class AgencyDisplay : MonoBehaviour
    {
        public TextMeshProUGUI agencyName;
        public TextMeshProUGUI city;
        public Image logo;
        public Slider stars;
        public TextMeshProUGUI fullName;
        public TextMeshProUGUI age;
        public AvatarDisplay avatar;

        public void Open()
        {
            WindowManager.instance.agentSkillsSheet.CloseDisplay();
            UpdateDisplay();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay()
        {
            Agent agent = PlayerData.instance.playerAgent;

            agencyName.text = agent.agencyName;
            city.text = Loc.Key(DataFinder.FindCity(PlayerData.instance.cityID).title);

            logo.sprite = null;
            // The logo index and the color index point into LogoData's two separate lists.
            logo.sprite = LogoData.instance.logos[agent.agencyLogoIndex];
            logo.color = LogoData.instance.colors[agent.agencyLogoColor];

            // The agent's stars go straight into the slider, so the slider's range has to fit the
            // star scale.
            stars.value = agent.stars;
            fullName.text = agent.firstName + " " + agent.lastName;
            age.text = Loc.Key("ui_age") + " " + agent.age;
            // A fixed 70 is passed where DirectorDisplay passes a director's opinion.
            avatar.DisplayAvatar(agent.avatar, 70);
        }

        public void Close()
        {
            gameObject.SetActive(false);
            WindowManager.instance.agentSkillsSheet.CloseDisplay();
        }
    }
}
