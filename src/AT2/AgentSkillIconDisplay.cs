/*
 * Shows one slot of a skill tree as owned, available or locked by comparing its position with the
 * player agent's level in that tree. Slots past the end of the tree's title list are hidden.
 * Clicking the slot hands its tree and position to the skill sheet's confirmation.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using QuateNix;

namespace AT2
{
    public class AgentSkillIconDisplay : MonoBehaviour
    {
        /// <summary>
        /// Must be one of booking, management, negotiation, charisma or scouting. Any other value
        /// leaves the title list empty, so a slot with a non-negative position hides.
        /// </summary>
        public string tree;
        public int position;

        public GameObject have;
        public GameObject available;
        public GameObject locked;

        public TextMeshProUGUI title;
        public Sprite icon;

        public void OpenDisplay()
        {
            UpdateDisplay();
        }

        public void UpdateDisplay()
        {
            // Check tree type
            List<string> titles = new List<string>();
            int currentLevel = 0;

            switch(tree)
            {
                case "booking":
                    titles = PlayerData.instance.skillTree.bookingTitles;
                    currentLevel = PlayerData.instance.playerAgent.bookingLevel;
                break;

                case "management":
                    titles = PlayerData.instance.skillTree.managementTitles;
                    currentLevel = PlayerData.instance.playerAgent.managementLevel;
                    break;

                case "negotiation":
                    titles = PlayerData.instance.skillTree.negotiationTitles;
                    currentLevel = PlayerData.instance.playerAgent.negotiationLevel;
                    break;

                case "charisma":
                    titles = PlayerData.instance.skillTree.charismaTitles;
                    currentLevel = PlayerData.instance.playerAgent.charismaLevel;
                    break;

                case "scouting":
                    titles = PlayerData.instance.skillTree.scoutingTitles;
                    currentLevel = PlayerData.instance.playerAgent.scoutingLevel;
                    break;
            }

            // Set the current title based on array
            if(position < titles.Count)
            {
                // Set title
                title.text = Loc.Key(titles[position]);

                // Check if player has unlocked somehow
                have.gameObject.SetActive(position < currentLevel);

                // Check if player can unlock this
                available.gameObject.SetActive(position == currentLevel);

                locked.gameObject.SetActive(position > currentLevel);
                // This re-shows a slot that an earlier refresh may have hidden.
                gameObject.SetActive(true);
            }
            else
            {
                // A position at or past the title count hides the icon.
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Routes through WindowManager to the single skill sheet.
        /// </summary>
        public void OpenConfirmation()
        {
            WindowManager.instance.agentSkillsSheet.OpenConfirmation(tree, position);
        }
    }
}
