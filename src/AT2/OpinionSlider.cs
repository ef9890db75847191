/*
 * Shows an opinion slider's value as an emoji on the handle and as a red-to-green background tint.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

namespace AT2{
    public class OpinionSlider : MonoBehaviour{
        public Slider selfSlider;
        public Image background;
        public Image handler;
        public List<Sprite> emojis;

        public void UpdateDisplay(){
            // A 0–100 value maps to emoji indices 0 to 5 in steps of 20, so a value of 100 needs a
            // sixth sprite. For example, 45 gives index 2.
            int index = Mathf.FloorToInt(selfSlider.value * 0.05f); // int rounds down
            handler.sprite = emojis[index];
            double percentage = selfSlider.value * 0.01f;
            Byte G = 255; Byte R = 255;
            if (percentage < 0.5) {
                double middle = 1 - percentage - 0.5;
                middle = middle * 2;
                R -= System.Convert.ToByte(255 * middle);
            } else if (percentage > 0.5) {
                double middle = percentage - 0.5;
                middle = middle * 2;
                G -= System.Convert.ToByte(255 * middle);
            }
            // Swapped channels make low opinion red and high opinion green.
            background.color = new Color32(G, R, 0, 255);
        }
    }
}
