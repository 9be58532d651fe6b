/*
 * Switches the visible UI among English, Arabic and German by activating one of three parallel
 * GameObject arrays and hiding the other two, and stores the choice in the PlayerPrefs key
 * Language. Update reapplies the stored language every frame. NextLang and PrevLang step through a
 * fixed cycle, using whichever of three indicator buttons is active.
 */
using UnityEngine;
using UnityEngine.UI;


public class Translation : MonoBehaviour
{
    bool translated = false;
    public GameObject[] ArabicLanguage;
    public GameObject[] GermanLanguage;
    public GameObject[] EnglishLanuage;

    public GameObject englishButton;
    public GameObject arabicButton;
    public GameObject germanButton;

    /// <summary>
    /// Serves as the GetInt fallback. Each translation method assigns it inside its SetInt call, so
    /// the fallback follows the last language applied.
    /// </summary>
    int defaultLanguage = 0;

    void Start()
    {
    }
    void Update()
    {
        // Stored values 0 and 3 both show English, and 0 is also what a first run with no key
        // reads. EnglishTranslation writes 3, so 0 is only seen before its first call.
        if (PlayerPrefs.GetInt("Language", defaultLanguage) == 0)
        {
            EnglishTranslation();
        }

        if (PlayerPrefs.GetInt("Language", defaultLanguage) == 1)
        {
            ArabicTranslation();
        }

        if (PlayerPrefs.GetInt("Language", defaultLanguage) == 2)
        {
            GermanTranslation();

        }

        if (PlayerPrefs.GetInt("Language", defaultLanguage) == 3)
        {
            EnglishTranslation();
        }
    }
    public void ArabicTranslation()
    {
        arabicButton.SetActive(true);
        englishButton.SetActive(false);
        germanButton.SetActive(false);

        translated = true;
        PlayerPrefs.SetInt("Language", defaultLanguage = 1);
        // All three arrays are indexed with this array's length as the bound, so the other two
        // need at least as many entries. Entries at the same index belong to the same UI element.
        for (int i = 0; i < ArabicLanguage.Length; i++)
        {
            ArabicLanguage[i].SetActive(true);
            GermanLanguage[i].SetActive(false);
            EnglishLanuage[i].SetActive(false);
        }
    }
    public void GermanTranslation()
    {
        germanButton.SetActive(true);
        englishButton.SetActive(false);
        arabicButton.SetActive(false);

        translated = true;
        PlayerPrefs.SetInt("Language", defaultLanguage = 2);
        for (int i = 0; i < GermanLanguage.Length; i++)
        {
            GermanLanguage[i].SetActive(true);
            ArabicLanguage[i].SetActive(false);
            EnglishLanuage[i].SetActive(false);
        }
    }
    public void EnglishTranslation()
    {
        englishButton.SetActive(true);
        arabicButton.SetActive(false);
        germanButton.SetActive(false);

        translated = true;
        PlayerPrefs.SetInt("Language", defaultLanguage = 3);
        for (int i = 0; i < EnglishLanuage.Length; i++)
        {
            EnglishLanuage[i].SetActive(true);
            GermanLanguage[i].SetActive(false);
            ArabicLanguage[i].SetActive(false);
        }
    }

    /// <summary>
    /// Advances English to Arabic, Arabic to German, and German to English. Each branch's call sets
    /// translated true and the branch then sets it false, so the later checks fail and one call
    /// moves only one step. Update sets the flag true again on the next frame.
    /// </summary>
    public void NextLang()
    {
        if (englishButton.activeSelf && translated)
        {
            ArabicTranslation();
            englishButton.SetActive(false);
            arabicButton.SetActive(true);
            translated = false;
        }

        if (arabicButton.activeSelf && translated)
        {
            GermanTranslation();
            arabicButton.SetActive(false);
            germanButton.SetActive(true);
            translated = false;
        }

        if (germanButton.activeSelf && translated)
        {
            EnglishTranslation();
            germanButton.SetActive(false);
            englishButton.SetActive(true);
            translated = false;
        }
    }

    /// <summary>
    /// Steps the other way: English to German, German to Arabic, and Arabic to English, with the
    /// same one-step guard on translated.
    /// </summary>
    public void PrevLang()
    {
        if (englishButton.activeSelf && translated)
        {
            GermanTranslation();
            englishButton.SetActive(false);
            germanButton.SetActive(true);
            translated = false;
        }

        if (germanButton.activeSelf && translated)
        {
            ArabicTranslation();
            germanButton.SetActive(false);
            arabicButton.SetActive(true);
            translated = false;
        }

        if (arabicButton.activeSelf && translated)
        {
            EnglishTranslation();
            arabicButton.SetActive(false);
            englishButton.SetActive(true);
            translated = false;
        }
    }
}
