/*
 * Singleton that switches tutorial overlays on and off together. Opening first hides every screen
 * in tutorialScreensToClose, then shows each in tutorialScreens; closing only hides
 * tutorialScreensToClose. So a screen listed only in tutorialScreens stays visible after closing.
 * ToggleTutorial flips tutorialsOn after doing the matching step.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    public static TutorialManager instance;

    public bool tutorialsOn = true;
    public List<GameObject> tutorialScreens;
    public List<GameObject> tutorialScreensToClose;

    public void Start()
    {
        instance = this;
    }

    public void ToggleTutorial()
    {
        if (tutorialsOn)
        {
            CloseAllTutorialScreens();
            tutorialsOn = false;
        }
        else if (!tutorialsOn)
        {
            OpenAllTutorialScreens();
            tutorialsOn = true;
        }
    }

    public void OpenAllTutorialScreens()
    {
        CloseAllTutorialScreens();
        
        foreach (GameObject screen in tutorialScreens)
        {
            screen.SetActive(true);
        }
    }

    public void CloseAllTutorialScreens()
    {
        foreach (GameObject screen in tutorialScreensToClose)
        {
            screen.SetActive(false);
        }
    }
}
