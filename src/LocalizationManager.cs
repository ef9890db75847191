/*
 * Persistent singleton holding the translated strings of the chosen language. Awake keeps the
 * first instance across scene loads and destroys later copies. UpdateLanguage only stores the
 * language code in PlayerPrefs; the text changes after LoadLocalizedText runs again. GetText is
 * used by Loc.Key and LocalizedText and needs LoadLocalizedText to have run, since localizedText
 * is only created there and is null before. GetIsReady reports whether that load has happened.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using QuateNix;
using AT2;

public class LocalizationManager : MonoBehaviour
{

    public List<Sprite> flags;

    //LANGUAGE==============
    private Dictionary<string, string> localizedText;
    private bool isReady = false;

    // Singleton instance.
    public static LocalizationManager instance = null;

    private void Awake()
    {
        // if the singleton hasn't been initialized yet
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    //LANGUAGES===========================

    public void UpdateLanguage(string newLanguage)
    {
        PlayerPrefs.SetString("language", newLanguage);
    }

    /// <summary>
    /// Reads each pack's Localization/language.json, for the language kept in PlayerPrefs; a later
    /// pack's key replaces an earlier one.
    /// </summary>
    public void LoadLocalizedText(List<string> packs)
    {
        // A fresh dictionary per load, so keys from the previous language do not remain.
        localizedText = new Dictionary<string, string>();
        string language = PlayerPrefs.GetString("language");
        foreach (string pack in packs)
        {
            string path = Application.streamingAssetsPath + "/Packs/" + pack + "/Localization/" + language + ".json";
            // Packs without a file for this language are skipped.
            if (File.Exists(path))
            {
                LocalizationData loadedData = new LocalizationData();
                JsonUtility.FromJsonOverwrite(File.ReadAllText(path), loadedData);
                foreach (LocalizationItem item in loadedData.items)
                {
                    localizedText[item.key] = item.value;
                }
            }
        }
        isReady = true;
    }

    public string GetText(string key)
    {
        string text = key;
        if (localizedText.ContainsKey(key))
        {
            text = localizedText[key];
        }
        else
        {
            // Missing keys come back in angle brackets, e.g. "ui_weeks" becomes "<ui_weeks>".
            text = "<" + key + ">";
        }

        return text;
    }

    public bool GetIsReady()
    {
        return isReady;
    }
}
