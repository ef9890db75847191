/*
 * Tints a slider's background from its value, using one of three colour ramps chosen by the first
 * flag that is set, checked in the order greenToRed, redToGreen, redToGold.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

namespace AT2{
    public class ColoredSlider : MonoBehaviour{
        public bool greenToRed;
        public bool redToGreen;
        public bool redToGold;
        public Slider selfSlider;
        public Image background;
        public void UpdateDisplay() {
            if (greenToRed) {
                // The value is read as 0–100. Below 0.5 red fades in and above it green fades out,
                // so 0 gives green, 50 yellow and 100 red. At 25 the code subtracts 255*0.5=127.5,
                // which Convert.ToByte rounds to 128, leaving R=127. Values outside 0–100 make
                // Convert.ToByte throw.
                double percentage = selfSlider.value * 0.01f;
                Byte G = 255; Byte R = 255;
                if (percentage < 0.5) {
                    double middle = 1 - percentage - 0.5;
                    middle = middle * 2;
                    R -= System.Convert.ToByte(255 * middle);
                } else if (percentage > 0.5){
                    double middle = percentage - 0.5;
                    middle = middle * 2;
                    G -= System.Convert.ToByte(255 * middle);
                }
                background.color = new Color32(R,G,0,255);
            } else if(redToGreen) {
                double percentage = selfSlider.value * 0.01f;
                Byte R = 255; Byte G = 255;
                if (percentage < 0.5) {
                    double middle = 1 - percentage - 0.5;
                    middle = middle * 2;
                    R -= System.Convert.ToByte(255 * middle);
                } else if (percentage > 0.5) {
                    double middle = percentage - 0.5;
                    middle = middle * 2;
                    G -= System.Convert.ToByte(255 * middle);
                }
                // Uses the same ramp with the channels swapped, so 0 is red and 100 is green.
                background.color = new Color32(G, R, 0, 255);
            } else if (redToGold) {
                // Green rises by 1.5 per point, so 0 gives (255,50,50) and 100 gives (255,200,50).
                int stepIndex = Mathf.FloorToInt(selfSlider.value * 1.5f);
                byte G = System.Convert.ToByte(50 + stepIndex);
                background.color = new Color32(255, G, 50, 255);
            }
        }
    }
}
