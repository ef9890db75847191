/*
 * Draws an Avatar onto a stack of UI images, or shows a loaded custom picture instead. With no
 * customImage, each layer's sprite comes from the AvatarData list for the avatar's gender, and the
 * colours come from the shared colour lists. Skin and wrinkle layers are white overlays whose
 * alpha is skinColor and wrinkles. The mouth reflects opinion and a "dead" status forces eyes
 * index 0. A non-empty status also shows a label from the "away_" keys. AvatarData must be set up,
 * and CustomImageLoader must finish, before custom pictures can appear.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace QuateNix {
    public class AvatarDisplay : MonoBehaviour
    {
        public GameObject customAvatar;

        public Image background;
        public Image head;
        public Image skin;
        public Image wrinkles;
        public Image eyes;
        public Image glasses;
        public Image mouth;
        public Image clothes;
        public Image beard;
        public Image hair;
        public Image season;

        public GameObject customImage;
        public Image image;

        public GameObject statusObject;
        public Image statusImage;
        public TextMeshProUGUI statusText;

        public void DisplayAvatar(Avatar avatar, int opinion, string status = "")
        {
            // Opinion picks the mouth: ceil(45/20) = 3, 0 gives 0, 100 gives 5, so each mouth list
            // needs up to index 5 for opinions up to 100.
            int mouthIndex = Mathf.CeilToInt(opinion/20f);

            if(avatar.customImage == ""){
                background.color = AvatarData.instance.backgroundColors[avatar.backgroundColorIndex];

                // A gender other than "male" or "female" assigns no sprites, leaving whatever the
                // previous call set.
                if(avatar.gender == "male"){
                    head.sprite = AvatarData.instance.maleHead;
                    skin.sprite = null;
                    skin.sprite = AvatarData.instance.maleSkin;
                    eyes.sprite = AvatarData.instance.maleEyes[avatar.eyesIndex];

                    if(status == "dead"){ eyes.sprite = AvatarData.instance.maleEyes[0]; }

                    glasses.sprite = AvatarData.instance.maleGlasses[avatar.glassesIndex];
                    mouth.sprite = AvatarData.instance.maleMouths[mouthIndex];
                    clothes.sprite = null;
                    clothes.sprite = AvatarData.instance.maleClothes[avatar.clothesIndex];
                    beard.sprite = null;
                    beard.sprite = AvatarData.instance.maleBeards[avatar.beardIndex];
                    hair.sprite = null;
                    hair.sprite = AvatarData.instance.maleHairs[avatar.hairIndex];

                } else if (avatar.gender == "female"){
                    head.sprite = AvatarData.instance.femaleHead;
                    skin.sprite = null;
                    skin.sprite = AvatarData.instance.femaleSkin;
                    eyes.sprite = AvatarData.instance.femaleEyes[avatar.eyesIndex];

                    if(status == "dead"){ eyes.sprite = AvatarData.instance.femaleEyes[0]; }

                    glasses.sprite = AvatarData.instance.femaleGlasses[avatar.glassesIndex];
                    mouth.sprite = AvatarData.instance.femaleMouths[mouthIndex];
                    clothes.sprite = null;
                    clothes.sprite = AvatarData.instance.femaleClothes[avatar.clothesIndex];
                    beard.sprite = null;
                    beard.sprite = AvatarData.instance.femaleBeards[avatar.beardIndex];
                    hair.sprite = null;
                    hair.sprite = AvatarData.instance.femaleHairs[avatar.hairIndex];
                }

                clothes.color = AvatarData.instance.clothesColors[avatar.clothesColorIndex];
                beard.color = AvatarData.instance.hairColors[avatar.hairColorIndex];
                hair.color = AvatarData.instance.hairColors[avatar.hairColorIndex];

                // skinColor is the alpha of a white skin overlay, so 0 hides it and 1 shows it
                // fully.
                skin.color = new Color(1,1,1,(float)avatar.skinColor);
                wrinkles.color = new Color(1,1,1,(float)avatar.wrinkles);

                if(avatar.gender == "male"){
                    season.sprite = AvatarData.instance.seasonDecorMale[avatar.season];
                } else if(avatar.gender == "female"){
                    season.sprite = AvatarData.instance.seasonDecorFemale[avatar.season];
                }

                // The season layer is picked every time but only visible while
                // Manager.instance.season is non-empty.
                season.gameObject.SetActive(AT2.Manager.instance.season != "");
                customAvatar.SetActive(true);
                customImage.SetActive(false);
            } else {
                // Custom pictures are matched by sprite name; until the loader adds one, both
                // views are hidden and nothing is drawn.
                Sprite spritePic = AvatarData.instance.customImages.Find(x => x.name == avatar.customImage);
                if(spritePic != null){
                    image.sprite = AvatarData.instance.customImages.Find(x => x.name == avatar.customImage);
                    customAvatar.SetActive(false);
                    customImage.SetActive(true);
                } else {
                    customAvatar.SetActive(false);
                    customImage.SetActive(false);
                }
                
            }

            // The label text comes from key "away_<status>", e.g. "dead" reads "away_dead".
            if(status != ""){
                statusObject.SetActive(true);
                statusText.text = Loc.Key("away_" + status);
            } else {
                statusObject.SetActive(false);
            }
        }
    }
}
