/*
 * Loads custom avatar pictures from pack folders into sprites for AvatarDisplay to look up by
 * name. LoadImagesCustomAvatars starts one LoadImage coroutine per actor or director with a
 * non-empty customImage, reading "<streamingAssets>/Packs/<pack>/Images/Avatars/<name>.jpg".
 * LoadImage skips Android entirely and skips files that do not exist. Each result is named after
 * the image and appended to AvatarData.customImages, so PlayerData and AvatarData must be set up
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class CustomImageLoader : MonoBehaviour
{
    string url;

    public void LoadImagesCustomAvatars()
    {
        foreach (AT2.Actor actor in AT2.PlayerData.instance.actors)
        {
            // Two people sharing one image name load it twice and add two sprites with the same
            // name; lookups by name then return the first.
            if (actor.avatar.customImage != "")
            {
                StartCoroutine(LoadImage(actor.pack + "/Images/Avatars", actor.avatar.customImage, "avatars"));
            }
        }
        
        foreach (AT2.Director director in AT2.PlayerData.instance.directors)
        {
            if (director.avatar.customImage != "")
            {
                StartCoroutine(LoadImage(director.pack + "/Images/Avatars", director.avatar.customImage, "avatars"));
            }
        }
    }

    public IEnumerator LoadImage(string folderPath, string imageName, string saveIn)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            string path = Application.streamingAssetsPath + "/Packs/" + folderPath + "/" + imageName + ".jpg";

            if (File.Exists(path))
            {
                url = path;
                Texture2D tex = new Texture2D(2, 2);
                byte[] data;
                // Paths that look like URLs go through UnityWebRequest, the coroutine yielding
                // until the download ends; plain paths are read synchronously.
                if (url.Contains("://") || url.Contains(":///"))
                {
                    UnityWebRequest www = UnityWebRequest.Get(url);
                    yield return www.SendWebRequest();
                    data = www.downloadHandler.data;
                }
                else
                {
                    data = File.ReadAllBytes(url);
                }

                // LoadImage resizes the 2x2 placeholder texture to the decoded picture's size.
                tex.LoadImage(data);

                // must create a sprite from the texture
                Sprite changeImg = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f,0.5f), 100f);

                // AvatarDisplay matches this name against Avatar.customImage.
                changeImg.name = imageName;

                if (saveIn == "avatars")
                {
                    QuateNix.AvatarData.instance.customImages.Add(changeImg);
                }

            }
        }
    }

}
