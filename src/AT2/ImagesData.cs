/*
 * Holds sprite lists assigned in the Inspector, such as emojis and news images, for lookup through
 * ImagesData.instance once Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class ImagesData : MonoBehaviour
    {
        public static ImagesData instance;

        public List<Sprite> emojis;
        public List<Sprite> dilemmaImages;
        public List<Sprite> gatheringImages;
        public List<Sprite> newsImages;
        public List<Sprite> customImages;

        void Awake()
        {
            instance = this;
        }
    }
}
