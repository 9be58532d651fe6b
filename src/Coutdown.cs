/*
 * Runs a 3-2-1 countdown in half-second steps, then activates the in-game object and hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Coutdown : MonoBehaviour
{

    public TextMeshProUGUI text;
    public GameObject InGame;
    public Difficulty difficulty;
    public Animator gameAnimator;

    public void StartCountdown()
    {
        // WaitForSeconds runs on scaled time, so with timeScale at 0 the countdown would never
        // advance; setting it to 1 first lets it run.
        Time.timeScale = 1f;
        StartCoroutine(CoundownIE());
    }

    IEnumerator CoundownIE()
    {
        // The Countdown animator flag stays true only for the 1.5 seconds of the countdown.
        gameAnimator.SetBool("Countdown", true);
        text.text = "3";
        yield return new WaitForSeconds(0.5f);
        text.text = "2";
        yield return new WaitForSeconds(0.5f);
        text.text = "1";
        yield return new WaitForSeconds(0.5f);
        gameAnimator.SetBool("Countdown", false);
        InGame.SetActive(true);
        // Deactivating this object stops coroutines running on it, so this step comes last.
        this.gameObject.SetActive(false);
    }
}
