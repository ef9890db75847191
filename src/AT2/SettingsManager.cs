/*
 * Keeps a static handle to the scene's SettingsManager, turns off vsync with a 25 fps target at
 * start, and can switch the screen to 1280x720 fullscreen.
 */
using UnityEngine;

using QuateNix;


namespace AT2
{
	public class SettingsManager : MonoBehaviour
	{
		public static SettingsManager instance;

		public static bool tutorials;
		public static bool sound;
		public static bool resolution;

		void Awake()
		{
			instance = this;
		}

		void Start () {
			QualitySettings.vSyncCount = 0;
			Application.targetFrameRate = 25;
		}

        public void LoadSettings()
        {

        }

        public void UpdateResolution()
        {
            Screen.SetResolution(1280, 720, true);
        }
	}
}
