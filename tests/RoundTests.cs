/*
 * Plays the shape round through Play.Round, which chooses a difficulty in the game menu and waits
 * out the countdown. The returned GameFunctions is then checked for scoring, lives, speed, high
 * scores, pickups, skins, custom mode and the tutorial. Drop places copies at fixed heights: y -4
 * is at the floor and y 20 keeps a shape falling through the whole check. TapAside taps pickups
 * after moving them to x 4, and Catch waits for a component to appear. Many tests first set health
 * to 1000 or speed to 0, so that nothing ends the round or reaches the floor during long waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
    /// <summary>
    /// Returns the image for the single target flag, with the triangle as the choice when neither
    /// the circle nor the square is the target.
    /// </summary>
    static GameObject TargetImage(GameFunctions round)
    {
        return round.circelIsTarget ? round.circelTargetImage : round.squareIsTarget ? round.squareTargetImage : round.triangleTargetImage;
    }

    static GameObject Other(GameFunctions round)
    {
        // Returns a template that is surely not the target: the square when the circle is the
        // target, otherwise the circle.
        return round.circelIsTarget ? round.square : round.circel;
    }

    static GameObject Drop(GameObject template, float y)
    {
        // Copies the template to x 0 at height y, without setting a parent.
        return Object.Instantiate(template, new Vector2(0, y), Quaternion.identity);
    }

    /// <summary>
    /// Taps a pickup moved aside, where no shape can be above it.
    /// </summary>
    static void TapAside(Component pickup)
    {
        pickup.transform.position = new Vector2(4, 0);
        Play.Tap(pickup.transform);
    }

    /// <summary>
    /// Waits up to the given seconds for any object of type T, and throws when none appears.
    /// </summary>
    static T Catch<T>(int seconds) where T : Component
    {
        return Play.Until(() => Object.FindObjectsOfType<T>().FirstOrDefault(), seconds);
    }

    [Fact]
    public void ARoundScoresRightTapsAndCostsWrongOnes()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        Assert.Equal(1, new[] { round.circelIsTarget, round.squareIsTarget, round.triangleIsTarget }.Count(t => t));
        Assert.True(TargetImage(round).activeSelf);
        // Reflection over every field ending in TargetImage confirms that exactly one of them is
        // active.
        Assert.Single(typeof(GameFunctions).GetFields(), f => f.Name.EndsWith("TargetImage") && ((GameObject)f.GetValue(round)).activeSelf);
        Transform target = Play.Shape(round, true);
        Assert.True(target.position.y <= 2.65f);

        Play.Tap(target);
        Assert.Equal(1, round.score);
        Assert.True(round.trueSound.isPlaying);
        Host.Frame(1 / 60f);
        // One frame later the score text reads 1, and the speed label shows easy's start speed of
        // 5.25.
        Assert.Equal("1", round.scoreText.text);
        Assert.Equal("Speed: 5.25", round.SpeedText.text);

        Play.Tap(Play.Shape(round, false));
        // A wrong tap takes easy's 6 lives to 5, turns the life text red and sets loseLife. Within
        // 0.55 s the color is black again and loseLife is cleared.
        Assert.Equal(5, round.currentHealth);
        Assert.Equal(Color.red, round.lifeText.color);
        Assert.True(round.gameAnim.GetBool("loseLife"));
        // Frozen, so that no target reaches the floor meanwhile.
        round.speed = 0;
        Host.Run(0.55f);
        Assert.Equal(Color.black, round.lifeText.color);
        Assert.False(round.gameAnim.GetBool("loseLife"));
        Assert.Equal("5", round.lifeText.text);
    }

    [Fact]
    public void OnlyATargetAtTheFloorCostsALifeAndLifeZeroEndsTheRound()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnHard());
        // On hard, a non-target shape at the floor leaves the 3 lives untouched, while a target
        // costs one.
        Drop(Other(round), -4);
        Host.Frame(1 / 60f);
        Assert.Equal(3, round.currentHealth);

        Drop(round.target, -4);
        Host.Frame(1 / 60f);
        Assert.Equal(2, round.currentHealth);
        Assert.False(Level.menuSwitch.gameOverIsOpen);

        // With health set to 1, one more target at the floor opens game over within 0.05 s and
        // sets timeScale to 0.
        round.currentHealth = 1;
        Drop(round.target, -4);
        Host.Run(0.05f);
        Assert.True(Level.menuSwitch.gameOverIsOpen);
        Assert.True(Level.menuSwitch.gameOver.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TapsCountNotWhileGameOverIsOpen()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        Transform target = Play.Shape(round, true);
        // Game over is opened after the target has been found, and the tap on it then leaves the
        // score at 0.
        Level.menuSwitch.OpenGameOver();

        Play.Tap(target);

        Assert.Equal(0, round.score);
    }

    [Fact]
    public void SpeedRisesEveryIntervalWhileAtOrBelowTheCap()
    {
        // No difficulty chosen: the round runs but spawns nothing, so one shape is alone.
        GameFunctions round = Play.Round(() => { });
        // Starting 0.1 above maxSpeed, the 0.55 s that cover the 0.5 s interval bring no rise.
        round.speed = round.maxSpeed + 0.1f;
        round.nextTimeToSpeed = 0.5f;
        GameObject alone = Drop(round.circel, 20);
        Host.Run(0.55f);
        Assert.Equal(round.maxSpeed + 0.1f, round.speed);
        Object.Destroy(alone);

        // Three shapes alive: one rise per interval, not one per shape.
        round.speed = 1;
        Drop(round.circel, 20);
        Drop(round.square, 20);
        Drop(round.triangle, 20);
        // From speed 1, the same 0.55 s with three shapes alive ends at 1.5.
        Host.Run(0.55f);
        Assert.Equal(1.5f, round.speed);
    }

    [Theory]
    [InlineData("HighscoreEasy")]
    [InlineData("HighscoreMedium")]
    [InlineData("HighscoreHard")]
    public void AHigherScoreIsStoredUnderItsDifficulty(string key)
    {
        // The stored best of 5 is written before the difficulty button is pressed, so the round
        // shows 5 from the start.
        GameFunctions round = Play.Round(() =>
        {
            PlayerPrefs.SetInt(key, 5);
            if (key == "HighscoreEasy") Level.difficulty.OnEasy();
            if (key == "HighscoreMedium") Level.difficulty.OnMedium();
            if (key == "HighscoreHard") Level.difficulty.OnHard();
        });
        Assert.Equal("5", round.highScoreText.text);

        // A score of 4 leaves 5 stored. A score of 6 replaces it and updates both high score
        // texts, and only the chosen difficulty's key ends up nonzero.
        round.score = 4;
        Host.Frame(1 / 60f);
        Assert.Equal(5, PlayerPrefs.GetInt(key));

        round.score = 6;
        Host.Frame(1 / 60f);
        Assert.Equal(6, PlayerPrefs.GetInt(key));
        Assert.Equal("6", round.highScoreText.text);
        Assert.Equal("6", round.gameOverhighScoreText.text);
        Assert.Equal(1, new[] { "HighscoreEasy", "HighscoreMedium", "HighscoreHard" }.Count(k => PlayerPrefs.GetInt(k) != 0));
    }

    [Fact]
    public void HeartsComeFromScore32UnderParentAndHealOnlyBelowLife()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        // Health of 1000 keeps the round running. At score 31 no heart appears within a second; at
        // 32 one appears under parent within a second and is gone two seconds later.
        round.currentHealth = 1000;
        round.score = 31;
        Host.Run(1);
        Assert.Empty(Object.FindObjectsOfType<HealthPoint>());

        round.score = 32;
        HealthPoint heart = Catch<HealthPoint>(1);
        Assert.Equal(round.parent.transform, heart.transform.parent);
        Host.Run(2);
        Assert.DoesNotContain(heart, Object.FindObjectsOfType<HealthPoint>());

        // Speed 0 holds the dropped hearts in place. A tap at health 5 heals to 6, and a tap at 6
        // leaves it at easy's life of 6.
        round.speed = 0;
        round.currentHealth = 5;
        TapAside(Drop(round.healthPoint, 0).GetComponent<HealthPoint>());
        Assert.Equal(6, round.currentHealth);
        TapAside(Drop(round.healthPoint, 0).GetComponent<HealthPoint>());
        Assert.Equal(6, round.currentHealth);
    }

    [Fact]
    public void PlusTenAddsTenAndSetsAddScoreForAFrame()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        round.currentHealth = 1000;
        // Catch waits up to 18 s for a plus-ten pickup, which spawns under parent.
        PlusTenPoints plusTen = Catch<PlusTenPoints>(18);
        Assert.Equal(round.parent.transform, plusTen.transform.parent);

        // Tapping it adds 10 and sets addScore, which is cleared after one frame.
        TapAside(plusTen);
        Assert.Equal(10, round.score);
        Assert.True(round.gameAnim.GetBool("addScore"));
        Host.Frame(1 / 60f);
        Assert.False(round.gameAnim.GetBool("addScore"));

        // A plus-ten that reaches the floor is removed without changing the score.
        PlusTenPoints fallen = Drop(round.plusTen, -4).GetComponent<PlusTenPoints>();
        Host.Frame(1 / 60f);
        Assert.DoesNotContain(fallen, Object.FindObjectsOfType<PlusTenPoints>());
        Assert.Equal(10, round.score);
    }

    [Fact]
    public void SlowDownComesFromScore30AndStopsTheSpeedForASecond()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        round.currentHealth = 1000;
        // At score 29, no slow-down appears in 18 s; at 30, one does.
        round.score = 29;
        Host.Run(18);
        Assert.Empty(Object.FindObjectsOfType<MakeSlower>());

        round.score = 30;
        MakeSlower makeSlower = Catch<MakeSlower>(18);
        Assert.Equal(round.parent.transform, makeSlower.transform.parent);
        // Tapping it holds speed at 0 for about a second: still 0 at 0.9 s, and back to easy's
        // 5.25 at 1.1 s.
        TapAside(makeSlower);
        Assert.Equal(0, round.speed);
        Host.Run(0.9f);
        Assert.Equal(0, round.speed);
        Host.Run(0.2f);
        Assert.Equal(5.25f, round.speed);

        // A slow-down at the floor is removed and leaves the speed unchanged.
        MakeSlower fallen = Drop(round.makeSlower, -4).GetComponent<MakeSlower>();
        Host.Frame(1 / 60f);
        Assert.DoesNotContain(fallen, Object.FindObjectsOfType<MakeSlower>());
        Assert.Equal(5.25f, round.speed);
    }

    [Fact]
    public void DifficultyButtonsSetTheRoundAndTwoFlagsEndAsOne()
    {
        Play.Menu();
        GameFunctions round = Level.gameFunctions;
        Difficulty difficulty = Level.difficulty;
        // A speed of 3 set beforehand is 0 once the game menu is shown.
        round.speed = 3;
        Level.menuSwitch.SwitchToInGame();
        Host.Run(0.1f);
        Assert.Equal(0, round.speed);

        // Each button overwrites speed, life and maxSpeed. After all three are pressed and the
        // countdown has run, only one of the easy, medium and hard flags stays set.
        difficulty.OnEasy();
        Assert.Equal((5.25f, 6f, 14.75f), (round.speed, round.life, round.maxSpeed));
        difficulty.OnMedium();
        Assert.Equal((7.5f, 4f, 17.5f), (round.speed, round.life, round.maxSpeed));
        difficulty.OnHard();
        Assert.Equal((9.5f, 3f, 19.25f), (round.speed, round.life, round.maxSpeed));

        Level.countdown.StartCountdown();
        Host.Run(1.6f);
        Assert.Equal(1, new[] { difficulty.easy, difficulty.medium, difficulty.hard }.Count(f => f));
    }

    [Fact]
    public void ASkinReplacesItsShapeImageSpawnAndParticle()
    {
        // Skins are stored before the difficulty is chosen. The target's skin becomes the target
        // template and shows its own image in place of the shape image.
        GameFunctions round = Play.Round(() =>
        {
            PlayerPrefs.SetInt("ChickenSkin", 1);
            PlayerPrefs.SetInt("BurgerSkin", 1);
            PlayerPrefs.SetInt("PizzaSkin", 1);
            Level.difficulty.OnEasy();
        });
        (GameObject skin, GameObject image, ParticleSystem particle) = round.circelIsTarget ? (round.chicken, round.chickenTargetImage, round.chickenParticle)
            : round.squareIsTarget ? (round.burger, round.burgerTargetImage, round.burgerParticle)
            : (round.pizza, round.pizzaTargetImage, round.pizzaParticle);
        Assert.Same(skin, round.target);
        Assert.True(image.activeSelf);
        Assert.False(TargetImage(round).activeSelf);

        // The spawned target carries the skin's name, and tapping it plays that skin's particle.
        Transform target = Play.Shape(round, true);
        Assert.Equal(skin.name, target.gameObject.name);
        Play.Tap(target);
        Assert.True(particle.isPlaying);
        Assert.Equal(1, round.score);
    }

    [Fact]
    public void CustomModeSlidersAndTogglesSetTheRound()
    {
        GameFunctions round = Play.Round(() =>
        {
            CustomMode custom = Level.customMode;
            custom.gameObject.SetActive(true);
            custom.CustomHealthSlider.value = 100;
            custom.CustomSpeedSlider.value = 4;
            // A max speed of 2, below the speed of 4, reads 4 after one frame, and the labels show
            // the new values a frame later.
            custom.CustomMaxSpeedSlider.value = 2;
            custom.CustomSlowerToggle.isOn = false;
            Host.Frame(1 / 60f);
            Assert.Equal(4, custom.CustomMaxSpeedSlider.value);
            Host.Frame(1 / 60f);
            Assert.Equal(("100", "4", "4"), (custom.healthSliderText.text, custom.speedSliderText.text, custom.maxSpeedSliderText.text));
            custom.StartGame();
            custom.gameObject.SetActive(false);
        });
        // StartGame gives the round health 100, speed 4 and max speed 4.
        Assert.Equal((100f, 4f, 4f), (round.currentHealth, round.speed, round.maxSpeed));
        Play.Shape(round, true);
        // With the slower toggle off, score 30 and 18 s still produce slow-down copies under
        // parent, but each copy is inactive, as is the template, while the heart template stays
        // active.
        round.score = 30;
        Host.Run(18);

        Assert.False(round.makeSlower.activeSelf);
        Assert.True(round.healthPoint.activeSelf);
        // Passing true to FindObjectsOfType includes inactive objects, which the copies are.
        MakeSlower[] copies = Object.FindObjectsOfType<MakeSlower>(true).Where(m => m.transform.parent == round.parent.transform).ToArray();
        Assert.NotEmpty(copies);
        Assert.All(copies, m => Assert.False(m.gameObject.activeSelf));
    }

    [Fact]
    public void TutorialPausesOnItsPanels()
    {
        Play.Menu();
        Level.menuSwitch.SwitchToTutorial();
        Host.Run(0.5f);
        Tutorial tutorial = Level.tutorial;
        GameFunctions round = tutorial.gameFunctions;

        // StartTut pauses on the first panel with speed 6, and startTime sets timeScale back to 1.
        tutorial.StartTut();
        Host.Frame(1 / 60f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(tutorial.explenation[0].activeSelf);
        Assert.Equal(6, round.speed);

        tutorial.startTime();
        Assert.Equal(1, Time.timeScale);
        // A right tap brings panel 2 and a pause. A wrong tap then takes health to 2 and brings
        // panel 3 and another pause.
        Play.Tap(Play.Shape(round, true));
        Host.Frame(1 / 60f);
        Assert.True(tutorial.explenation[2].activeSelf);
        Assert.Equal(0, Time.timeScale);

        tutorial.startTime();
        Play.Tap(Play.Shape(round, false));
        Host.Frame(1 / 60f);
        Assert.Equal(2, round.currentHealth);
        Assert.True(tutorial.explenation[3].activeSelf);
        Assert.Equal(0, Time.timeScale);
    }
}
