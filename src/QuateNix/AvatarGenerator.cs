/*
 * Builds a random Avatar, optionally for a given gender, age and culture. Index picks mostly start
 * at 1, leaving index 0 for special cases: closed eyes when dead and no hair for some older men.
 * Skin tone is uniform in steps of 0.1 without a culture, or weighted by the culture's five
 * weights. Age, random from 18 to 59 if 0, decides grey hair and wrinkle strength. AvatarData must
 * already hold its lists, since every range reads their counts.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace QuateNix {
    public class AvatarGenerator : MonoBehaviour
    {
        public static Avatar GenerateNewAvatar(string gender = "", int age = 0, string cultureID = "")
        {
            Avatar newAvatar = new Avatar();

            // A new Avatar always has an empty gender, so this block always runs; an empty
            // argument means a 50/50 choice.
            if(newAvatar.gender == ""){
                newAvatar.gender = gender;
                if(gender == ""){
                    if(Random.Range(0f,1f) < 0.5f){ newAvatar.gender = "male"; }
                    else{ newAvatar.gender = "female"; }
                }
            }

            if(newAvatar.gender == "male"){
                newAvatar.eyesIndex = Random.Range(1, AvatarData.instance.maleEyes.Count);
                // Index 1 is the default; only 5% of men get a random pick, which may land on 1
                // again.
                newAvatar.glassesIndex = 1;
                if(Random.Range(0,100) < 5){ newAvatar.glassesIndex = Random.Range(1, AvatarData.instance.maleGlasses.Count); }
                newAvatar.clothesIndex = Random.Range(1, AvatarData.instance.maleClothes.Count);
                newAvatar.beardIndex = 1;
                // Half of men roll a beard index; the rest keep 1. Women always roll one.
                if(Random.Range(0,100) < 50){ newAvatar.beardIndex = Random.Range(1, AvatarData.instance.maleBeards.Count); }
                newAvatar.hairIndex = Random.Range(1, AvatarData.instance.maleHairs.Count);
            }
            else if(newAvatar.gender == "female"){
                newAvatar.eyesIndex = Random.Range(1, AvatarData.instance.femaleEyes.Count);
                newAvatar.glassesIndex = 1;
                if(Random.Range(0,100) < 5){ newAvatar.glassesIndex = Random.Range(1, AvatarData.instance.femaleGlasses.Count); }
                newAvatar.clothesIndex = Random.Range(1, AvatarData.instance.femaleClothes.Count);
                newAvatar.beardIndex = Random.Range(1, AvatarData.instance.femaleBeards.Count);
                // Female hair starts at index 2, so indices 0 and 1 never come from here.
                newAvatar.hairIndex = Random.Range(2, AvatarData.instance.femaleHairs.Count);
            }

            newAvatar.backgroundColorIndex = Random.Range(1, AvatarData.instance.backgroundColors.Count);

            //SKIN COLOR
            if(cultureID == ""){
                // Random.Range(0,11) with ints gives 0 to 10, so skin is 0.0, 0.1 and so on up to
                // 1.0.
                newAvatar.skinColor = Random.Range(0,11) * 0.1f;
            } else {
                AT2.Culture culture = AT2.DataFinder.FindCulture(cultureID);
                List<int> weights = new List<int>();
                weights.Add(culture.verylight);
                weights.Add(culture.light);
                weights.Add(culture.medium);
                weights.Add(culture.dark);
                weights.Add(culture.verydark);
                // Weights run from very light to very dark; the skin value is the result times 0.2
                // plus up to 0.2 more, so a result of 2 gives 0.4 to 0.6.
                float colorID = AT2.Formulas.RandomWeights(weights);
                newAvatar.skinColor = Random.Range(0f,0.2f) + (0.2f * colorID);
            }

            newAvatar.clothesColorIndex = Random.Range(1, AvatarData.instance.clothesColors.Count);

            if(age == 0){
                // Integer Random.Range excludes the top, so ages run 18 to 59.
                age = Random.Range(18, 60);
            }
            
            // Men over 50 always get hair colour 1 and half of them hair index 0; women over 60
            // get colour 1 only on a 50% roll, otherwise falling to the random colour below.
            if(age > 50 && newAvatar.gender == "male"){
                newAvatar.hairColorIndex = 1;
                if(Random.Range(0, 100) < 50){ newAvatar.hairIndex = 0; }
            }
            else if(age > 60 && newAvatar.gender == "female" && Random.Range(0, 100) < 50){
                newAvatar.hairColorIndex = 1;
            } else {
                newAvatar.hairColorIndex = Random.Range(2, AvatarData.instance.hairColors.Count);
            }

            if(age > 35){
                // One point per year past 35: age 50 gives 0.15, and past 135 the value is capped
                // at 1.
                newAvatar.wrinkles = (0.01f) * (age - 35); 
                if(newAvatar.wrinkles > 1){ newAvatar.wrinkles = 1; } 
            }

            if(newAvatar.gender == "male"){
                newAvatar.season = Random.Range(1, AvatarData.instance.seasonDecorMale.Count);
            } else if (newAvatar.gender == "female"){
                newAvatar.season = Random.Range(1, AvatarData.instance.seasonDecorFemale.Count);
            }

            return newAvatar;
        }

    }
}
