/*
 * Marks a selection by opacity: full alpha when highlighted, 0.30 otherwise, keeping the image's
 * RGB.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QuateNix {
    public class SelectedHighlight : MonoBehaviour
    {
        public Image image;
        public bool highlighted = false;

        public void Highlight(bool highlight)
        {
            highlighted = highlight;
            Color color = image.color;
            if(highlighted){
                color.a = 1;
            } else {
                color.a = 0.30f;
            }
            image.color = color;

        }
    }
}
