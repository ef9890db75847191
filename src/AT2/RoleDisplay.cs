using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

using SF = UnityEngine.SerializeField;

namespace AT2
{
    /// <summary>
    /// Role detail panel. SF is an alias for UnityEngine.SerializeField, so these references are
    /// assigned in the Inspector.
    /// </summary>
    public class RoleDisplay : MonoBehaviour
    {
        [SF] public int roleIndex;
        [SF] public List<int> auditionedActorsIndex;

        // General
        [SF] public TextMeshProUGUI firstName;
        [SF] public TextMeshProUGUI gender;
        [SF] public TextMeshProUGUI minAge;
        [SF] public TextMeshProUGUI maxAge;
        [SF] public Slider minMaxStars;

        /// <summary>
        /// One highlight per skill ID the game uses: singing, dancing, riding, combat, accents.
        /// </summary>
        [SF] public SelectedHighlight skillSinging;
        [SF] public SelectedHighlight skillDancing;
        [SF] public SelectedHighlight skillRiding;
        [SF] public SelectedHighlight skillCombat;
        [SF] public SelectedHighlight skillAccents;

        [SF] public TextMeshProUGUI roleType;

        // Screen Details
        [SF] public TextMeshProUGUI totalWeeks;

        // Salary Details
        [SF] public TextMeshProUGUI salary;

        [SF] public GameObject availableActors;

        public void Open(int roleIndex)
        {
            this.roleIndex = roleIndex;
            UpdateDisplay();
        }

        public void UpdateDisplay()
        {

        }
    }
}
