using System.Collections.Generic;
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

    /// <summary>
    /// The first instance is kept; any later copy destroys its own object.
    /// </summary>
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

        // Survives scene loads so instance stays valid across scenes.
        DontDestroyOnLoad(gameObject);
    }

    //LANGUAGES===========================

    public void UpdateLanguage(string newLanguage)
    {
        // Only stores the choice; localizedText is not reloaded here.
        PlayerPrefs.SetString("language", newLanguage);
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
            // A missing key comes back in angle brackets, e.g. "<ui_weeks>", so gaps show on
            // screen.
            text = "<" + key + ">";
        }

        return text;
    }

    public bool GetIsReady()
    {
        return isReady;
    }
}
