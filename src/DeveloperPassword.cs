/*
 * Shows a hidden button once the typed text equals the password field. It keeps the ad indicators
 * and the ad object in step with the stored "adsIsOn" value, where 1 means on and 2 means off. It
 * can also zero the stored highscores and skin keys.
 */
using UnityEngine;
using TMPro;

public class DeveloperPassword : MonoBehaviour
{

    /// <summary>
    /// Because the field is serialized, a value set in the Inspector replaces the initializer.
    /// </summary>
    [SerializeField]
    string password = "DEVELOPER_PASSWORD";
    public TMP_InputField inputField;
    public GameObject button;
    public GameObject adsON;
    public GameObject adsOFF;
    public GameObject ads;
    private int defaultAdsStat;
    private bool isOn = true;

    void Start()
    {
        PlayerPrefs.GetInt("adsIsOn", 0);
    }
    void Update()
    {
        // Once shown, the button stays active even if the text later changes.
        if(inputField.text == password)
        {
            button.SetActive(true);
        }

        // Until a setter runs, defaultAdsStat is 0, so with nothing stored neither branch fires
        // and the objects keep their scene state.
        if(PlayerPrefs.GetInt("adsIsOn", defaultAdsStat) == 1)
        {
            SetAdsOn();
        }
        if (PlayerPrefs.GetInt("adsIsOn", defaultAdsStat) == 2)
        {
            SetAdsOff();
        }

    }

    public void OnClick()
    {
        inputField.text = "";
    }

    /// <summary>
    /// Opens the touch keyboard with empty text, the default layout, autocorrection and multiline
    /// off, and secure input on.
    /// </summary>
    public void Select()
    {
        TouchScreenKeyboard.Open("", TouchScreenKeyboardType.Default, false, false, true);
    }

    /// <summary>
    /// The ad object's visibility decides the new state: active turns ads off and inactive turns
    /// them on. Clearing isOn in the first branch stops the second branch, which would now see ads
    /// inactive, from undoing it, and isOn is set back at the end for the next call.
    /// </summary>
    public void SetAds()
    {   
        if(ads.activeSelf == true && isOn == true)
        {
            isOn = false;
            SetAdsOff();
        }

        if (ads.activeSelf == false && isOn == true)
        {
            isOn = false;
            SetAdsOn();
        }

        isOn = true;
    }

    private void SetAdsOn()
    {
        // The assignment inside the call stores 1 in defaultAdsStat and also passes it on, so
        // later reads fall back to the last state chosen.
        PlayerPrefs.SetInt("adsIsOn", defaultAdsStat = 1);
        adsOFF.SetActive(false);
        adsON.SetActive(true);
        ads.SetActive(true);
    }

    private void SetAdsOff()
    {
        PlayerPrefs.SetInt("adsIsOn", defaultAdsStat = 2);
        adsOFF.SetActive(true);
        adsON.SetActive(false);
        ads.SetActive(false);
    }

    /// <summary>
    /// Writes 0 to the three highscore keys as floats and to each listed skin key as an int.
    /// </summary>
    public void ResetScore()
    {
        PlayerPrefs.SetFloat("HighscoreHard", 0);
        PlayerPrefs.SetFloat("HighscoreMedium", 0);
        PlayerPrefs.SetFloat("HighscoreEasy", 0);
        PlayerPrefs.SetInt("PizzaSkin", 0);
        PlayerPrefs.SetInt("BurgerSkin", 0);
        PlayerPrefs.SetInt("ChickenSkin", 0);
        PlayerPrefs.SetInt("MouseSkin", 0);
        PlayerPrefs.SetInt("ControllerSkin", 0);
        PlayerPrefs.SetInt("KeyboardSkin", 0);
        PlayerPrefs.SetInt("WatchSkin", 0);
        PlayerPrefs.SetInt("SmartphoneSkin", 0);
        PlayerPrefs.SetInt("PencilSkin", 0);
    }
}
