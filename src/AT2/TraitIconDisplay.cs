/*
 * Shows a trait's localized title by looking up the "trait_" key plus the trait id.
 */
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using TMPro;


namespace AT2
{
    public class TraitIconDisplay : MonoBehaviour
    {
        public TextMeshProUGUI title;

        public void UpdateDisplay(string trait)
        {
            title.text = Loc.Key("trait_" + trait);
        }
    }
}
