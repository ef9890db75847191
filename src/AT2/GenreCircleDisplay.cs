/*
 * Sizes and colours six genre circles from six 0–100 scores, matching score to circle by position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

namespace AT2{
    public class GenreCircleDisplay : MonoBehaviour{
        public List<Image> circles;

        public void UpdateDisplay(List<int> values) {
            for(int i = 0; i < 6; i++) {
                Image circle = circles[i];

                double percentage = values[i] / 100d;
                // Scale runs from 0.1 at score 0 to 1.0 at score 100, so 50 gives 0.55 and a
                // circle never vanishes.
                double xyValues = 0.9f * percentage + 0.1f;
                circle.transform.localScale = new Vector3((float)xyValues, (float)xyValues, 0);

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
                // The channels are swapped against the green-to-red ramp, so low scores show red
                // and high scores show green.
                circle.color = new Color32(G, R, 0, 255);
            }
        }
    }
}
