/*
 * Shows the player's contacts as a grid of icons, one list at a time: directors or studios. Open
 * starts on studios, and UpdateDisplay writes the count header before calling PopulateList.
 * PopulateList clears the previous icons through ResetList, then instantiates one icon per contact
 * and empty placeholders up to the agent's limit. Every spawned object goes into iconsToDelete, so
 * the next rebuild can destroy it. Close refreshes the main menu before hiding this window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using QuateNix;

namespace AT2 {
    public class ContactsDisplay : MonoBehaviour
    {

        /// <summary>
        /// Current list, "directors" or "studios"; an empty argument to PopulateList keeps it, and
        /// any other value shows no icons and no placeholders.
        /// </summary>
        public string filter;

        public TextMeshProUGUI header;

        public GameObject container;
        public GameObject actorIconPrefab;
        public GameObject directorIconPrefab;
        public GameObject studioIconPrefab;
        public GameObject emptyPrefab;

        public List<GameObject> iconsToDelete = new List<GameObject>();

        public void Open()
        {
            UpdateDisplay("studios");
            WindowManager.instance.CloseAll();
            gameObject.SetActive(true);
        }

        public void UpdateDisplay(string newFilter = "")
        {
            // The header sums both kinds whichever list is open, e.g. 3 directors and 2 studios
            // against limits 5 and 4 shows "5/9".
            int current = PlayerData.instance.contactsDirectors.Count + PlayerData.instance.contactsStudios.Count;
            int max = PlayerData.instance.playerAgent.maxContactDirectors + PlayerData.instance.playerAgent.maxContactStudios;
            header.text = Loc.Key("ui_contacts") + " " + current.ToString() + "/" + max.ToString();

            PopulateList(newFilter);
        }

        public void PopulateList(string newFilter = "")
        {
            if(newFilter != ""){
                filter = newFilter;
            }

            ResetList();

            int emptySpace = 0;            

            if(filter == "directors"){
                foreach(int directorIndex in PlayerData.instance.contactsDirectors){
                    GameObject iconObject = Instantiate(directorIconPrefab, container.transform);
                    iconObject.GetComponent<DirectorIconDisplay>().UpdateDisplay(directorIndex);
                    iconsToDelete.Add(iconObject);
                }
                // Free slots drawn as empty placeholders; if the contacts outnumber the limit this
                // goes negative and the loop below adds nothing.
                emptySpace = PlayerData.instance.playerAgent.maxContactDirectors - PlayerData.instance.contactsDirectors.Count;
            }
            else if(filter == "studios"){
                foreach(int studioIndex in PlayerData.instance.contactsStudios){
                    GameObject iconObject = Instantiate(studioIconPrefab, container.transform);
                    iconObject.GetComponent<StudioIconDisplay>().UpdateDisplay(studioIndex);
                    iconsToDelete.Add(iconObject);
                }
                emptySpace = PlayerData.instance.playerAgent.maxContactStudios - PlayerData.instance.contactsStudios.Count;
            }

            for(int i =0; i < emptySpace; i++){
                GameObject iconObject = Instantiate(emptyPrefab, container.transform);
                iconsToDelete.Add(iconObject);
            }

            // Puts the container's x back to 0 after each rebuild, keeping y and z.
            container.transform.position = new Vector3(0f, container.transform.position.y, container.transform.position.z);
        }

        public void ResetList()
        {
            if(iconsToDelete.Count > 0){
                foreach(GameObject icon in iconsToDelete){
                    Destroy(icon.gameObject);
                }
                iconsToDelete.Clear();
            }
        }

        public void Close()
        {
            WindowManager.instance.mainMenu.UpdateDisplay();
            gameObject.SetActive(false);
        }
    }
}
