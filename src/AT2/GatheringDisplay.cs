/*
 * Shows one gathering as a panel with its localized title, a background picked by image index, and
 * a row of guest icons rebuilt on each refresh. Open stores the gathering first, because
 * UpdateDisplay and PopulateList read it. Each spawned icon is recorded so the next refresh can
 * destroy it before spawning new ones.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

namespace AT2{
public class GatheringDisplay : MonoBehaviour {
    public Gathering gathering;
    public TextMeshProUGUI title;
    public Image background;
    public GameObject container;
    public GameObject guestIconPrefab;
    /// <summary>
    /// Icons spawned by the last PopulateList; they are destroyed and the list is cleared at the
    /// start of the next one.
    /// </summary>
    public List<GameObject> iconsToDelete =new List<GameObject>();

    public void Open(Gathering newGathering){
        gathering = newGathering;
        UpdateDisplay();
        gameObject.SetActive(true);

        Achievements.TriggerAchievement("GATHERING_FIRST");
        if(gathering.id=="birthdayparty"){
            Achievements.TriggerAchievement("GATHERING_BIRTHDAY");
        }
    }
    public void UpdateDisplay(){
        title.text = QuateNix.Loc.Key(gathering.title);
        background.sprite = ImagesData.instance.gatheringImages[gathering.imageIndex];
        PopulateList();
    }

    public void PopulateList(){
        DeleteAllIconsInList(iconsToDelete);
        foreach (Guest guest in gathering.guests) {
            GameObject iconClone = Instantiate(guestIconPrefab, container.transform);
            iconClone.GetComponent<GuestIconDisplay>().Open(guest, gathering);
            iconsToDelete.Add(iconClone);
        }
        // Sets the container's x back to 0 so a rebuilt list starts at its left edge instead of at
        // its previous offset.
        container.transform.position = new Vector3(0,container.transform.position.y,container.transform.position.z);
    }

    public void DeleteAllIconsInList(List<GameObject> iconList){
        if(iconList.Count>0){
            foreach(GameObject icon in iconList){
                Destroy(icon.gameObject);
            }
        }
        iconList.Clear();
    }

    public void Close(){
        gameObject.SetActive(false);
    }
}
}
