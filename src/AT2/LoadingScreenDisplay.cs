/*
 * Shows a loading overlay. Open resets it to the localized loading text with the bar at zero and
 * then activates the object. Callers push progress through UpdateDisplay and hide the overlay with
 * Close.
 */
using QuateNix;
using UnityEngine;
using UnityEngine.UI;

using TMPro;

namespace AT2
{
    public class LoadingScreenDisplay : MonoBehaviour
    {
        public Image background;
        public Slider loadingBar;
        public TextMeshProUGUI loadingText;
        public TextMeshProUGUI tipsText;

        #region Public Interface Functions

        public void Open()
        {
            UpdateDisplay(Loc.Key("ui_loading"), 0);
            gameObject.SetActive(true);
        }

        public void UpdateDisplay(string text, int progress)
        {
            loadingBar.value = progress;
            loadingText.text = text;

            // The tip text is reset to this same key on every update, whatever text or progress is
            // passed.
            tipsText.text = Loc.Key("missing tip");
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        #endregion
    }
}
