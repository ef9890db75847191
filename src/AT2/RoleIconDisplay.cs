/*
 * Renders one role as a card. Open takes the role from PlayerData by index, and UpdateDisplay
 * fills the name, gender mark, age range, star sliders, skill icon and role type. With full set it
 * also shows the first queued audition actor and swaps the add and remove buttons. AddActor opens
 * actor selection on the project sheet when hired actors exist, and RemoveActor takes the queued
 * actor off the audition.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

namespace AT2
{
    public class RoleIconDisplay : MonoBehaviour
    {
        [SerializeField] public Role role;

        // General
        [SerializeField] public TextMeshProUGUI firstName;
        [SerializeField] public GameObject male;
        [SerializeField] public GameObject female;
        [SerializeField] public TextMeshProUGUI ageRange;
        [SerializeField] public Slider minStars;
        [SerializeField] public Slider maxStars;

        [SerializeField] public GameObject singing;
        [SerializeField] public GameObject dancing;
        [SerializeField] public GameObject riding;
        [SerializeField] public GameObject combat;
        [SerializeField] public GameObject accents;

        [SerializeField] public TextMeshProUGUI roleType;

        // Sub-objects  
        [SerializeField] public ActorIconDisplay actorIcon;
        [SerializeField] public GameObject chancesObject;
        [SerializeField] public GameObject auditioning;
        [SerializeField] public TextMeshProUGUI chancesText;
        [SerializeField] public GameObject addActorButton;
        [SerializeField] public GameObject starred;
        [SerializeField] public GameObject removeActorButton ;


        public void Open(int roleIndex, bool full = true)
        {
            role = PlayerData.instance.roles[roleIndex];
            UpdateDisplay(full);

            gameObject.SetActive(true);
        }

        public void UpdateDisplay(bool full = true)
        {
            firstName.text = Loc.Key(role.firstName);
            male.SetActive(role.gender == "male");
            female.SetActive(role.gender == "female");
            ageRange.text = role.minAge + "-" + role.maxAge;

            minStars.value = role.minStars;
            maxStars.value = role.maxStars;

            // role.skill holds a single name, so at most one of the five icons is shown. An empty
            // or unlisted name shows none.
            singing.SetActive(role.skill == "singing");
            dancing.SetActive(role.skill == "dancing");
            riding.SetActive(role.skill == "riding");
            combat.SetActive(role.skill == "combat");
            accents.SetActive(role.skill == "accents");

            roleType.text = Loc.Key("ui_" + role.roleType);
            
            // With full false, the actor icon and the add, remove and auditioning objects keep
            // whatever state they had before.
            if (full) {
                if (role.auditionedActorsIndex.Count > 0) {
                    actorIcon.UpdateDisplay(role.auditionedActorsIndex[0]);
                    removeActorButton.SetActive(true);
                    addActorButton.SetActive(false);
                    auditioning.SetActive(true);
                }
                else {
                    removeActorButton.SetActive(false);
                    addActorButton.SetActive(true);
                    auditioning.SetActive(false);

                }

            }

            // The star mark follows whether the role's favourite actor is among the hired actors,
            // and it is updated whatever full is.
            starred.SetActive(PlayerData.instance.ExistsHiredActor(role.favActorIndex));

        }

        public void AddActor()
        {
            if (PlayerData.instance.hiredActors.Count > 0) {
                WindowManager.instance.studioSheet.projectSheet.ShowActorSelection(role.index);
            }
            else {
                WindowManager.instance.popUp.Open(Loc.Key("ui_nohiredactors"));
            }
        }

        public void RemoveActor()
        {
            // Reads the first queued actor, so the queue must not be empty. UpdateDisplay(true)
            // shows the remove button only in that case, and the refresh afterwards flips the
            // buttons back.
            RoleController.RemoveActorFromAudition(role.auditionedActorsIndex[0], role.index);
            UpdateDisplay();
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
