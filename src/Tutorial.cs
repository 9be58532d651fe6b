using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject[] explenation;
    public GameFunctions gameFunctions;
    bool alreadyShowedhitTrue, alreadyShowedhitFalse;

    // is the start and open the first part of the tutorial
    public bool tutorialStart;
    void Start()
    {
        // The tutorial opens paused on the first panel, and startTime resumes play.
        Time.timeScale = 0;
        explenation[0].SetActive(true);
    }


    void Update()
    {
        // when this acores it opens the pannel of explenation for that occurrence and stops a second time appearing
        if (gameFunctions.score == 1 && !alreadyShowedhitTrue)
        {
            explenation[2].SetActive(true);
            alreadyShowedhitTrue = true;
            Time.timeScale = 0;
        }

        if (gameFunctions.currentHealth == 2 && !alreadyShowedhitFalse)
        {
            explenation[3].SetActive(true);
            alreadyShowedhitFalse = true;
            Time.timeScale = 0;

        }
    }

    //set the function to start when you have to speed up the game for the next part of the tutorial
    //(done with a button)
    public void StartTut()
    {
        tutorialStart = true;
        gameFunctions.speed = 6f;

        // then get back to the game when the first part is over also with a button
        gameObject.SetActive(true);
    }

    // it turns the time on the tutorial explentation on
    public void startTime()
    {
        Time.timeScale = 1;
    }
}
