/*
 * Shows one festival as an icon. UpdateDisplay binds the festival by index and sets its localized
 * title, a star slider, the envelope and the open button from the festival's flags. The two
 * handlers act on that bound festival, so UpdateDisplay must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using QuateNix;

namespace AT2
{
    public class FestivalIconDisplay : MonoBehaviour
    {
        public Festival festival;
        public TextMeshProUGUI title;
        public Slider stars;
        public GameObject envelope;
        public GameObject openButton;

        public void UpdateDisplay(int festivalIndex)
        {
            festival = PlayerData.instance.festivals[festivalIndex];

            title.text = Loc.Key(festival.title);
            // The slider shows the top of the festival's star range.
            stars.value = festival.maxStars;

            openButton.SetActive(!festival.attended);
            envelope.SetActive(!festival.opened);
        }

        public void OpenEnvelope()
        {
            festival.opened = true;
            envelope.SetActive(false);
        }

        public void OpenFestival()
        {
            if (!festival.attended)
            {
                WindowManager.instance.festivalDisplay.Open(festival.index);
            }
        }
    }
}
