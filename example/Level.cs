/*
 * Builds each scene from code: the static constructor registers three builders with the scene
 * manager, and Load queues a scene that the host builds after one zero-length frame. Each builder
 * lays down the camera and floor, creates objects with Make and Body, and wires the scripts'
 * references by hand. It then ends with Host.Fill, which gives a placeholder to each reference
 * field still null. Build fills the statics in order: menuSwitch, difficulty, customMode and
 * tutorial are set before Round runs, because Round copies their values into the templates it
 * makes.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code the scenes that the engine would load: "Level" (build index 0), the food
/// round, "Food" (index 1), and the tutorial round, "TutorialRound" (index 2). The built scripts
/// are kept in the fields below.
/// </summary>
public static class Level
{
    /// <summary>
    /// Each field holds the script from the latest build of its scene; loading another scene leaves
    /// it pointing at the earlier scene's object.
    /// </summary>
    public static MenuSwitch menuSwitch;
    public static Difficulty difficulty;
    public static Coutdown countdown;
    public static CustomMode customMode;
    public static GameFunctions gameFunctions;
    public static Tutorial tutorial;
    public static OptionsMenu optionsMenu;
    public static AudioButtons audioButtons;
    public static Skins skins;
    public static BestList bestList;
    public static DeveloperPassword developerPassword;
    public static ADS ads;
    public static Translation translation;
    public static NextLangButton nextLangButton;
    public static PrevLangButton prevLangButton;
    public static PizzaGameFunctions food;
    public static TutGameFunction tutorialRound;

    /// <summary>
    /// Runs on first use of Level, so Load always finds the builders registered; AddScene appends,
    /// so reordering these lines changes the index each scene gets.
    /// </summary>
    static Level()
    {
        UnityEngine.SceneManagement.SceneManager.AddScene("Level", Build);
        UnityEngine.SceneManagement.SceneManager.AddScene("Food", BuildFood);
        UnityEngine.SceneManagement.SceneManager.AddScene("TutorialRound", BuildTutorialRound);
    }

    /// <summary>
    /// Loads the scene at the end of a frame of no time.
    /// </summary>
    public static void Load(string scene)
    {
        // This only records the scene as pending. Host.Frame(0) first runs Start and Update of the
        // current scene with no time passing, then clears every object and calls the builder at
        // the end of that frame, so the new scene's scripts get Start on the following frame.
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        Host.Frame(0);
    }

    /// <summary>
    /// With active false, the object and everything under it stay out of Update, contacts and
    /// FindObjectsOfType, since activeInHierarchy also checks parents.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    static GameObject Body(GameObject holder, string name, bool isTrigger)
    {
        // The body itself stays active, so a copy made by Instantiate, which keeps activeSelf and
        // drops the parent, comes out live though its template sits under a hidden holder.
        GameObject body = Make(name, holder);
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Collider2D>().isTrigger = isTrigger;
        return body;
    }

    /// <summary>
    /// The camera and a floor tagged "Floor", a wide box under the play area.
    /// </summary>
    static void Stage(bool isTrigger)
    {
        GameObject camera = Make("Camera");
        // Camera.main finds the camera by this tag.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject floor = Make("Floor");
        floor.tag = "Floor";
        floor.transform.position = new Vector2(0, -5);
        // The floor has no Rigidbody2D; the host reports a contact only when one of the two
        // colliders has one, so the floor meets falling bodies.
        Collider2D box = floor.AddComponent<Collider2D>();
        // Centred at y = -5, a 20 by 1 box meets a 1 by 1 body once the body's centre is strictly
        // within 10.5 on x and between -6 and -4 on y.
        box.size = new Vector2(20, 1);
        // With either side a trigger the host sends OnTriggerEnter2D, otherwise
        // OnCollisionEnter2D; Level and TutorialRound pass true, Food false.
        box.isTrigger = isTrigger;
    }

    /// <summary>
    /// A GameFunctions on owner, with its shape and pickup templates under a hidden holder and
    /// its twelve target images hidden, for Start to show the target's.
    /// </summary>
    static GameFunctions Round(GameObject owner)
    {
        GameFunctions round = owner.AddComponent<GameFunctions>();
        GameObject holder = Make("Templates", owner, false);

        // The three local builders differ only in script type; each template gets this round and
        // menuSwitch as it stands at the call.
        circelScript Circel(string name)
        {
            circelScript shape = Body(holder, name, true).AddComponent<circelScript>();
            shape.gameFunctions = round;
            shape.menuSwitch = menuSwitch;
            return shape;
        }
        SquareScript Square(string name)
        {
            SquareScript shape = Body(holder, name, true).AddComponent<SquareScript>();
            shape.gameFunctions = round;
            shape.menuSwitch = menuSwitch;
            return shape;
        }
        TriangleScript Triangle(string name)
        {
            TriangleScript shape = Body(holder, name, true).AddComponent<TriangleScript>();
            shape.gameFunctions = round;
            shape.menuSwitch = menuSwitch;
            return shape;
        }

        round.circelScript = Circel("Circel");
        round.squareScript = Square("Square");
        round.triangleScript = Triangle("Triangle");
        round.circel = round.circelScript.gameObject;
        round.square = round.squareScript.gameObject;
        round.triangle = round.triangleScript.gameObject;
        // The nine items each carry one of the three shape scripts, so a search by script type, as
        // in Program.Shapes, counts Chicken, Keyboard and Pencil with the circles.
        round.chicken = Circel("Chicken").gameObject;
        round.keyboard = Circel("Keyboard").gameObject;
        round.pencil = Circel("Pencil").gameObject;
        round.burger = Square("Burger").gameObject;
        round.controller = Square("Controller").gameObject;
        round.watch = Square("Watch").gameObject;
        round.pizza = Triangle("Pizza").gameObject;
        round.mouse = Triangle("Mouse").gameObject;
        round.smartphone = Triangle("Smartphone").gameObject;

        HealthPoint heart = Body(holder, "Heart", true).AddComponent<HealthPoint>();
        heart.gameFunctions = round;
        heart.menuSwitch = menuSwitch;
        round.healthPoint = heart.gameObject;
        PlusTenPoints plusTen = Body(holder, "PlusTen", true).AddComponent<PlusTenPoints>();
        plusTen.gameFunctions = round;
        plusTen.menuSwitch = menuSwitch;
        round.plusTen = plusTen.gameObject;
        MakeSlower makeSlower = Body(holder, "MakeSlower", true).AddComponent<MakeSlower>();
        makeSlower.gameFunctions = round;
        makeSlower.menuSwitch = menuSwitch;
        round.makeSlower = makeSlower.gameObject;

        // GetFields returns public fields only. Setting these here, before Host.Fill, keeps Fill
        // from giving them active root placeholders.
        foreach (FieldInfo image in typeof(GameFunctions).GetFields())
        {
            if (image.Name.EndsWith("TargetImage"))
            {
                image.SetValue(round, Make(image.Name, owner, false));
            }
        }
        round.parent = Make("Pickups", owner);
        // Fill sets only fields of engine object types, so a number such as life must be set here.
        round.life = 3;
        // These copy the statics as they stand when Round runs.
        round.menuSwitch = menuSwitch;
        round.difficulty = difficulty;
        round.customMode = customMode;
        round.tutorial = tutorial;
        return round;
    }

    static void Build()
    {
        Stage(true);
        GameObject menus = Make("Menus");
        menuSwitch = menus.AddComponent<MenuSwitch>();
        // Only MainMenu starts visible; the other four menus are hidden children of Menus.
        GameObject mainMenu = menuSwitch.mainMenu = Make("MainMenu", menus);
        GameObject gameMenu = menuSwitch.gameMenu = Make("GameMenu", menus, false);
        menuSwitch.tuturialMenu = Make("TutorialMenu", menus, false);
        menuSwitch.optionsMenu = Make("OptionsMenu", menus, false);
        menuSwitch.gameOver = Make("GameOver", menus, false);
        // Fill would give these fields new clips of length 0, so half-second clips are set here.
        menuSwitch.animationClip = new AnimationClip { length = 0.5f };
        menuSwitch.mainMenuComeClip = new AnimationClip { length = 0.5f };

        difficulty = Make("Difficulty", gameMenu).AddComponent<Difficulty>();
        countdown = Make("Countdown", gameMenu).AddComponent<Coutdown>();
        customMode = Make("CustomMode", gameMenu, false).AddComponent<CustomMode>();
        GameObject inGame = Make("InGame", null, false);
        // The chained assignment gives all four scripts the same hidden root object.
        menuSwitch.inGame = countdown.InGame = customMode.inGame = difficulty.inGame = inGame;

        GameObject tutorialObject = menuSwitch.tutorial = Make("Tutorial", null, false);
        tutorial = tutorialObject.AddComponent<Tutorial>();
        // Fill skips array fields, since an array is not an engine object, so the explanations are
        // made here.
        tutorial.explenation = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            tutorial.explenation[i] = Make("Explanation" + i, tutorialObject, false);
        }

        // Two separate rounds: the gameFunctions static is the one under InGame; the tutorial's
        // round sits under the Tutorial object with its own templates.
        gameFunctions = Round(inGame);
        tutorial.gameFunctions = Round(tutorialObject);
        difficulty.gameFunctions = gameFunctions;
        customMode.gameFunctions = gameFunctions;
        // Custom mode gets the InGame round's own pickup templates, not copies.
        customMode.healthItem = gameFunctions.healthPoint;
        customMode.plusTenItem = gameFunctions.plusTen;
        customMode.makeSlowerItem = gameFunctions.makeSlower;

        optionsMenu = menuSwitch.optionsMenu.AddComponent<OptionsMenu>();
        audioButtons = menuSwitch.optionsMenu.AddComponent<AudioButtons>();
        optionsMenu.soundOn = audioButtons.soundOnButton = Make("SoundOn", menuSwitch.optionsMenu);
        optionsMenu.soundOff = audioButtons.soundOffButton = Make("SoundOff", menuSwitch.optionsMenu, false);
        optionsMenu.soundOffInGame = Make("SoundOffInGame", inGame, false);
        skins = Make("Skins", mainMenu).AddComponent<Skins>();
        // Each public GameObject field of Skins gets a hidden child named after the field.
        foreach (FieldInfo mark in typeof(Skins).GetFields())
        {
            if (mark.FieldType == typeof(GameObject))
            {
                mark.SetValue(skins, Make(mark.Name, skins.gameObject, false));
            }
        }
        bestList = Make("BestList", mainMenu).AddComponent<BestList>();
        developerPassword = Make("Developer", mainMenu).AddComponent<DeveloperPassword>();
        developerPassword.button = Make("DeveloperButton", developerPassword.gameObject, false);
        ads = Make("Ads", developerPassword.gameObject).AddComponent<ADS>();
        developerPassword.ads = ads.gameObject;
        developerPassword.adsOFF = Make("AdsOff", developerPassword.gameObject, false);

        translation = Make("Translation", mainMenu).AddComponent<Translation>();
        // As arrays, these would stay null after Fill.
        translation.EnglishLanuage = new[] { Make("EnglishTitle", mainMenu), Make("EnglishPlay", mainMenu) };
        translation.ArabicLanguage = new[] { Make("ArabicTitle", mainMenu), Make("ArabicPlay", mainMenu) };
        translation.GermanLanguage = new[] { Make("GermanTitle", mainMenu), Make("GermanPlay", mainMenu) };
        nextLangButton = translation.gameObject.AddComponent<NextLangButton>();
        prevLangButton = translation.gameObject.AddComponent<PrevLangButton>();

        // Fill runs last, so it only touches what the code above left null; a script-typed field
        // gets the first instance of that type in the scene, or stays null if none exists.
        Host.Fill();
    }

    static void BuildFood()
    {
        // Floor and item bodies are both non-triggers, so landing items get OnCollisionEnter2D
        // with a Collision2D.
        Stage(false);
        GameObject owner = Make("FoodRound");
        food = owner.AddComponent<PizzaGameFunctions>();
        GameObject holder = Make("Templates", owner, false);
        PizzaScript pizza = Body(holder, "Pizza", false).AddComponent<PizzaScript>();
        BurgerScript burger = Body(holder, "Burger", false).AddComponent<BurgerScript>();
        ChickenScript chicken = Body(holder, "ChickenWings", false).AddComponent<ChickenScript>();
        pizza.gameFunctions = burger.gameFunctions = chicken.gameFunctions = food;
        food.pizza = pizza.gameObject;
        food.burger = burger.gameObject;
        food.chickenWings = chicken.gameObject;
        food.parent = Make("Items", owner);
        food.gameOverPanel = Make("GameOverPanel", owner, false);
        Host.Fill();
    }

    static void BuildTutorialRound()
    {
        Stage(true);
        GameObject owner = Make("TutorialRound");
        tutorialRound = owner.AddComponent<TutGameFunction>();
        GameObject holder = Make("Templates", owner, false);
        // The tutorial round's templates are bare bodies with no scripts.
        tutorialRound.circel = Body(holder, "Circel", true);
        tutorialRound.triangle = Body(holder, "Triangle", true);
        tutorialRound.square = Body(holder, "Square", true);
        tutorialRound.healthPoint = Body(holder, "Heart", true);
        tutorialRound.parent = Make("Shapes", owner);
        tutorialRound.gameOverPanel = Make("GameOverPanel", owner, false);
        Host.Fill();
    }
}
