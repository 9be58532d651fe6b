/*
 * Drives a sound on/off toggle animation from the stored "Audio" preference and from which of two
 * buttons is showing. It also passes the on and off calls through to OptionsMenu.
 */
using UnityEngine;

public class AudioButtons : MonoBehaviour
{

    public GameObject soundOnButton;
    public GameObject soundOffButton;
    public OptionsMenu optionsMenu;
    public Animator animator;
    /// <summary>
    /// A stored 1 sets the SoundOn state and a stored 2 sets SoundOff. With no stored value it
    /// falls back to optionsMenu.defaultAudio, and any other value leaves the animator unchanged.
    /// </summary>
    void Start()
    {
        //pick the prefs
        if (PlayerPrefs.GetInt("Audio", optionsMenu.defaultAudio) == 1)
        {
            animator.SetBool("SoundOff", false);
            animator.SetBool("SoundOn", true);
        }

        if (PlayerPrefs.GetInt("Audio", optionsMenu.defaultAudio) == 2)
        {
            animator.SetBool("SoundOn", false);
            animator.SetBool("SoundOff", true);
        }
    }

    /// <summary>
    /// Switches the animation to the opposite of the visible button. If both buttons or neither are
    /// active, neither branch runs.
    /// </summary>
    public void PlayAnimation()
    {
        if (soundOnButton.activeSelf == true && soundOffButton.activeSelf == false)
        {
            animator.SetBool("SoundOn", false);
            animator.SetBool("SoundOff", true);
        }

        if (soundOffButton.activeSelf == true && soundOnButton.activeSelf == false)
        {
            animator.SetBool("SoundOff", false);
            animator.SetBool("SoundOn", true);
        }
    }

    public void SoundOn()
    {
        optionsMenu.PlaySound();
    }

    public void SoundOff()
    {
        optionsMenu.StopSound();
    }
}
