/*
 * Controls background music and a global mute. Start registers the singleton and applies the saved
 * "sound" preference, treating a missing key as on. The Play methods switch the clip on one shared
 * music source. SoundOn and SoundOff save the choice, set the global listener volume and swap
 * which toggle button is visible.
 */
using UnityEngine;

namespace AT2
{
    public class SoundManager : MonoBehaviour
    {
        public static SoundManager instance;

        public AudioSource musicSource;
        public AudioClip startMenuMusic;
        public AudioClip mainGameMusic;
        public AudioClip awardsMusic;
        public GameObject soundOnButton;
        public GameObject soundOffButton;

        /// <summary>
        /// instance is set here in Start, so it is available only after this Start has run.
        /// </summary>
        public void Start()
        {
            instance = this;

            if(PlayerPrefs.HasKey("sound") == false || PlayerPrefs.GetInt("sound") == 1)
            {
                SoundOn();
            }
            else
            {
                SoundOff();
            }
        }

        public void TurnOffAllMusic()
        {
        }

        public void PlayStartMenuMusic()
        {
            // The clip is replaced only when it differs, so asking for the music already playing
            // does not restart it.
            if(musicSource.clip != startMenuMusic)
            {
                musicSource.clip = startMenuMusic;
                musicSource.Play();
            }
        }

        public void PlayMainGameMusic()
        {
            if(musicSource.clip != mainGameMusic)
            {
                musicSource.clip = mainGameMusic;
                musicSource.Play();
            }
        }

        public void PlayAwardShowMusic()
        {
            if(musicSource.clip != awardsMusic)
            {
                musicSource.clip = awardsMusic;
                musicSource.Play();
            }
        }

        /// <summary>
        /// Reads the same preference as Start, so a missing key counts as on and toggling turns
        /// sound off.
        /// </summary>
        public void ToggleSound()
        {
            if(PlayerPrefs.HasKey("sound") == false || PlayerPrefs.GetInt("sound") == 1)
            {
                SoundOff();
            }
            else
            {
                SoundOn();
            }
        }

        public void SoundOn()
        {
            PlayerPrefs.SetInt("sound", 1);
            // AudioListener.volume is global, so this silences or restores all audio, not just
            // music.
            AudioListener.volume = 1;

            soundOnButton.SetActive(true);
            soundOffButton.SetActive(false);
        }

        public void SoundOff()
        {
            PlayerPrefs.SetInt("sound", 0);
            AudioListener.volume = 0;

            soundOnButton.SetActive(false);
            soundOffButton.SetActive(true);
        }

        public void PlaySoundEffect(string sfxName)
        {

        }
    }
}
