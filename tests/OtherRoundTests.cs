/*
 * Checks the food round and the tutorial round scenes, each loaded with Play.Menu, by tapping
 * falling items or calling the round's click and floor handlers directly. Items gathers every
 * pizza, burger and chicken in the scene. Item waits through Play.Until for one that is, or is
 * not, the target. Scores, health, the stored high score, the game over panel and timeScale are
 * then asserted step by step.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherRoundTests
{
    static Component[] Items()
    {
        return UnityEngine.Object.FindObjectsOfType<PizzaScript>().Concat<Component>(UnityEngine.Object.FindObjectsOfType<BurgerScript>()).Concat(UnityEngine.Object.FindObjectsOfType<ChickenScript>()).ToArray();
    }

    static Component Item(PizzaGameFunctions food, bool target)
    {
        // An item counts as the target when its object name equals the target template's name. The
        // limit of y below 9 skips items still at the spawn height of 10.
        return Play.Until(() => Items().FirstOrDefault(i => (i.gameObject.name == food.target.name) == target && i.transform.position.y < 9));
    }

    [Fact]
    public void AFoodRoundScoresRightTapsAndEndsAtLifeZero()
    {
        Play.Menu("Food");
        PizzaGameFunctions food = Level.food;
        // Exactly one of the three target flags is set, and only its matching image is checked as
        // shown.
        Assert.Equal(1, new[] { food.pizzaIsTarget, food.burgerIsTarget, food.chickenIsTarget }.Count(t => t));
        GameObject image = food.pizzaIsTarget ? food.pizzaTargetImage : food.burgerIsTarget ? food.burgerTargetImage : food.chickenTargetImage;
        Assert.True(image.activeSelf);
        Assert.False(food.gameOverPanel.activeSelf);
        // Right after start there is a single item, at y 10 and under the parent object.
        Component first = Items().Single();
        Assert.Equal(10, first.transform.position.y);
        Assert.Same(food.parent.transform, first.transform.parent);

        // A right tap adds 1 to the score and plays the true sound. A wrong tap takes health from
        // 3 to 2 and plays the false sound.
        Play.Tap(Item(food, true).transform);
        Assert.Equal(1, food.score);
        Assert.True(food.trueSound.isPlaying);
        Play.Tap(Item(food, false).transform);
        Assert.Equal(2, food.currentHealth);
        Assert.True(food.falseSound.isPlaying);
        Host.Frame(1 / 60f);
        // The food round keeps its best under Highscore as a float, shown one frame later as text.
        Assert.Equal(1, PlayerPrefs.GetFloat("Highscore"));
        Assert.Equal("1", food.highScoreText.text);

        // A target placed at y -4 counts as reaching the floor: the first takes health to 1, and
        // the second takes it to 0, which within two frames shows the panel and sets timeScale to
        // 0.
        UnityEngine.Object.Instantiate(food.target, new Vector2(5, -4), Quaternion.identity);
        Host.Frame(1 / 60f);
        Assert.Equal(1, food.currentHealth);
        UnityEngine.Object.Instantiate(food.target, new Vector2(5, -4), Quaternion.identity);
        Host.Frame(1 / 60f);
        Host.Frame(1 / 60f);
        Assert.True(food.gameOverPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void EachLiveFoodItemAddsSpeedEveryTenSeconds()
    {
        Play.Menu("Food");
        PizzaGameFunctions food = Level.food;
        // Health of 1000 keeps the round alive for 10.1 s. With the extra pizza placed high at y
        // 200, the speed rises from 7.5 by 0.56, compared to three decimals.
        food.currentHealth = 1000;
        UnityEngine.Object.Instantiate(food.pizza, new Vector2(5, 200), Quaternion.identity);
        Host.Run(10.1f);
        Assert.Equal(7.5f + 0.56f, food.speed, 3);
    }

    [Fact]
    public void TheTutorialRoundScoresCostsHealsAndStoresTheEasyHighScoreAsAFloat()
    {
        Play.Menu("TutorialRound");
        TutGameFunction round = Level.tutorialRound;
        Assert.False(round.gameOverPanel.activeSelf);
        GameObject image = round.circelIsTarget ? round.circelTargetImage : round.squareIsTarget ? round.squareTargetImage : round.triangleTargetImage;
        Assert.Same(round.circelIsTarget ? round.circel : round.squareIsTarget ? round.square : round.triangle, round.target);
        Assert.True(image.activeSelf);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.parent == round.parent.transform);

        // The handlers are picked from the target flag. wrong and otherFloor use the circle, or
        // the square when the circle is the target.
        Action right = round.circelIsTarget ? round.OnClickCircel : round.squareIsTarget ? round.OnClickSquare : round.OnClickTriangle;
        Action wrong = round.circelIsTarget ? round.OnClickSquare : round.OnClickCircel;
        Action floor = round.circelIsTarget ? round.OnColCircel : round.squareIsTarget ? round.OnColSquare : round.OnColTriangle;
        Action otherFloor = round.circelIsTarget ? round.OnColSquare : round.OnColCircel;
        right();
        Assert.Equal(1, round.score);
        // After one wrong click and one floor hit by a non-target shape, health reads 2. Two
        // OnClickItem calls then bring it to 3.
        wrong();
        otherFloor();
        Assert.Equal(2, round.currentHealth);
        round.OnClickItem();
        round.OnClickItem();
        Assert.Equal(3, round.currentHealth);
        Host.Frame(1 / 60f);
        // The tutorial round stores its score under HighscoreEasy as a float, so GetFloat reads 1.
        Assert.Equal(1f, PlayerPrefs.GetFloat("HighscoreEasy"));

        // With the score at 40, a frame later a child of parent sits at the spawn height of 10.
        round.score = 40;
        Host.Frame(1 / 60f);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.parent == round.parent.transform && t.position.y == 10);

        // Two floor hits by the target take health from 3 to 1.
        floor();
        floor();
        // Two costs in one frame take health from 1 past 0.
        wrong();
        floor();
        // One frame is enough to show the panel and set timeScale to 0, even though health went
        // below zero instead of stopping at it.
        Host.Frame(1 / 60f);
        Assert.True(round.gameOverPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }
}
