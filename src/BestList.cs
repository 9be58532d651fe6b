/*
 * Each frame, copies the stored easy, medium and hard highscores into their text fields, showing 0
 * for a key that was never saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestList : MonoBehaviour
{

    public Text highscoreEasy;
    public Text highscoreMedium;
    public Text highscoreHard;
    void Update()
    {

        highscoreEasy.text = PlayerPrefs.GetInt("HighscoreEasy", 0).ToString();
        highscoreMedium.text = PlayerPrefs.GetInt("HighscoreMedium", 0).ToString();
        highscoreHard.text = PlayerPrefs.GetInt("HighscoreHard", 0).ToString();

        
    }
}
