/*
 * Runs a catch-the-target food round. It picks pizza, burger or chicken wings as the target,
 * spawns one random food every 0.25 seconds, and scores the taps and floor hits that the food
 * scripts report. Tapping the target adds a point, tapping another food costs one health, and
 * letting the target land costs one health. At 0 health it shows the game-over panel and freezes
 * time, and a score above the stored "Highscore" replaces it at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class PizzaGameFunctions : MonoBehaviour
{

    /// <summary>
    /// Shared by the food scripts, which read it every frame for velocity and add to it on their
    /// timers.
    /// </summary>
    public float speed = 7.5f;
    private float randomX;
    /// <summary>
    /// Starting health; Start copies it into currentHealth and into the slider's maximum.
    /// </summary>
    public float life = 3;
    public GameObject pizza;
    public GameObject chickenWings;
    public GameObject burger;
    public GameObject parent;
    private float randomtarget;
    public GameObject pizzaTargetImage;
    public GameObject chickenTargetImage;
    public GameObject burgerTargetImage;
    public GameObject target;
    public AudioSource trueSound;
    public AudioSource falseSound;
    public GameObject gameOverPanel;
    /// <summary>
    /// Drops by 1 on each wrong tap or landed target, and the slider follows it every frame.
    /// </summary>
    public float currentHealth = 3;
    public Camera cam;
    public float score = 0;
    public float highScore;
    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI gameOverScoreText;
    public TextMeshProUGUI highScoreText;
    public TextMeshProUGUI gameOverhighScoreText;
    public Animator manAnim;
    public bool burgerIsTarget;
    public bool chickenIsTarget;
    public bool pizzaIsTarget;
    /// <summary>
    /// Records whether the most recent tap was on the target.
    /// </summary>
    public bool hitRight;
    public Slider health;

    private void Start()
    {
        health.maxValue = life;
        currentHealth = life;

        // The int overload excludes the upper bound, so the result is 1, 2 or 3: 1 is pizza, 2 is
        // burger and 3 is chicken wings. Each branch shows only its own image and sets only its
        // own flag, so one target holds for the round.
        randomtarget = UnityEngine.Random.Range(1, 4);

        if (randomtarget == 1)
        {
            target = pizza;
            Debug.Log("Pizza is the target");
            pizzaTargetImage.SetActive(true);
            chickenTargetImage.SetActive(false);
            burgerTargetImage.SetActive(false);
            pizzaIsTarget = true;
            chickenIsTarget = false;
            burgerIsTarget = false;
        }

        if (randomtarget == 3)
        {
            target = chickenWings;
            Debug.Log("Chicken Wings is the target");
            chickenTargetImage.SetActive(true);
            burgerTargetImage.SetActive(false);
            pizzaTargetImage.SetActive(false);
            chickenIsTarget = true;
            pizzaIsTarget = false;
            burgerIsTarget = false;
        }

        if (randomtarget == 2)
        {
            target = burger;
            Debug.Log("Burger is the target");
            burgerTargetImage.SetActive(true);
            pizzaTargetImage.SetActive(false);
            chickenTargetImage.SetActive(false);
            burgerIsTarget = true;
            pizzaIsTarget = false;
            chickenIsTarget = false;
        }

        // Both labels show the stored "Highscore", or 0 if none was saved.
        highScoreText.text = PlayerPrefs.GetFloat("Highscore", 0).ToString();
        gameOverhighScoreText.text = PlayerPrefs.GetFloat("Highscore", 0).ToString();

    }

    private void Update()
    {
        // spawn stays true while a spawn coroutine waits, so only one runs at a time. At timeScale
        // 0 the wait never ends and spawning stops.
        if (spawn == false)
        {
            StartCoroutine(InstantiateObject());
        }
        scoreText.text = score.ToString();
        gameOverScoreText.text = score.ToString();
        health.value = currentHealth;

        // Checked every frame, so the panel and frozen time persist while health is at or below 0.
        if (currentHealth <= 0)
        {
            gameOverPanel.SetActive(true);
            Time.timeScale = 0;
        }

        // Saves whenever the score passes the stored value, so the highscore rises during play and
        // not only at game over.
        if (score > PlayerPrefs.GetFloat("Highscore", 0))
        {
            PlayerPrefs.SetFloat("Highscore", score);
            highScoreText.text = score.ToString();
            gameOverhighScoreText.text = score.ToString();
        }

        manAnim.SetBool("Random", true);


    }

    private bool spawn;

    IEnumerator InstantiateObject()
    {
        spawn = true;
        // The int overload gives -2, -1, 0 or 1, so items start in one of four columns at a height
        // of 10.
        randomX = UnityEngine.Random.Range(-2, 2);

        // The value is 1, 2 or 3, and the last test catches 3.
        float randomObj = Random.Range(1, 4);
        Vector2 position = new Vector2(randomX, 10);

        if (randomObj == 1)
        {
            // The spawned item is placed under parent so all foods share one container in the
            // hierarchy.
            Instantiate(pizza, position, this.transform.rotation).transform.parent = parent.transform;

        }
        if (randomObj == 2)
        {
            Instantiate(burger, position, this.transform.rotation).transform.parent = parent.transform;
        }
        if (randomObj >= 3)
        {
            Instantiate(chickenWings, position, this.transform.rotation).transform.parent = parent.transform;
        }

        yield return new WaitForSeconds(0.25f);
        spawn = false;
    }

    /// <summary>
    /// Square stands for a tapped burger; triangle for chicken wings and circle for pizza.
    /// </summary>
    public void OnClickSquare()
    {
        StartCoroutine(squareEnumerator());

    }

    /// <summary>
    /// The two checks are opposites, so every tap either scores or costs health. With pizza as the
    /// target, tapping a burger at 3 health leaves 2 and plays falseSound.
    /// </summary>
    public IEnumerator squareEnumerator()
    {
        if (burgerIsTarget == true)
        {
            trueSound.Play();
            score += 1;

            hitRight = true;
        }

        if (burgerIsTarget == false)
        {
            falseSound.Play();
            currentHealth -= 1;
            hitRight = false;
        }

        yield return new WaitForSeconds(0.1f);
    }

    public void OnClickTriangle()
    {
        StartCoroutine(TriangleEnumerator());
    }

    public IEnumerator TriangleEnumerator()
    {

        if (chickenIsTarget == true)
        {
            trueSound.Play();
            score += 1;

            hitRight = true;
        }

        if (chickenIsTarget == false)
        {
            falseSound.Play();
            currentHealth -= 1;
            hitRight = false;
        }

        yield return new WaitForSeconds(0.1f);
    }

    public void OnClickCircel()
    {
        StartCoroutine(CircelEnumerator());
    }

    public IEnumerator CircelEnumerator()
    {

        if (pizzaIsTarget == true)
        {
            trueSound.Play();
            score += 1;

            hitRight = true;
            Debug.Log("HIT RIGHT");
        }

        if (pizzaIsTarget == false)
        {
            falseSound.Play();
            currentHealth -= 1;
            hitRight = false;
        }
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// A landed food costs health only when it is the target, so other foods reach the floor
    /// without penalty.
    /// </summary>
    public void OnColSquare()
    {
        if (burgerIsTarget == true)
        {
            currentHealth -= 1;
            falseSound.Play();
        }

    }

    public void OnColTriangle()
    {
        if (chickenIsTarget == true)
        {
            currentHealth -= 1;
            falseSound.Play();
        }
    }

    public void OnColCircel()
    {
        if (pizzaIsTarget == true)
        {
            currentHealth -= 1;
            falseSound.Play();
        }
    }
}
