/*
 * Holds Inspector-assigned widgets for a role detail panel together with the index of the role it
 * shows. Open records that index before calling UpdateDisplay, so the refresh works from the
 * current role.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

namespace AT2
{
    /// <summary>
    /// Role detail panel. Its fields are serialized, so these references are assigned in the
    /// Inspector.
    /// </summary>
    public class RoleDisplay : MonoBehaviour
    {
        [SerializeField] public int roleIndex;
        [SerializeField] public List<int> auditionedActorsIndex;

        // General
        [SerializeField] public TextMeshProUGUI firstName;
        [SerializeField] public TextMeshProUGUI gender;
        [SerializeField] public TextMeshProUGUI minAge;
        [SerializeField] public TextMeshProUGUI maxAge;
        [SerializeField] public Slider minMaxStars;

        /// <summary>
        /// One highlight for each of the five skills: singing, dancing, riding, combat and accents.
        /// </summary>
        [SerializeField] public SelectedHighlight skillSinging;
        [SerializeField] public SelectedHighlight skillDancing;
        [SerializeField] public SelectedHighlight skillRiding;
        [SerializeField] public SelectedHighlight skillCombat;
        [SerializeField] public SelectedHighlight skillAccents;

        [SerializeField] public TextMeshProUGUI roleType;

        // Screen Details
        [SerializeField] public TextMeshProUGUI totalWeeks;

        // Salary Details
        [SerializeField] public TextMeshProUGUI salary;

        [SerializeField] public GameObject availableActors;

        public void Open(int roleIndex)
        {
            // Stored first because UpdateDisplay takes no argument and works from this field.
            this.roleIndex = roleIndex;
            UpdateDisplay();
        }

        public void UpdateDisplay()
        {

        }
    }
}
