/*
 * Keeps the sound setting in the PlayerPrefs key Audio, where 1 means on and 2 means off, and
 * reapplies the stored value every frame. PlaySound restores the mixer's Volume to the listener
 * volume read at start and shows the sound-on icons. StopSound drops Volume to -80 and shows the
 * sound-off icons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;



public class OptionsMenu : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioMixer audioMixer;


    public GameObject soundOff;
    public GameObject soundOffInGame;




    public GameObject soundOn;
    public GameObject soundOnInGame;





    float volume;
    public int defaultAudio = 0;



    bool playAudio = false;
    private void Start()
    {
        volume = AudioListener.volume;
    }





    public void Close()
    {
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
	}

    private void Update()
    {
        // Any other stored value, including the default 0, leaves the mixer and the icons
        // untouched.
        if (PlayerPrefs.GetInt("Audio", defaultAudio) == 1)
        {

            PlaySound();

        }
        if (PlayerPrefs.GetInt("Audio", defaultAudio) == 2)
        {
            StopSound();
        }
    }
    public void PlaySound()
    {
        // The assignment also sets defaultAudio, so later reads fall back to 1 if the key is
        // missing.
        PlayerPrefs.SetInt("Audio", defaultAudio = 1);

        audioMixer.SetFloat("Volume", volume);

        if (playAudio == true)
        {
            audioSource.Play();
        }

        playAudio = false;

        soundOn.SetActive(true);
        soundOnInGame.SetActive(true);
        soundOff.SetActive(false);
        soundOffInGame.SetActive(false);

    }
    public void StopSound()
    {
        PlayerPrefs.SetInt("Audio", defaultAudio = 2);
		audioMixer.SetFloat("Volume", -80);

        soundOn.SetActive(false);
        soundOnInGame.SetActive(false);
        soundOff.SetActive(true);
        soundOffInGame.SetActive(true);
    }





    public void Quit()
    {
        SceneManager.LoadScene("Level");
        Time.timeScale = 1;
    }
}
