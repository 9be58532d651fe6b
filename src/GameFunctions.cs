/*
 * Runs one round of a falling-shape tapping game. Start picks one of three shape groups (circle,
 * square, triangle) as the target and shows its image, using a skinned prefab and image in place
 * of the plain shape when a saved skin flag is 1. Update refreshes the score, health and speed
 * text, keeps a best score per difficulty in PlayerPrefs, and starts the coroutines that spawn
 * shapes, hearts, plus-ten and slow-down pickups. The public tap handlers (OnClick...) and floor
 * handlers (OnCol...) are called by the falling objects' scripts, as HealthPoint does with
 * OnClickHeart, and change score and currentHealth; Update then displays those values and opens
 * game over when health runs out. The bools spawn, spawnHeart, spawnedPlusTen and
 * spawnedMakeSlower are the shared state that lets only one coroutine of each kind run at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameFunctions : MonoBehaviour
{
    /// <summary>
    /// Horizontal spawn position shared by all four spawning coroutines. Each one overwrites it
    /// just before use with the integer Random.Range(-2, 2), so it is always -2, -1, 0 or 1.
    /// </summary>
    private float randomX;
    /// <summary>
    /// Target group picked in Start: 1 is the circle group, 2 the square group and 3 the triangle
    /// group.
    /// </summary>
    private float randomtarget;
    /// <summary>
    /// Fall speed of the moving objects; HealthPoint multiplies its downward velocity by it every
    /// frame, so a change here takes effect at once.
    /// </summary>
    public float speed;
    /// <summary>
    /// Speed that the slow-down restores after its pause and that the tutorial block in Update
    /// forces back every frame.
    /// </summary>
    public float defaultSpeed;

    /// <summary>
    /// The prefab that counts as the target; Start sets it to the plain shape or to the active
    /// skin's prefab of the chosen group.
    /// </summary>
    [SerializeField] public GameObject target;
    [SerializeField] public GameObject circel;
    [SerializeField] public GameObject triangle;
    [SerializeField] public GameObject square;
    [SerializeField] public GameObject pizza;
    [SerializeField] public GameObject burger;
    [SerializeField] public GameObject chicken;
    [SerializeField] public GameObject mouse;
    [SerializeField] public GameObject controller;
    [SerializeField] public GameObject keyboard;
    [SerializeField] public GameObject smartphone;
    [SerializeField] public GameObject watch;
    [SerializeField] public GameObject pencil;
    [SerializeField] public GameObject healthPoint;
    [SerializeField] public GameObject plusTen;
    [SerializeField] public GameObject makeSlower;

    /// <summary>
    /// Tap effects, one per shape and skin plus the two pickups; each handler moves its effect to
    /// the touch point and plays it again.
    /// </summary>
    [SerializeField] public ParticleSystem circelParticle;
    [SerializeField] public ParticleSystem squareParticle;
    [SerializeField] public ParticleSystem triangleParticle;
    [SerializeField] public ParticleSystem chickenParticle;
    [SerializeField] public ParticleSystem burgerParticle;
    [SerializeField] public ParticleSystem pizzaParticle;
    [SerializeField] public ParticleSystem keyboardParticle;
    [SerializeField] public ParticleSystem controllerParticle;
    [SerializeField] public ParticleSystem mouseParticle;
    [SerializeField] public ParticleSystem PencilParticle;
    [SerializeField] public ParticleSystem smartphoneParticle;
    [SerializeField] public ParticleSystem WatchParticle;
    [SerializeField] public ParticleSystem makeSlowerParticle;
    [SerializeField] public ParticleSystem plusTenPartcile;

    /// <summary>
    /// Hearts, plus-ten and slow-down pickups are parented under this object; spawned shapes are
    /// instantiated without a parent.
    /// </summary>
    [SerializeField] public GameObject parent;
    public GameObject Tutparent;

    /// <summary>
    /// Target indicator images; Start activates the one for the chosen target and hides the others
    /// that its branch lists.
    /// </summary>
    [SerializeField] public GameObject circelTargetImage;
    [SerializeField] public GameObject triangleTargetImage;
    [SerializeField] public GameObject squareTargetImage;
    [SerializeField] public GameObject chickenTargetImage;
    [SerializeField] public GameObject pizzaTargetImage;
    [SerializeField] public GameObject burgerTargetImage;
    [SerializeField] public GameObject keyboardTargetImage;
    [SerializeField] public GameObject mouseTargetImage;
    [SerializeField] public GameObject controllerTargetImage;
    [SerializeField] public GameObject PencilTargetImage;
    [SerializeField] public GameObject smartphoneTargetImage;
    [SerializeField] public GameObject WatchTargetImage;

    [SerializeField] public GameObject gameOverPanel;

    [SerializeField] public TextMeshProUGUI scoreText;
    [SerializeField] public TextMeshProUGUI gameOverScoreText;

    [SerializeField] public TextMeshProUGUI highScoreText;
    [SerializeField] public TextMeshProUGUI gameOverhighScoreText;
    [SerializeField] public TextMeshProUGUI lifeText;

    [SerializeField] public Text highscoreEasy;
    [SerializeField] public Text highscoreMedium;
    [SerializeField] public Text highscoreHard;

    [SerializeField] public Text SpeedText;

    [SerializeField] public Animator gameAnim;

    public TriangleScript triangleScript;
    public circelScript circelScript;
    public SquareScript squareScript;
    public MenuSwitch menuSwitch;
    public Difficulty difficulty;
    public CustomMode customMode;
    [SerializeField] public Tutorial tutorial;
    [SerializeField] public Skins skinsScript;

    [SerializeField] public AudioSource trueSound;
    [SerializeField] public AudioSource falseSound;

    [SerializeField] public Camera cam;

    /// <summary>
    /// Raised by 1 per correct tap and by 10 per plus-ten pickup; the slow-down pickup unlocks at
    /// 30 and hearts at 32.
    /// </summary>
    public int score;
    private float highscore;

    /// <summary>
    /// After Start exactly one of these three is true, because every branch assigns all three; the
    /// tap and floor handlers test them.
    /// </summary>
    public bool squareIsTarget;
    public bool triangleIsTarget;
    public bool circelIsTarget;

    /// <summary>
    /// Whether the latest shape tap matched the target.
    /// </summary>
    public bool hitRight;

    public float maxSpeed = 18;

    //LIFE STATE VARIABLES
    public float life;
    /// <summary>
    /// Starts at life, drops by 1 on a wrong tap or when a target-group object reaches the floor,
    /// and rises by 1 on a heart tap up to life; at 0 or below, Update opens game over.
    /// </summary>
    public float currentHealth;

    [SerializeField] public Slider health;

    /// <summary>
    /// Each guard is set at the start of its coroutine and cleared at its end, so Update starts a
    /// new one only after the previous one has finished.
    /// </summary>
    private bool spawn;
    private bool spawnHeart;

    private bool spawnedPlusTen;

    public float nextSpeedToAdd = 0.5f;
    public float nextTimeToSpeed = 10f;

    private bool spawnedMakeSlower;
    public float makeSlowerFloat = 1f;
    public float shakeAmount = 0.2f;

    public bool tutorialBool = false;

    //STARTS AT THE BEGINING OF THE GAME/SCENE
    void Start()
    {

        // Keeps the inspector speed so that the slow-down and the tutorial have a value to
        // restore.
        defaultSpeed = speed;

        // Slider range and starting health both come from life; for example, life 5 gives a full
        // bar with 5 points.
        health.maxValue = life;
        currentHealth = life;

        // Integer overload with an exclusive upper bound, so the result is 1, 2 or 3; it is stored
        // as a float and compared exactly.
        randomtarget = Random.Range(1, 4);

        if (randomtarget == 1)
        {
            Debug.Log("Circel is the target");

            // The plain circle is used only when none of the three circle-group skins is set.
            // Otherwise the skin checks below replace it, and when several of those flags are 1
            // the last assignment to target stands.
            if (PlayerPrefs.GetInt("ChickenSkin") != 1 && PlayerPrefs.GetInt("KeyboardSkin") != 1 && PlayerPrefs.GetInt("PencilSkin") != 1)
            {
                circelTargetImage.SetActive(true);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = circel;
            }

            if (PlayerPrefs.GetInt("ChickenSkin") == 1)
            {
                chickenTargetImage.SetActive(true);
                burgerTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = chicken;
            }
            if (PlayerPrefs.GetInt("KeyboardSkin") == 1)
            {
                keyboardTargetImage.SetActive(true);
                mouseTargetImage.SetActive(false);
                controllerTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = keyboard;
            }
            if (PlayerPrefs.GetInt("PencilSkin") == 1)
            {
                PencilTargetImage.SetActive(true);
                mouseTargetImage.SetActive(false);
                controllerTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = pencil;
            }

            circelIsTarget = true;
            triangleIsTarget = false;
            squareIsTarget = false;
        }


        // Value 3 is the triangle group and 2 the square group, the same numbering that
        // InstantiateObject uses.
        if (randomtarget == 3)
        {
            Debug.Log("Triangle is the target");

            if (PlayerPrefs.GetInt("PizzaSkin") != 1 && PlayerPrefs.GetInt("MouseSkin") != 1 && PlayerPrefs.GetInt("SmartphoneSkin") != 1)
            {
                triangleTargetImage.SetActive(true);
                squareTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                chickenTargetImage.SetActive(false);
                burgerTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                target = triangle;
            }

            if (PlayerPrefs.GetInt("PizzaSkin") == 1)
            {
                pizzaTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                burgerTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = pizza;
            }

            if (PlayerPrefs.GetInt("MouseSkin") == 1)
            {
                mouseTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                burgerTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = mouse;
            }
            if (PlayerPrefs.GetInt("SmartphoneSkin") == 1)
            {
                smartphoneTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                burgerTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = smartphone;
            }
            triangleIsTarget = true;
            circelIsTarget = false;
            squareIsTarget = false;
        }

        if (randomtarget == 2)
        {
            Debug.Log("Square is the target");

            if (PlayerPrefs.GetInt("BurgerSkin") != 1 && PlayerPrefs.GetInt("ControllerSkin") != 1 && PlayerPrefs.GetInt("WatchSkin") != 1)
            {
                squareTargetImage.SetActive(true);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                chickenTargetImage.SetActive(false);
                burgerTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                target = square;
            }

            if (PlayerPrefs.GetInt("BurgerSkin") == 1)
            {
                burgerTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = burger;
            }
            if (PlayerPrefs.GetInt("ControllerSkin") == 1)
            {
                controllerTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = controller;
            }
            if (PlayerPrefs.GetInt("WatchSkin") == 1)
            {
                WatchTargetImage.SetActive(true);
                chickenTargetImage.SetActive(false);
                pizzaTargetImage.SetActive(false);
                circelTargetImage.SetActive(false);
                triangleTargetImage.SetActive(false);
                squareTargetImage.SetActive(false);
                target = watch;
            }
            squareIsTarget = true;
            circelIsTarget = false;
            triangleIsTarget = false;
        }

        //HIGHSCORE SECTION

        if (difficulty.easy)
        {
            // Shows the stored best for the active difficulty; the default of 0 in GetInt covers a
            // first run with no saved value.
            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreEasy", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreEasy", 0);
        }

        if (difficulty.medium)
        {
            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreMedium", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreMedium", 0);
        }

        if (difficulty.hard)
        {
            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreHard", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreHard", 0);
        }
    }

    void Update()
    {
        // Two decimals, so a speed of 4.5 shows as Speed: 4.50.
        SpeedText.text = "Speed: " + string.Format("{0:0.00}", speed);

        //RANDOM DIFFICULTY

        if ((difficulty.easy && difficulty.medium) || (difficulty.hard && difficulty.easy) || (difficulty.medium && difficulty.hard))
        {
            // When more than one difficulty flag is set, one is chosen at random: 1 keeps medium,
            // 2 hard and 3 easy. Afterwards only one flag is true, so this branch does not run
            // again on the next frame.
            float randomDifficulty = Random.Range(1, 4);

            if (randomDifficulty == 1)
            {
                difficulty.medium = true;
                difficulty.hard = false;
                difficulty.easy = false;
            }
            if (randomDifficulty == 2)
            {
                difficulty.hard = true;
                difficulty.medium = false;
                difficulty.easy = false;
            }
            if (randomDifficulty >= 3)
            {
                difficulty.easy = true;
                difficulty.hard = false;
                difficulty.medium = false;
            }
        }


        // Score and health are written to the UI every frame, not only when they change.
        scoreText.text = score.ToString();
        gameOverScoreText.text = score.ToString();

        health.value = currentHealth;
        lifeText.text = currentHealth.ToString();

        if (difficulty.easy)
        {
            highscore = PlayerPrefs.GetInt("HighscoreEasy", 0);

            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreEasy", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreEasy", 0);
        }
        if (difficulty.medium)
        {
            highscore = PlayerPrefs.GetInt("HighscoreMedium", 0);

            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreMedium", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreMedium", 0);
        }
        if (difficulty.hard)
        {
            highscore = PlayerPrefs.GetInt("HighscoreHard", 0);

            highScoreText.text = "" + PlayerPrefs.GetInt("HighscoreHard", 0);
            gameOverhighScoreText.text = "" + PlayerPrefs.GetInt("HighscoreHard", 0);
        }

        // A new best is saved at once; for example, stored 12 and score 13 saves 13. Later frames
        // read 13 back, so this block runs again only when the score rises past it.
        if (difficulty.easy && score > (PlayerPrefs.GetInt("HighscoreEasy", 0)))
        {
            PlayerPrefs.SetInt("HighscoreEasy", score);

            highScoreText.text = "" + score;
            gameOverhighScoreText.text = "" + score;
        }

        if (difficulty.medium && score > (PlayerPrefs.GetInt("HighscoreMedium", 0)))
        {
            PlayerPrefs.SetInt("HighscoreMedium", score);

            highScoreText.text = "" + score;
            gameOverhighScoreText.text = "" + score;
        }

        if (difficulty.hard && score > (PlayerPrefs.GetInt("HighscoreHard", 0)))
        {
            PlayerPrefs.SetInt("HighscoreHard", score);

            highScoreText.text = "" + score;
            gameOverhighScoreText.text = "" + score;
        }

        // Normal play: spawning runs only while the tutorial object is inactive and a difficulty
        // or custom mode flag is set.
        if (tutorial.gameObject.activeSelf != true)
        {
            if (difficulty.easy == true || difficulty.medium == true || difficulty.hard == true || customMode.custom == true)
            {
                if (spawn == false)
                {
                    // StartCoroutine runs each coroutine up to its first yield at once, and each
                    // one sets its guard before that yield. A second check in the same frame,
                    // including the tutorial block below, therefore sees the guard and starts no
                    // duplicate.
                    StartCoroutine(InstantiateObject());
                }
                // Hearts need a score of 32 and the slow-down pickup needs 30; plus-ten has no
                // threshold.
                if (score >= 32 && spawnHeart == false)
                {
                    StartCoroutine(InstantiateHeart());
                }
                if (spawnedPlusTen == false)
                {
                    StartCoroutine(InstantiatePlusTen());
                }
                if (spawnedMakeSlower == false && score >= 30)
                {
                    StartCoroutine(InstantiateMakeSlower());
                }
            }
        }
        // Tutorial play uses the same spawning, but first resets speed to defaultSpeed on every
        // frame.
        if (tutorial.tutorialStart == true)
        {
            speed = defaultSpeed;
            if (spawn == false)
            {
                StartCoroutine(InstantiateObject());
            }
            if (score >= 32 && spawnHeart == false)
            {
                StartCoroutine(InstantiateHeart());
            }
            if (spawnedPlusTen == false)
            {
                StartCoroutine(InstantiatePlusTen());
            }
            if (spawnedMakeSlower == false && score >= 30)
            {
                StartCoroutine(InstantiateMakeSlower());
            }
        }

        // OpenGameOver is called on every frame for as long as health stays at or below 0.
        if (currentHealth <= 0)
        {
            menuSwitch.OpenGameOver();
        }
    }

    //STARTS ENUMERATOR TO INSTANTIATE THE GAMEOBJECTS WITH A DELAY

    IEnumerator InstantiateObject()
    {
        spawn = true;

        // This local hides the field, so the group of each spawned object is drawn on its own and
        // does not follow the round's target: 1 circle, 2 square, 3 triangle.
        float randomtarget = Random.Range(1, 4);

        // The integer overload gives an x of -2, -1, 0 or 1, and every object starts at the fixed
        // height of 2.65.
        randomX = Random.Range(-2, 2);
        Vector2 whereToSpawn = new Vector2(randomX, 2.65f);

        if (randomtarget == 1)
        {
            // One object is spawned for each skin flag in the group that is 1, and the plain shape
            // only when none of them is set.
            if (PlayerPrefs.GetInt("ChickenSkin") == 1)
            {
                Instantiate(chicken, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("KeyboardSkin") == 1)
            {
                Instantiate(keyboard, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("PencilSkin") == 1)
            {
                Instantiate(pencil, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("ChickenSkin") != 1 && PlayerPrefs.GetInt("KeyboardSkin") != 1 && PlayerPrefs.GetInt("PencilSkin") != 1)
            {
                Instantiate(circel, whereToSpawn, transform.rotation);
            }
        }
        if (randomtarget == 2)
        {
            if (PlayerPrefs.GetInt("BurgerSkin") == 1)
            {
                Instantiate(burger, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("ControllerSkin") == 1)
            {
                Instantiate(controller, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("WatchSkin") == 1)
            {
                Instantiate(watch, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("BurgerSkin") != 1 && PlayerPrefs.GetInt("ControllerSkin") != 1 && PlayerPrefs.GetInt("WatchSkin") != 1)
            {
                Instantiate(square, whereToSpawn, transform.rotation);
            }
        }
        if (randomtarget == 3)
        {
            if (PlayerPrefs.GetInt("PizzaSkin") == 1)
            {
                Instantiate(pizza, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("MouseSkin") == 1)
            {
                Instantiate(mouse, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("SmartphoneSkin") == 1)
            {
                Instantiate(smartphone, whereToSpawn, transform.rotation);
            }
            if (PlayerPrefs.GetInt("PizzaSkin") != 1 && PlayerPrefs.GetInt("MouseSkin") != 1 && PlayerPrefs.GetInt("SmartphoneSkin") != 1)
            {
                Instantiate(triangle, whereToSpawn, transform.rotation);
            }

        }

        // The guard stays set for 0.25 s, so shapes appear at most about four times per second.
        yield return new WaitForSeconds(0.25f);

        spawn = false;
    }

    IEnumerator InstantiateHeart()
    {
        spawnHeart = true;

        randomX = Random.Range(-2, 2);
        Vector2 whereToSpawn;
        whereToSpawn = new Vector2(randomX, 2.65f);

        // The heart appears at once; the wait that follows, 2 to 5 whole seconds from the integer
        // Random.Range, spaces out the next heart.
        Object.Instantiate(healthPoint, whereToSpawn, transform.rotation).transform.parent = parent.transform;
        float randomTime = Random.Range(2, 6);

        yield return new WaitForSeconds(randomTime);

        spawnHeart = false;
    }

    IEnumerator InstantiatePlusTen()
    {
        // Float overload, so any delay from 10 to 17.5 s is possible. Unlike the heart, the wait
        // comes before the spawn, so the first plus-ten appears at least 10 s after spawning
        // starts.
        float randomTime = Random.Range(10, 17.5f);
        spawnedPlusTen = true;
        yield return new WaitForSeconds(randomTime);
        randomX = Random.Range(-2, 2);
        Vector2 whereToSpawn;
        whereToSpawn = new Vector2(randomX, 2.65f);

        Object.Instantiate(plusTen, whereToSpawn, transform.rotation).transform.parent = parent.transform;

        spawnedPlusTen = false;
    }

    IEnumerator InstantiateMakeSlower()
    {
        // Same wait-then-spawn pattern and delay range as plus-ten.
        float randomTime = Random.Range(10, 17.5f);
        spawnedMakeSlower = true;
        yield return new WaitForSeconds(randomTime);
        randomX = Random.Range(-2, 2);
        Vector2 whereToSpawn;
        whereToSpawn = new Vector2(randomX, 2.65f);

        Object.Instantiate(makeSlower, whereToSpawn, transform.rotation).transform.parent = parent.transform;

        spawnedMakeSlower = false;
    }

    public void OnClickSquare()
    {
        // The coroutine runs synchronously up to its yield, so the score, health and sound change
        // before the effect below is placed.
        StartCoroutine(OnClickSquareIE());
        if (PlayerPrefs.GetInt("BurgerSkin") != 1 && PlayerPrefs.GetInt("ControllerSkin") != 1 && PlayerPrefs.GetInt("WatchSkin") != 1)
        {
            // Every tap handler in this class places its effect at squareScript.touchPos,
            // including the triangle, circle and pickup handlers.
            squareParticle.transform.position = squareScript.touchPos;
            squareParticle.Play();
        }
        if (PlayerPrefs.GetInt("BurgerSkin") == 1)
        {
            burgerParticle.transform.position = squareScript.touchPos;
            burgerParticle.Play();
        }
        if (PlayerPrefs.GetInt("ControllerSkin") == 1)
        {
            controllerParticle.transform.position = squareScript.touchPos;
            controllerParticle.Play();
        }
        if (PlayerPrefs.GetInt("WatchSkin") == 1)
        {
            WatchParticle.transform.position = squareScript.touchPos;
            WatchParticle.Play();
        }
    }

    public IEnumerator OnClickSquareIE()
    {
        // Tapping a square when squares are the target scores 1. Tapping one when they are not
        // costs 1 health and turns the life text red.
        if (squareIsTarget == true)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (squareIsTarget == false)
        {

            falseSound.Play();
            currentHealth--;
            hitRight = false;

            lifeText.color = Color.red;
            gameAnim.SetBool("loseLife", true);
        }

        // After 0.5 s the life text goes back to black and the loseLife animator bool is cleared;
        // this happens after correct taps too.
        yield return new WaitForSeconds(0.5f);

        lifeText.color = Color.black;
        gameAnim.SetBool("loseLife", false);
    }

    public void OnClickTriangle()
    {
        // Same pattern as OnClickSquare for the triangle group, whose skins are pizza, mouse and
        // smartphone.
        StartCoroutine(TriangleEnumerator());
        if (PlayerPrefs.GetInt("PizzaSkin") == 1)
        {
            pizzaParticle.transform.position = squareScript.touchPos;
            pizzaParticle.Play();
        }
        if (PlayerPrefs.GetInt("MouseSkin") == 1)
        {
            mouseParticle.transform.position = squareScript.touchPos;
            mouseParticle.Play();
        }
        if (PlayerPrefs.GetInt("PizzaSkin") != 1 && PlayerPrefs.GetInt("MouseSkin") != 1 && PlayerPrefs.GetInt("SmartphoneSkin") != 1)
        {
            triangleParticle.transform.position = squareScript.touchPos;
            triangleParticle.Play();
        }
        if (PlayerPrefs.GetInt("SmartphoneSkin") == 1)
        {

            smartphoneParticle.transform.position = squareScript.touchPos;
            smartphoneParticle.Play();
        }
    }

    /// <summary>
    /// Triangle counterpart of OnClickSquareIE, with the same scoring, penalty and 0.5 s reset.
    /// </summary>
    public IEnumerator TriangleEnumerator()
    {
        if (triangleIsTarget == true)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (triangleIsTarget == false)
        {
            falseSound.Play();
            currentHealth--;
            hitRight = false;

            lifeText.color = Color.red;
            gameAnim.SetBool("loseLife", true);
        }

        yield return new WaitForSeconds(0.5f);

        lifeText.color = Color.black;
        gameAnim.SetBool("loseLife", false);
    }

    public void OnClickCircel()
    {
        // Same pattern for the circle group, whose skins are chicken, keyboard and pencil.
        StartCoroutine(CircelEnumerator());
        if (PlayerPrefs.GetInt("ChickenSkin") == 1)
        {
            chickenParticle.transform.position = squareScript.touchPos;
            chickenParticle.Play();
        }
        if (PlayerPrefs.GetInt("KeyboardSkin") == 1)
        {
            keyboardParticle.transform.position = squareScript.touchPos;
            keyboardParticle.Play();
        }
        if (PlayerPrefs.GetInt("ChickenSkin") != 1 && PlayerPrefs.GetInt("KeyboardSkin") != 1 && PlayerPrefs.GetInt("PencilSkin") != 1)
        {
            circelParticle.transform.position = squareScript.touchPos;
            circelParticle.Play();
        }
        if (PlayerPrefs.GetInt("PencilSkin") == 1)
        {
            PencilParticle.transform.position = squareScript.touchPos;
            PencilParticle.Play();
        }
    }

    public IEnumerator CircelEnumerator()
    {
        if (circelIsTarget == true)
        {
            trueSound.Play();
            score++;
            hitRight = true;
        }
        if (circelIsTarget == false)
        {
            hitRight = false;
            falseSound.Play();
            currentHealth--;

            lifeText.color = Color.red;
            gameAnim.SetBool("loseLife", true);
        }

        yield return new WaitForSeconds(0.5f);

        lifeText.color = Color.black;
        gameAnim.SetBool("loseLife", false);
    }

    public void OnClickHeart()
    {
        StartCoroutine(HeartEnumerator());
        // The heart reuses the plain square tap effect.
        squareParticle.transform.position = squareScript.touchPos;
        squareParticle.Play();
    }

    public IEnumerator HeartEnumerator()
    {
        // Healing is capped at life. With life 3, a tap at 3 health does nothing; a tap at 2
        // restores it to 3 and plays the correct-tap sound.
        if (currentHealth < life)
        {
            currentHealth++;
            trueSound.Play();
        }
        yield return new WaitForSeconds(0f);
    }

    public void OnClickPlusTen()
    {
        StartCoroutine(OnClickPlusTenEnumerator());
        plusTenPartcile.transform.position = squareScript.touchPos;
        plusTenPartcile.Play();
    }

    public IEnumerator OnClickPlusTenEnumerator()
    {
        // Adds 10 at once; the addScore animator bool is cleared when the coroutine resumes after
        // the zero-second wait.
        score = score + 10;
        gameAnim.SetBool("addScore", true);
        yield return new WaitForSeconds(0f);
        gameAnim.SetBool("addScore", false);
    }

    public void OnClickMakeSlower()
    {
        StartCoroutine(OnClickMakeSlowerEnumerator());
        makeSlowerParticle.transform.position = squareScript.touchPos;
        makeSlowerParticle.Play();
    }

    public IEnumerator OnClickMakeSlowerEnumerator()
    {
        // Saves the current speed before setting it to 0, so after the 1 s stop everything resumes
        // at the speed it had when the pickup was tapped.
        defaultSpeed = speed;
        speed = 0;
        yield return new WaitForSeconds(1);
        speed = defaultSpeed;
    }

    public void OnColSquare()
    {
        // Costs 1 health only when squares are the target; a square that is not the target reaches
        // the floor with no effect. Unlike the triangle and circle versions, this one also plays
        // the loseLife animation.
        if (squareIsTarget == true)
        {
            currentHealth--;
            falseSound.Play();
            gameAnim.SetBool("loseLife", true);
            StartCoroutine(LoseLifeIE());
        }
    }

    /// <summary>
    /// Ends the loseLife state 0.5 seconds after a square target reaches the bottom.
    /// </summary>
    IEnumerator LoseLifeIE()
    {
        yield return new WaitForSeconds(0.5f);
        gameAnim.SetBool("loseLife", false);
    }

    public void OnColTriangle()
    {
        // Only health and sound change here: no animation and no red text.
        if (triangleIsTarget == true)
        {
            currentHealth--;
            falseSound.Play();
        }
    }

    public void OnColCircel()
    {
        if (circelIsTarget == true)
        {
            currentHealth--;
            falseSound.Play();
        }
    }
}
