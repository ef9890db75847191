/*
 * Drives the agent skill tree panel, which unlocks skills by tree name and slot position rather
 * than through AgentSkill objects. OpenDisplay copies the player's skill tree and refreshes every
 * slot icon in the five lists. A slot icon calls OpenConfirmation, which stores the chosen tree
 * and position and shows that slot's title, description and cost. UnlockSkill reads that stored
 * selection, so it must come after OpenConfirmation. A successful unlock charges cash, raises that
 * tree's level on the player agent, runs the slot's action and refreshes the icons, which moves
 * the available slot one step along.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using QuateNix;

namespace AT2
{
    public class AgentSkillDisplay : MonoBehaviour
    {
        /// <summary>
        /// This is set from PlayerData on open, but the methods below read
        /// PlayerData.instance.skillTree directly.
        /// </summary>
        public SkillTree skillTree;
        /// <summary>
        /// These hold the selection that OpenConfirmation writes and UnlockSkill reads.
        /// </summary>
        public string selectedTree;
        public int selectedPosition;

        /// <summary>
        /// Icon slots for each tree, assigned in the inspector. UpdateDisplay refreshes each one.
        /// </summary>
        public List<AgentSkillIconDisplay> booking;
        public List<AgentSkillIconDisplay> managment;
        public List<AgentSkillIconDisplay> negotiation;
        public List<AgentSkillIconDisplay> charisma;
        public List<AgentSkillIconDisplay> scouting;

        [Space]
        public GameObject confirmationWindow;

        public GameObject confirmationButton;
        public TextMeshProUGUI confirmationButtonText;
        public TextMeshProUGUI skillTitle;
        public TextMeshProUGUI skillDescription;

        // Show
        public void OpenDisplay()
        {
            skillTree = PlayerData.instance.skillTree;

            // Update display
            UpdateDisplay();

            // Open
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Refreshes all slot icons from the current tree levels and then hides the confirmation
        /// window, so the refresh after an unlock also closes it.
        /// </summary>
        public void UpdateDisplay()
        {
            foreach (AgentSkillIconDisplay agentSkillDisplay in booking)
            {
                agentSkillDisplay.UpdateDisplay();
            }

            foreach (AgentSkillIconDisplay agentSkillDisplay in managment)
            {
                agentSkillDisplay.UpdateDisplay();
            }

            foreach (AgentSkillIconDisplay agentSkillDisplay in negotiation)
            {
                agentSkillDisplay.UpdateDisplay();
            }

            foreach (AgentSkillIconDisplay agentSkillDisplay in charisma)
            {
                agentSkillDisplay.UpdateDisplay();
            }

            foreach (AgentSkillIconDisplay agentSkillDisplay in scouting)
            {
                agentSkillDisplay.UpdateDisplay();
            }

            // Close confirmation
            confirmationWindow.SetActive(false);
        }

        /// <summary>
        /// Shows title, cost and description for one slot; the position indexes both the tree
        /// lists and the cost formula.
        /// </summary>
        public void OpenConfirmation(string tree, int position)
        {
            selectedTree = tree;
            selectedPosition = position;

            List<string> treeDescriptions = new List<string>();
            List<string> treeTitles = new List<string>();

            // tree must be one of the five names. Any other value leaves both lists empty, and the
            // position lookup below throws.
            switch(tree)
            {
                case "booking":
                    treeDescriptions = PlayerData.instance.skillTree.bookingDescriptions;
                    treeTitles = PlayerData.instance.skillTree.bookingTitles;
                break;

                case "management":
                    treeDescriptions = PlayerData.instance.skillTree.managementDescriptions;
                    treeTitles = PlayerData.instance.skillTree.managementTitles;
                break;

                case "negotiation":
                    treeDescriptions = PlayerData.instance.skillTree.negotiationDescriptions;
                    treeTitles = PlayerData.instance.skillTree.negotiationTitles;
                break;

                case "charisma":
                    treeDescriptions = PlayerData.instance.skillTree.charismaDescriptions;
                    treeTitles = PlayerData.instance.skillTree.charismaTitles;
                break;

                case "scouting":
                    treeDescriptions = PlayerData.instance.skillTree.scoutingDescriptions;
                    treeTitles = PlayerData.instance.skillTree.scoutingTitles;
                break;
            }
            
            // Show stuff
            skillTitle.text = Loc.Key(treeTitles[position]);
            skillDescription.text = Loc.Key(treeDescriptions[position]);
            // The cost call is given only the position and not the tree, so the same slot number
            // gets the same cost call in every tree. The leading minus shows the amount as a
            // charge.
            confirmationButtonText.text = " -" + Formulas.ShowCurrency(Formulas.AgentSkillCashCost(position));

            // Show window
            confirmationButton.SetActive(true);
            confirmationWindow.SetActive(true);
        }

        /// <summary>
        /// Buys the slot chosen by the last OpenConfirmation. Cash must be at least the cost, and
        /// an equal amount is enough. Otherwise a pop-up explains and nothing changes.
        /// </summary>
        public void UnlockSkill()
        {
            string skillActionID = "";

            // Check if passes all the requirements
            if (Formulas.AgentSkillCashCost(selectedPosition) <= PlayerData.instance.cash)
            {
                // Remove costs
                AgentController.RemoveCash(Formulas.AgentSkillCashCost(selectedPosition));
                
                // Raising the tree's level is what makes AgentSkillIconDisplay show this slot as
                // owned and the next slot as available. Example: with booking level 1, buying slot
                // 1 raises the level to 2, so slot 2 now shows as available.
                switch (selectedTree)
                {
                    case "booking":
                        skillActionID = PlayerData.instance.skillTree.bookingActions[selectedPosition];
                        PlayerData.instance.playerAgent.bookingLevel++;
                        break;

                    case "management":
                        skillActionID = PlayerData.instance.skillTree.managementActions[selectedPosition];
                        PlayerData.instance.playerAgent.managementLevel++;
                        break;

                    case "negotiation":
                        skillActionID = PlayerData.instance.skillTree.negotiationActions[selectedPosition];
                        PlayerData.instance.playerAgent.negotiationLevel++;
                        break;

                    case "charisma":
                        skillActionID = PlayerData.instance.skillTree.charismaActions[selectedPosition];
                        PlayerData.instance.playerAgent.charismaLevel++;
                        break;

                    case "scouting":
                        skillActionID = PlayerData.instance.skillTree.scoutingActions[selectedPosition];
                        PlayerData.instance.playerAgent.scoutingLevel++;
                        break;
                }

                // This fires on every purchase, not only the first.
                Achievements.TriggerAchievement("SKILLS_FIRST");

                // Make changes
                Actions.TriggerAction(skillActionID);

                // Update display
                UpdateDisplay();
            }
            else
            {
                WindowManager.instance.popUp.Open(Loc.Key("ui_notenoughforskill"));
            }
        }

        /// <summary>
        /// The main menu is refreshed before this panel hides.
        /// </summary>
        public void CloseDisplay()
        {
            WindowManager.instance.mainMenu.UpdateDisplay();

            gameObject.SetActive(false);
        }
    }
}
