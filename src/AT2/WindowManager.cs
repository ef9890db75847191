/*
 * Scene-wide registry of UI panels, reached through the static instance set in Awake, with
 * CloseAll to hide the working panels at once.
 */
using UnityEngine;

namespace AT2
{
    public class WindowManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so other scripts can use it only after this object has awoken.
        /// </summary>
        public static WindowManager instance;

        [Header("Start Up")]
        public Cheats cheatScreen;
        public StartMenuDisplay startMenu;

        [Space]
        public MainMenuDisplay mainMenu;

        [Header("Displays")]
        public AgencyDisplay agencyScreen;
        /// <summary>
        /// The skill sheet that AgentSkillIconDisplay calls into.
        /// </summary>
        public AgentSkillDisplay agentSkillsSheet;
        /// <summary>
        /// Used by NewsItemDisplay to delete items.
        /// </summary>
        public NewsDisplay newsDisplay;
        public GatheringDisplay gatheringDisplay;

        [Header("Others Sheet")]
        public ContactsDisplay contactsSheet;

        [Header("Studios Sheet")]
        public JobsDisplay jobsSheet;
        public StudioDisplay studioSheet;
        public ProjectSummaryDisplay projectSummarySheet;
        public DirectorDisplay directorSheet;

        [Header("Actors Sheet")]
        public ActorDisplay actorSheet;
        public ContractDisplay contractSheet;

        [Header("Other Sheets")]
        public DilemmaDisplay dilemmaSheet;
        public FestivalDisplay festivalDisplay;

        [Header("Others")]
        public PopUpDisplay popUp;

        [Header("HUD")]
        public HUDDisplay hud;

        [Header("Other Displays")]
        public NextTurnDisplay nextTurn;
        public LoadingScreenDisplay loadingScreen;
        public OptionsMenu optionsMenu;

        /// <summary>
        /// Panels start hidden because CloseAll runs on wake. Every field it touches must be
        /// assigned in the inspector, or this call fails.
        /// </summary>
        private void Awake()
        {
            instance = this;
            CloseAll();
        }

        /// <summary>
        /// Hides every panel except the start menu, main menu, HUD and loading screen. The cheat
        /// screen closes through its own method. StartUpManager calls this after opening the main
        /// menu, which therefore stays open.
        /// </summary>
        public void CloseAll()
        {
            cheatScreen.CloseCheats();

            agencyScreen.gameObject.SetActive(false);
            agentSkillsSheet.gameObject.SetActive(false);

            contactsSheet.gameObject.SetActive(false);

            jobsSheet.gameObject.SetActive(false);

            actorSheet.gameObject.SetActive(false);
            contractSheet.gameObject.SetActive(false);

            studioSheet.gameObject.SetActive(false);
            projectSummarySheet.gameObject.SetActive(false);
            directorSheet.gameObject.SetActive(false);

            // Other displays
            newsDisplay.gameObject.SetActive(false);

            // Other sheets
            gatheringDisplay.gameObject.SetActive(false);
            dilemmaSheet.gameObject.SetActive(false);
            festivalDisplay.gameObject.SetActive(false);

            // Others
            popUp.gameObject.SetActive(false);
            nextTurn.gameObject.SetActive(false);
            optionsMenu.gameObject.SetActive(false);
        }
    }
}
