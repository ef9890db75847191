/*
 * Scene singleton holding every sprite and colour list an Avatar indexes into, split by gender,
 * plus season decorations. Awake sets instance unconditionally, so the last object to wake wins.
 * AvatarGenerator picks indices from the list sizes here and AvatarDisplay reads the same lists,
 * so reordering them changes existing avatars. customImages stays empty until CustomImageLoader
 * fills it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace QuateNix {
    public class AvatarData : MonoBehaviour
    {
        public static AvatarData instance;

        //MALES VARS
        public Sprite maleHead;
        public Sprite maleSkin;
        public List<Sprite> maleEyes;
        public List<Sprite> maleGlasses;
        public List<Sprite> maleClothes;
        public List<Sprite> maleBeards;
        public List<Sprite> maleHairs;
        public List<Sprite> maleMouths;

        //FEMALE VARS
        public Sprite femaleHead;
        public Sprite femaleSkin;
        public List<Sprite> femaleEyes;
        public List<Sprite> femaleGlasses;
        public List<Sprite> femaleBeards;
        public List<Sprite> femaleClothes;
        public List<Sprite> femaleHairs;
        public List<Sprite> femaleMouths;

        //GENERAL COLORS
        public List<Color> backgroundColors;
        public List<Color> hairColors;
        public List<Color> clothesColors;

        public List<Sprite> seasonDecorMale;
        public List<Sprite> seasonDecorFemale;

        public List<Sprite> customImages;

        void Awake()
        {
            instance = this;    
        }
    }
}
