/*
 * Drives the menu flow by switching panel GameObjects on and off and setting animator bools.
 * Coroutines wait out a clip's length before hiding the outgoing panel. Opening options or game
 * over freezes play by setting Time.timeScale to 0 and raises optionsAreOpen or gameOverIsOpen.
 * The tappable pickups read these flags to ignore touches. Returning to the main menu restores the
 * time scale and reloads the active scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuSwitch : MonoBehaviour
{
   
    public Difficulty difficulty;
    


    public GameObject mainMenu;
    public Animator mainMenuanimator;
    public AnimationClip animationClip;
    public AnimationClip mainMenuComeClip;

    public GameObject gameMenu;
   
    public GameObject inGame;

    public GameObject tuturialMenu;
    public GameObject tutorial;

    public Animator inGameanimator;

    public GameObject optionsMenu;
    public Animator optionsanimator;

    public GameObject gameOver;
    public Animator gameOveranimator;

    float time;
    public bool optionsAreOpen = false;
    public bool gameOverIsOpen = false;


    private void Start()
    {
        // Time.timeScale is static and survives a scene reload, so it is reset to 1 here in case a
        // menu left it at 0.
        Time.timeScale = 1;
    }
    void Update()
    {
        // This check runs every frame, so the tutorial menu is hidden as soon as it and the game
        // menu are both active.
        if (tuturialMenu.activeSelf == true && gameMenu.activeSelf == true)
        {
            tuturialMenu.SetActive(false);
        }
    }



    public void SwitchToInGame()
    {
        StartCoroutine(SwitchToInGameIE());
        
    }
    public void SwitchToTutorial()
    {
        StartCoroutine(SwitchToTutorialIE());
    }


    IEnumerator SwitchToInGameIE()
    {

    
        mainMenuanimator.SetBool("SwitchTogame", true);
        gameMenu.SetActive(true);
        inGame.SetActive(false);
        inGameanimator.SetBool("SwitchTogame", true);


        // The main menu stays active until the clip's full length has passed, so its exit
        // animation can play out.
        yield return new WaitForSeconds(animationClip.length);
        mainMenuanimator.SetBool("SwitchTogame", false);
        inGameanimator.SetBool("SwitchTogame", false);
        mainMenu.SetActive(false);
        
        

    }
    IEnumerator SwitchToTutorialIE()
    {
        mainMenuanimator.SetBool("SwitchTogame", true);
        tutorial.SetActive(false);
        tuturialMenu.SetActive(true);


        // Only half the clip length is waited before the main menu is hidden on the tutorial path.
        yield return new WaitForSeconds(animationClip.length/2);
        mainMenuanimator.SetBool("SwitchTogame", false);
        mainMenu.SetActive(false);

    }

    public void OpenOptions()
    {
        
        Time.timeScale = 0;
        optionsMenu.SetActive(true);
        optionsAreOpen = true;
        optionsanimator.SetBool("OpenOptions", true);
        Time.timeScale = 0;
    }

    public void Closeoptions()
    {
        
        StartCoroutine(CloseOptions());
        // The flag clears right away, before the close animation ends, so pickups stop ignoring
        // taps at once.
        optionsAreOpen = false;
       
    }
    public void OpenGameOver()
    {
        Time.timeScale = 0;
        gameOver.SetActive(true);
        gameOverIsOpen = true;
        gameOveranimator.SetBool("OpenGameOver", true);
        Time.timeScale = 0;
    }
    public IEnumerator CloseOptions()
    {
        
        
        optionsanimator.SetBool("OpenOptions", false);
        yield return new WaitForSeconds(0.25f);
        optionsMenu.SetActive(false);
    }
    public void SwitchToMainMenu()
    {
        StartCoroutine(SwitchToMainMenuIE());
       
    }
    IEnumerator SwitchToMainMenuIE()
    {
        mainMenu.SetActive(true);
        // The time scale is set to 1 before the wait, because WaitForSeconds counts scaled time
        // and would stall while a menu had it at 0.
        Time.timeScale = 1;
        mainMenuanimator.SetBool("SwitchToMenu", true);
        yield return new WaitForSeconds(mainMenuComeClip.length);
        mainMenuanimator.SetBool("SwitchToMenu", false);
        inGame.SetActive(false);
        gameMenu.SetActive(false);
        gameOver.SetActive(false);
        optionsMenu.SetActive(false);
        Time.timeScale = 1;
        // Reloading the current scene by its build index recreates its objects from the scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

    }

}
