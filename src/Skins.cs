/*
 * Runs a skin selection menu for nine skins in three groups of three, each group gated by the best
 * score on one difficulty: pizza, mouse and smartphone on HighscoreEasy; burger, controller and
 * watch on HighscoreMedium; chicken, keyboard and pencil on HighscoreHard. Each skin's state lives
 * in its own PlayerPrefs key: 1 means selected, 2 means turned off, and 0 (or no key at all) means
 * a failed press or never chosen. The button methods write that key, and Update reads all nine
 * keys every frame to set the bool fields and show the matching checkmark or OFF mark. Selecting a
 * skin moves any selected skin of its own group from 1 to 2, so a successful selection leaves that
 * group with a single key at 1. A press below the score threshold runs a short coroutine that
 * flashes an X mark, plays a failure sound and pulses an animator flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skins : MonoBehaviour
{
    /// <summary>
    /// Each skin has a pair of bools that mirror its key: Update sets both true for value 1 and
    /// both false for value 2. The failure branches of the button methods clear only the first bool
    /// of the pair. The button methods read the Used bool to decide between the turn-off and select
    /// paths.
    /// </summary>
    public bool pizzaSkin;
    public bool pizzaSkinUsed;

    public bool burgerSkin;
    public bool burgerSkinUsed;

    public bool chickenSkin;
    public bool chickenSkinUsed;

    public bool mouseSkin;
    public bool mouseSkinUsed;

    public bool controllerSkin;
    public bool controllerSkinUsed;

    public bool keyboardSkin;
    public bool keyboardSkinUsed;

    public bool smartphoneSkin;
    public bool smartphoneSkinUsed;

    public bool watchSkin;
    public bool watchSkinUsed;

    public bool pencilSkin;
    public bool pencilSkinUsed;

    /// <summary>
    /// Each skin has a checkmark shown while selected and an OFF mark shown while turned off. Its X
    /// mark is shown only during that skin's failure coroutine. A failed press hides both the
    /// checkmark and the OFF mark, and Update leaves them hidden while the key stays 0.
    /// </summary>
    public GameObject checkmarkPizza;
    public GameObject checkmarkOFFPizza;
    public GameObject checkmarkChicken;
    public GameObject checkmarkOFFChicken;
    public GameObject checkmarkBurger;
    public GameObject checkmarkOFFBurger;
    public GameObject XPizza;
    public GameObject XChicken;
    public GameObject XBurger;


    public GameObject checkmarkMouse;
    public GameObject checkmarkOFFMouse;
    public GameObject checkmarkKeyboard;
    public GameObject checkmarkOFFKeyboard;
    public GameObject checkmarkController;
    public GameObject checkmarkOFFController;
    public GameObject XMouse;
    public GameObject XKeyboard;
    public GameObject XController;

    public GameObject checkmarkSmartphone;
    public GameObject checkmarkOFFSmartphone;
    public GameObject checkmarkPencil;
    public GameObject checkmarkOFFPencil;
    public GameObject checkmarkWatch;
    public GameObject checkmarkOFFWatch;
    public GameObject XSmartphone;
    public GameObject XPencil;
    public GameObject XWatch;

    /// <summary>
    /// purchasedAudio plays on each successful selection; purchaseFailedAudio plays at the start of
    /// every failure coroutine.
    /// </summary>
    public AudioSource purchasedAudio;
    public AudioSource purchaseFailedAudio;

    /// <summary>
    /// Every failure coroutine raises this animator's FailedFood bool for 0.2 seconds, for all nine
    /// skins alike.
    /// </summary>
    public Animator skinsAnimator;

    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// Polling PlayerPrefs each frame is what applies the side effects of the button methods to
    /// other skins. For example, when PizzaSkinButton moves MouseSkin from 1 to 2, it never touches
    /// the mouse marks; the MouseSkin == 2 block below swaps them on the next frame. Value 0,
    /// including a missing key, matches no block, so the bools and marks keep their last values.
    /// </summary>
    private void Update()
    {
        // Value 1: show the selected checkmark, hide the OFF mark and set both bools true.
        if (PlayerPrefs.GetInt("PizzaSkin", 0) == 1)
        {
            checkmarkPizza.SetActive(true);
            checkmarkOFFPizza.SetActive(false);
            pizzaSkin = true;
            pizzaSkinUsed = true;
        }
        // Value 2: show the OFF mark and clear both bools. With pizzaSkinUsed false, the next
        // press skips the turn-off branch and takes the score check.
        if (PlayerPrefs.GetInt("PizzaSkin", 0) == 2)
        {
            pizzaSkin = false;
            pizzaSkinUsed = false;
            checkmarkOFFPizza.SetActive(true);
            checkmarkPizza.SetActive(false);
        }
        if (PlayerPrefs.GetInt("BurgerSkin", 0) == 1)
        {
            checkmarkBurger.SetActive(true);
            checkmarkOFFBurger.SetActive(false);
            burgerSkin = true;
            burgerSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("BurgerSkin", 0) == 2)
        {
            burgerSkin = false;
            burgerSkinUsed = false;
            checkmarkOFFBurger.SetActive(true);
            checkmarkBurger.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ChickenSkin", 0) == 1)
        {
            checkmarkChicken.SetActive(true);
            checkmarkOFFChicken.SetActive(false);
            chickenSkin = true;
            chickenSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("ChickenSkin", 0) == 2)
        {
            chickenSkin = false;
            chickenSkinUsed = false;
            PlayerPrefs.SetInt("ChickenSkin", 2);
            checkmarkOFFChicken.SetActive(true);
            checkmarkChicken.SetActive(false);
        }
        if (PlayerPrefs.GetInt("MouseSkin", 0) == 1)
        {
            checkmarkMouse.SetActive(true);
            checkmarkOFFMouse.SetActive(false);
            mouseSkin = true;
            mouseSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("MouseSkin", 0) == 2)
        {
            mouseSkin = false;
            mouseSkinUsed = false;
            checkmarkOFFMouse.SetActive(true);
            checkmarkMouse.SetActive(false);
        }
        if (PlayerPrefs.GetInt("KeyboardSkin", 0) == 1)
        {
            checkmarkKeyboard.SetActive(true);
            checkmarkOFFKeyboard.SetActive(false);
            keyboardSkin = true;
            keyboardSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("KeyboardSkin", 0) == 2)
        {
            keyboardSkin = false;
            keyboardSkinUsed = false;
            checkmarkOFFKeyboard.SetActive(true);
            checkmarkKeyboard.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ControllerSkin", 0) == 1)
        {
            checkmarkController.SetActive(true);
            checkmarkOFFController.SetActive(false);
            controllerSkin = true;
            controllerSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("ControllerSkin", 0) == 2)
        {
            controllerSkin = false;
            controllerSkinUsed = false;
            checkmarkOFFController.SetActive(true);
            checkmarkController.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SmartphoneSkin", 0) == 1)
        {
            checkmarkSmartphone.SetActive(true);
            checkmarkOFFSmartphone.SetActive(false);
            smartphoneSkin = true;
            smartphoneSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("SmartphoneSkin", 0) == 2)
        {
            smartphoneSkin = false;
            smartphoneSkinUsed = false;
            checkmarkOFFSmartphone.SetActive(true);
            checkmarkSmartphone.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WatchSkin", 0) == 1)
        {
            checkmarkWatch.SetActive(true);
            checkmarkOFFWatch.SetActive(false);
            watchSkin = true;
            watchSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("WatchSkin", 0) == 2)
        {
            watchSkin = false;
            watchSkinUsed = false;
            checkmarkOFFWatch.SetActive(true);
            checkmarkWatch.SetActive(false);
        }
        if (PlayerPrefs.GetInt("PencilSkin", 0) == 1)
        {
            checkmarkPencil.SetActive(true);
            checkmarkOFFPencil.SetActive(false);
            pencilSkin = true;
            pencilSkinUsed = true;
        }
        if (PlayerPrefs.GetInt("PencilSkin", 0) == 2)
        {
            pencilSkin = false;
            pencilSkinUsed = false;
            checkmarkOFFPencil.SetActive(true);
            checkmarkPencil.SetActive(false);
        }

    }

    /// <summary>
    /// Handles a press on the pizza skin with three outcomes tried in order: turn off if selected,
    /// select if HighscoreEasy is at least 100, otherwise fail. For example, with HighscoreEasy 120
    /// and the skin turned off, the second branch runs, writes PizzaSkin 1 and moves MouseSkin or
    /// SmartphoneSkin from 1 to 2 if either was selected.
    /// </summary>
    public void PizzaSkinButton()
    {
        // Turning off needs both the visible checkmark and the Used flag. Writing 2 rather than 0
        // keeps this state apart from the failed state, so Update shows the OFF mark instead of
        // hiding both marks.
        if (checkmarkPizza.activeSelf && pizzaSkinUsed == true)
        {
            pizzaSkin = false;
            pizzaSkinUsed = false;
            PlayerPrefs.SetInt("PizzaSkin", 2);
            checkmarkOFFPizza.SetActive(true);
            checkmarkPizza.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") >= 100)
        {
            // If the threshold is met but pizzaSkinUsed is still true while the checkmark is
            // hidden, the press does nothing.
            if (pizzaSkinUsed == false)
            {
                purchasedAudio.Play();
                // Only the other two easy-group keys are cleared, and only when they hold 1. A
                // selected skin in the medium or hard group stays selected.
                if (PlayerPrefs.GetInt("MouseSkin") == 1)
                {
                    PlayerPrefs.SetInt("MouseSkin", 2);
                }
                if (PlayerPrefs.GetInt("SmartphoneSkin") == 1)
                {
                    PlayerPrefs.SetInt("SmartphoneSkin", 2);
                }
                PlayerPrefs.SetInt("PizzaSkin", 1);
                checkmarkPizza.SetActive(true);
                checkmarkOFFPizza.SetActive(false);
                pizzaSkin = true;
                pizzaSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") < 100)
        {
            // Reached below 100, including when HighscoreEasy was never saved, since GetInt then
            // returns 0. pizzaSkinUsed is left as it was, and the key drops to 0 even if it held
            // 2, which hides both marks until a later successful press.
            pizzaSkin = false;
            checkmarkPizza.SetActive(false);
            checkmarkOFFPizza.SetActive(false);
            PlayerPrefs.SetInt("PizzaSkin", 0);
            // The coroutine runs on this MonoBehaviour, so deactivating its GameObject during the
            // 0.2-second wait stops the coroutine before it hides XPizza and resets the animator
            // flag.
            StartCoroutine(PizzaIE());
            Debug.Log("You dont have 100 Points on easy!");
        }
    }
    /// <summary>
    /// Burger version of the same three-way handling: it checks HighscoreMedium against 75 and
    /// clears ControllerSkin and WatchSkin on selection.
    /// </summary>
    public void BurgerSkinButton()
    {
        if (checkmarkBurger.activeSelf && burgerSkinUsed == true)
        {
            burgerSkin = false;
            burgerSkinUsed = false;
            PlayerPrefs.SetInt("BurgerSkin", 2);
            checkmarkOFFBurger.SetActive(true);
            checkmarkBurger.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") >= 75)
        {
            // Unlike the pizza handler, this select branch has no check on burgerSkinUsed. Any
            // press that reaches it plays the sound and writes key 1 again.
            purchasedAudio.Play();

            if (PlayerPrefs.GetInt("ControllerSkin") == 1)
            {
                PlayerPrefs.SetInt("ControllerSkin", 2);
            }
            if (PlayerPrefs.GetInt("WatchSkin") == 1)
            {
                PlayerPrefs.SetInt("WatchSkin", 2);
            }
            PlayerPrefs.SetInt("BurgerSkin", 1);
            checkmarkBurger.SetActive(true);
            checkmarkOFFBurger.SetActive(false);
            burgerSkin = true;
            burgerSkinUsed = true;
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") < 75)
        {
            burgerSkin = false;
            checkmarkOFFBurger.SetActive(false);
            checkmarkBurger.SetActive(false);
            PlayerPrefs.SetInt("BurgerSkin", 0);
            StartCoroutine(BurgerIE());
            Debug.Log("You dont have 75 Points on medium!");
        }
    }
    /// <summary>
    /// Chicken version: it checks HighscoreHard against 25 and clears KeyboardSkin and PencilSkin
    /// on selection. Like the burger handler, its select branch has no check on the Used flag.
    /// </summary>
    public void ChickenSkinButton()
    {
        if (checkmarkChicken.activeSelf && chickenSkinUsed == true)
        {
            chickenSkin = false;
            chickenSkinUsed = false;
            PlayerPrefs.SetInt("ChickenSkin", 2);
            checkmarkOFFChicken.SetActive(true);
            checkmarkChicken.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") >= 25)
        {
            // With HighscoreHard 30, this branch runs; the keyboard and pencil handlers would
            // fail, since they need 55 and 65.
            purchasedAudio.Play();
            if (PlayerPrefs.GetInt("KeyboardSkin") == 1)
            {
                PlayerPrefs.SetInt("KeyboardSkin", 2);
            }
            if (PlayerPrefs.GetInt("PencilSkin") == 1)
            {
                PlayerPrefs.SetInt("PencilSkin", 2);
            }
            PlayerPrefs.SetInt("ChickenSkin", 1);
            checkmarkChicken.SetActive(true);
            checkmarkOFFChicken.SetActive(false);
            chickenSkin = true;
            chickenSkinUsed = true;
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") < 25)
        {
            chickenSkin = false;
            checkmarkOFFChicken.SetActive(false);
            checkmarkChicken.SetActive(false);
            PlayerPrefs.SetInt("ChickenSkin", 0);
            StartCoroutine(ChickenIE());
            Debug.Log("You dont have 25 Points on hard!");
        }
    }
    /// <summary>
    /// Mouse version: it checks HighscoreEasy against 115 and clears PizzaSkin and SmartphoneSkin.
    /// For example, with HighscoreEasy 110, pizza can be selected but a mouse press fails and
    /// resets MouseSkin to 0.
    /// </summary>
    public void MouseSkinButton()
    {
        if (checkmarkMouse.activeSelf && mouseSkinUsed == true)
        {
            mouseSkin = false;
            mouseSkinUsed = false;
            PlayerPrefs.SetInt("MouseSkin", 2);
            checkmarkOFFMouse.SetActive(true);
            checkmarkMouse.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") >= 115)
        {
            if (mouseSkinUsed == false)
            {
                purchasedAudio.Play();
                if (PlayerPrefs.GetInt("PizzaSkin") == 1)
                {
                    PlayerPrefs.SetInt("PizzaSkin", 2);
                }
                if (PlayerPrefs.GetInt("SmartphoneSkin") == 1)
                {
                    PlayerPrefs.SetInt("SmartphoneSkin", 2);
                }
                PlayerPrefs.SetInt("MouseSkin", 1);
                checkmarkMouse.SetActive(true);
                checkmarkOFFMouse.SetActive(false);
                mouseSkin = true;
                mouseSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") < 115)
        {
            mouseSkin = false;
            checkmarkOFFMouse.SetActive(false);
            checkmarkMouse.SetActive(false);
            PlayerPrefs.SetInt("MouseSkin", 0);
            StartCoroutine(MouseIE());
            Debug.Log("You dont have 115 Points on easy!");

        }
    }
    /// <summary>
    /// Controller version: it checks HighscoreMedium against 95 and clears BurgerSkin and WatchSkin
    /// on selection.
    /// </summary>
    public void ControllerSkinButton()
    {
        if (checkmarkController.activeSelf && controllerSkinUsed == true)
        {
            controllerSkin = false;
            controllerSkinUsed = false;
            PlayerPrefs.SetInt("ControllerSkin", 2);
            checkmarkOFFController.SetActive(true);
            checkmarkController.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") >= 95)
        {
            if (controllerSkinUsed == false)
            {
                purchasedAudio.Play();
                if (PlayerPrefs.GetInt("BurgerSkin") == 1)
                {
                    PlayerPrefs.SetInt("BurgerSkin", 2);
                }
                if (PlayerPrefs.GetInt("WatchSkin") == 1)
                {
                    PlayerPrefs.SetInt("WatchSkin", 2);
                }
                PlayerPrefs.SetInt("ControllerSkin", 1);
                checkmarkController.SetActive(true);
                checkmarkOFFController.SetActive(false);
                controllerSkin = true;
                controllerSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") < 95)
        {
            controllerSkin = false;
            checkmarkOFFController.SetActive(false);
            checkmarkController.SetActive(false);
            // Here the coroutine starts before the key is written. The order has no effect,
            // because the coroutine reads no PlayerPrefs and its first wait comes after both
            // statements run.
            StartCoroutine(ControllerIE());
            PlayerPrefs.SetInt("ControllerSkin", 0);
            Debug.Log("You dont have 95 Points on medium!");
        }
    }
    /// <summary>
    /// Keyboard version: it checks HighscoreHard against 55 and clears ChickenSkin and PencilSkin
    /// on selection.
    /// </summary>
    public void KeyboardSkinButton()
    {
        if (checkmarkKeyboard.activeSelf && keyboardSkinUsed == true)
        {
            keyboardSkin = false;
            keyboardSkinUsed = false;
            PlayerPrefs.SetInt("KeyboardSkin", 2);
            checkmarkOFFKeyboard.SetActive(true);
            checkmarkKeyboard.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") >= 55)
        {
            if (keyboardSkinUsed == false)
            {
                purchasedAudio.Play();
                if (PlayerPrefs.GetInt("ChickenSkin") == 1)
                {
                    PlayerPrefs.SetInt("ChickenSkin", 2);
                }
                if (PlayerPrefs.GetInt("PencilSkin") == 1)
                {
                    PlayerPrefs.SetInt("PencilSkin", 2);
                }
                PlayerPrefs.SetInt("KeyboardSkin", 1);
                checkmarkKeyboard.SetActive(true);
                checkmarkOFFKeyboard.SetActive(false);
                keyboardSkin = true;
                keyboardSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") < 55)
        {
            keyboardSkin = false;
            checkmarkOFFKeyboard.SetActive(false);
            checkmarkKeyboard.SetActive(false);
            PlayerPrefs.SetInt("KeyboardSkin", 0);
            StartCoroutine(KeyboardIE());
            Debug.Log("You dont have 55 Points on hard!");
        }
    }
    /// <summary>
    /// Smartphone version, the highest easy threshold: it checks HighscoreEasy against 125 and
    /// clears PizzaSkin and MouseSkin on selection.
    /// </summary>
    public void SmartphoneSkinButton()
    {
        if (checkmarkSmartphone.activeSelf && smartphoneSkinUsed == true)
        {
            smartphoneSkin = false;
            smartphoneSkinUsed = false;
            PlayerPrefs.SetInt("SmartphoneSkin", 2);
            checkmarkOFFSmartphone.SetActive(true);
            checkmarkSmartphone.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") >= 125)
        {
            if (smartphoneSkinUsed == false)
            {
                purchasedAudio.Play();
                if (PlayerPrefs.GetInt("PizzaSkin") == 1)
                {
                    PlayerPrefs.SetInt("PizzaSkin", 2);
                }
                if (PlayerPrefs.GetInt("MouseSkin") == 1)
                {
                    PlayerPrefs.SetInt("MouseSkin", 2);
                }
                PlayerPrefs.SetInt("SmartphoneSkin", 1);
                checkmarkSmartphone.SetActive(true);
                checkmarkOFFSmartphone.SetActive(false);
                smartphoneSkin = true;
                smartphoneSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreEasy") < 125)
        {
            smartphoneSkin = false;
            checkmarkOFFSmartphone.SetActive(false);
            checkmarkSmartphone.SetActive(false);
            PlayerPrefs.SetInt("SmartphoneSkin", 0);
            StartCoroutine(SmartphoneIE());
            Debug.Log("You dont have 125 Points on easy!");
        }
    }
    /// <summary>
    /// Watch version, the highest medium threshold: it checks HighscoreMedium against 105 and
    /// clears BurgerSkin and ControllerSkin on selection.
    /// </summary>
    public void WatchSkinButton()
    {
        if (checkmarkWatch.activeSelf && watchSkinUsed == true)
        {
            watchSkin = false;
            watchSkinUsed = false;
            PlayerPrefs.SetInt("WatchSkin", 2);
            checkmarkOFFWatch.SetActive(true);
            checkmarkWatch.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") >= 105)
        {
            if (watchSkinUsed == false)
            {
                purchasedAudio.Play();

                if (PlayerPrefs.GetInt("BurgerSkin") == 1)
                {
                    PlayerPrefs.SetInt("BurgerSkin", 2);
                }
                if (PlayerPrefs.GetInt("ControllerSkin") == 1)
                {
                    PlayerPrefs.SetInt("ControllerSkin", 2);
                }
                PlayerPrefs.SetInt("WatchSkin", 1);
                checkmarkWatch.SetActive(true);
                checkmarkOFFWatch.SetActive(false);
                watchSkin = true;
                watchSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreMedium") < 105)
        {
            // Only watchSkin is cleared; watchSkinUsed keeps its value.
            watchSkin = false;
            watchSkin = false;
            checkmarkOFFWatch.SetActive(false);
            checkmarkWatch.SetActive(false);
            PlayerPrefs.SetInt("WatchSkin", 0);
            StartCoroutine(WatchIE());
            Debug.Log("You dont have 105 Points on medium!");
        }
    }
    /// <summary>
    /// Pencil version, the highest hard threshold: it checks HighscoreHard against 65 and clears
    /// ChickenSkin and KeyboardSkin on selection.
    /// </summary>
    public void PencilSkinButton()
    {
        if (checkmarkPencil.activeSelf && pencilSkinUsed == true)
        {
            pencilSkin = false;
            pencilSkinUsed = false;
            PlayerPrefs.SetInt("PencilSkin", 2);
            checkmarkOFFPencil.SetActive(true);
            checkmarkPencil.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") >= 65)
        {
            if (pencilSkinUsed == false)
            {
                purchasedAudio.Play();

                if (PlayerPrefs.GetInt("ChickenSkin") == 1)
                {
                    PlayerPrefs.SetInt("ChickenSkin", 2);
                }
                if (PlayerPrefs.GetInt("KeyboardSkin") == 1)
                {
                    PlayerPrefs.SetInt("KeyboardSkin", 2);
                }
                PlayerPrefs.SetInt("PencilSkin", 1);
                checkmarkPencil.SetActive(true);
                checkmarkOFFPencil.SetActive(false);
                pencilSkin = true;
                pencilSkinUsed = true;
            }
        }
        else if (PlayerPrefs.GetInt("HighscoreHard") < 65)
        {
            pencilSkin = false;
            pencilSkin = false;
            checkmarkPencil.SetActive(false);
            checkmarkOFFPencil.SetActive(false);
            PlayerPrefs.SetInt("PencilSkin", 0);
            StartCoroutine(PencilIE());
            Debug.Log("You dont have 65 Points on hard!");
        }
    }
    /// <summary>
    /// Failure feedback for the chicken skin: it shows the X mark, plays purchaseFailedAudio and
    /// holds FailedFood true for 0.2 seconds before clearing both. WaitForSeconds counts scaled
    /// time, so with Time.timeScale at 0 the X mark stays until time resumes.
    /// </summary>
    private IEnumerator ChickenIE()
    {
        XChicken.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        // All nine coroutines share this single animator bool. If two failures come less than 0.2
        // seconds apart, the first timer to end clears the flag while the second X mark is still
        // shown.
        skinsAnimator.SetBool("FailedFood", false);
        XChicken.SetActive(false);
    }
    /// <summary>
    /// Same sequence for the burger skin, using XBurger.
    /// </summary>
    private IEnumerator BurgerIE()
    {
        XBurger.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XBurger.SetActive(false);
    }
    /// <summary>
    /// Same sequence for the pizza skin, using XPizza.
    /// </summary>
    private IEnumerator PizzaIE()
    {
        XPizza.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XPizza.SetActive(false);
    }
    private IEnumerator MouseIE()
    {
        XMouse.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XMouse.SetActive(false);
    }
    /// <summary>
    /// Same sequence for the controller skin, using XController.
    /// </summary>
    private IEnumerator ControllerIE()
    {
        XController.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XController.SetActive(false);
    }
    private IEnumerator KeyboardIE()
    {
        XKeyboard.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XKeyboard.SetActive(false);
    }
    private IEnumerator SmartphoneIE()
    {
        XSmartphone.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XSmartphone.SetActive(false);
    }
    private IEnumerator WatchIE()
    {
        XWatch.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XWatch.SetActive(false);
    }
    /// <summary>
    /// Same sequence for the pencil skin, using XPencil.
    /// </summary>
    private IEnumerator PencilIE()
    {
        XPencil.SetActive(true);
        purchaseFailedAudio.Play();
        skinsAnimator.SetBool("FailedFood", true);
        yield return new WaitForSeconds(0.2f);
        skinsAnimator.SetBool("FailedFood", false);
        XPencil.SetActive(false);
    }
}
