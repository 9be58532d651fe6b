using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TutGameFunction : MonoBehaviour
{
    public GameObject circel, triangle, square, healthPoint, parent;
    public float speed = 7.5f, nextSpeedToAdd = 1f, nextTimeToSpeed = 10;
    private float randomX, randomtarget;
    public GameObject circelTargetImage;
    public GameObject triangleTargetImage;
    public GameObject squareTargetImage;
    public GameObject target;
    public AudioSource trueSound, falseSound;
    public GameObject gameOverPanel;

    public Camera cam;
    public float shakeAmount = .2f;
    public float score;
    public float life = 3;

    private float highscore; //opslag voor de nieuwe highscore
    public TextMeshProUGUI scoreText; //de score zelf
    public TextMeshProUGUI gameOverScoreText; //de score die word gezet op het einde van het spel
    public TextMeshProUGUI highScoreText; //de highscore zelf
    public TextMeshProUGUI gameOverhighScoreText; //highscore text op het einde van het spel

    public TextMeshProUGUI lifeText;
    public bool squareIsTarget, triangleIsTarget, circelIsTarget, hitRight;
    public float currentHealth;
    public Slider health; 

    bool spawn;
    public bool tutorial = false;

    // the start that looks for the randomediser and gets the target
    private void Start()
    {
        tutorial = true;

        // gets the total value of the health
        health.maxValue = life;
        currentHealth = life;
        lifeText.text = currentHealth.ToString();

        // randomizer that picks a number and based on that number randomice a target for the player to hit
        randomtarget = Random.Range(1, 4);

        if (randomtarget == 1)
        {
            target = circel;
            Debug.Log("Circel is the target");
            circelTargetImage.SetActive(true);
            triangleTargetImage.SetActive(false);
            squareTargetImage.SetActive(false);
            circelIsTarget = true;
            triangleIsTarget = false;
            squareIsTarget = false;
        }
        if (randomtarget == 3)
        {
            target = triangle;
            Debug.Log("Triangle is the target");
            triangleTargetImage.SetActive(true);
            squareTargetImage.SetActive(false);
            circelTargetImage.SetActive(false);
            triangleIsTarget = true;
            circelIsTarget = false;
            squareIsTarget = false;
        } 
        if (randomtarget == 2)
        {
            target = square;
            Debug.Log("Square is the target");
            squareTargetImage.SetActive(true);
            circelTargetImage.SetActive(false);
            triangleTargetImage.SetActive(false);
            squareIsTarget = true;
            circelIsTarget = false;
            triangleIsTarget = false;
        }

        // Takes the active highscore when entering the game
        highScoreText.text = PlayerPrefs.GetFloat("HighscoreEasy", 0).ToString();
        gameOverhighScoreText.text = PlayerPrefs.GetFloat("HighscoreEasy", 0).ToString();

    }

    void Update()
    {
        if (spawn == false)
        {
            StartCoroutine(InstantiateObject());
        }
        
        //score text
        scoreText.text = score.ToString();
        //score text GameOver en Die Screen
        gameOverScoreText.text = score.ToString();

        //health changer
        health.value = currentHealth;
        lifeText.text = currentHealth.ToString();

        //if health is 0 or less, so if you die then the Die Screen shows and the games stops
        if (currentHealth <= 0)
        {
            gameOverPanel.SetActive(true);
            // A timescale of zero also halts the spawn coroutines, because WaitForSeconds counts
            // scaled time.
            Time.timeScale = 0;
        }

        // When your score is better then the previous highscore then your new score is the new highscore
        if (score > PlayerPrefs.GetFloat("HighscoreEasy", 0))
        {
            // The score is saved under "HighscoreEasy" on every frame it beats the stored value.
            PlayerPrefs.SetFloat("HighscoreEasy", score);
            highScoreText.text = score.ToString();
            gameOverhighScoreText.text = score.ToString();
        }

        // from a score of 40 on, health items start to spawn
        if (score >= 40 && !spawnItem)
        {
            // The spawnItem flag allows only one item coroutine at a time. That gives one health
            // item every 2 to 2.65 seconds, spawned at height 10 instead of the shapes' 2.65.
            StartCoroutine(InstantiateItem());
        }

    }

    bool spawnItem; 
    // Instantiate for all items
    private System.Collections.IEnumerator InstantiateItem()
    {
        spawnItem = true;

        // With the integer overload, x is -2, -1, 0 or 1.
        randomX = Random.Range(-2, 2);
        Vector2 spawnPosition = new Vector2(randomX, 10f);
        Instantiate(healthPoint, spawnPosition, transform.rotation).transform.parent = parent.transform;

        float timer = Random.Range(2f, 2.65f);

        yield return new WaitForSeconds(timer);
        spawnItem = false;
    }

    // instantiate for the square, circel and triangles
    private System.Collections.IEnumerator InstantiateObject()
    {
        // The flag is set before the wait so Update starts no second spawn loop. A new shape
        // appears every 0.25 scaled seconds.
        spawn = true;

        int ran = Random.Range(1, 4);
        // to get a random x value for the instantiation
        randomX = Random.Range(-2, 2);

        Vector2 spawnPosition = new Vector2(randomX, 2.65f);

        // sets the transform and instantiates the gameobject to the game in the value of the randomised number

        if (ran == 1)
        {
            Instantiate(circel, spawnPosition, transform.rotation).transform.parent = parent.transform;
        }
        if (ran == 2)
        {
            Instantiate(square, spawnPosition, transform.rotation).transform.parent = parent.transform;
        }
        // ran is only ever 1 to 3, so this branch is the triangle case.
        if (ran >= 3)
        {
            Instantiate(triangle, spawnPosition, transform.rotation).transform.parent = parent.transform;
        }
        // the time it takes to get a new random object in the game
        yield return new WaitForSeconds(.25f);
        spawn = false;
    }
    //OnClicks for the buttons are under this tag
    #region 
    // is used to go to the enumerator
    public void OnClickSquare()
    {
        StartCoroutine(squareEnumerator());
    }
    // the enumerator that checks if the targeted gameobject and the gameobject you hit are the same
    public IEnumerator squareEnumerator()
    {
        // Score, health and sound change before the yield, so they take effect on the same frame
        // as the tap.
        if (squareIsTarget)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (!squareIsTarget)
        {
            falseSound.Play();
            currentHealth--;
            hitRight = false;
        }

        yield return new WaitForSeconds(0.1f);
    }
    // is used to go to the enumerator
    public void OnClickTriangle()
    {
        StartCoroutine(TriangleEnumerator());
    }
    // the enumerator that checks if the targeted gameobject and the gameobject you hit are the same
    public IEnumerator TriangleEnumerator()
    {
        if (triangleIsTarget)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (!triangleIsTarget)
        {
            falseSound.Play();
            currentHealth--;
            hitRight = false;
        }

        yield return new WaitForSeconds(0.1f);
    }
    // is used to go to the enumerator
    public void OnClickCircel()
    {
        StartCoroutine(CircelEnumerator());
    }
    // the enumerator that checks if the targeted gameobject and the gameobject you hit are the same
    public IEnumerator CircelEnumerator()
    {
        if (circelIsTarget)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (!circelIsTarget)
        {
            falseSound.Play();
            currentHealth--;
            hitRight = false;
        }

        yield return new WaitForSeconds(0.1f);
    }

    // is used to go to the enumerator
    public void OnClickItem()
    {
        StartCoroutine(ItemEnumerator());
    }
    // the enumerator that gives back a life when the health is not full
    public IEnumerator ItemEnumerator()
    {
        // The cap is the literal 3 rather than life, so it matches the starting health only while
        // life is 3.
        if (currentHealth < 3)
        {
            currentHealth++;
        }

        yield return new WaitForSeconds(0.0f);
    }
    #endregion

    // if a gameobject hits the floor with the target it takes a live (is used in TraingleScript.cs)
    #region

    public void OnColSquare()
    {
        // Each floor hit costs a life only when that shape is the current target.
        if (squareIsTarget)
        {
            currentHealth--;
            falseSound.Play();
        }
    }
    public void OnColTriangle()
    {
        if (triangleIsTarget)
        {
            currentHealth--;
            falseSound.Play();
        }
    }
    public void OnColCircel()
    {
        if (circelIsTarget)
        {
            currentHealth--;
            falseSound.Play();
        }
    }
    #endregion
}
