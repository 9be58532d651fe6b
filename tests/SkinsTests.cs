/*
 * Tests drive the skin menu through PlayerPrefs and simulated frames. Each test opens the menu,
 * seeds skin and highscore keys, presses a skin button, and checks the stored value, checkmarks,
 * audio and animator. A skin value of 1 means on, 2 means off, and 0 means a failed unlock.
 */
using UnityEngine;
using Xunit;

public class SkinsTests
{
    [Fact]
    public void AtTheThresholdASkinSwitchesOnAndItsActiveSiblingOff()
    {
        Play.Menu();
        Skins skins = Level.skins;
        // Before any prefs are set, no GameObject field of Skins may be active.
        Assert.DoesNotContain(typeof(Skins).GetFields(), f => f.GetValue(skins) is GameObject mark && mark.activeSelf);
        PlayerPrefs.SetInt("HighscoreEasy", 100);
        PlayerPrefs.SetInt("MouseSkin", 1);
        // One 60 Hz frame lets the menu show the stored MouseSkin value of 1 as its checkmark.
        Host.Frame(1 / 60f);
        Assert.True(skins.checkmarkMouse.activeSelf);

        // An Easy highscore of 100 meets Pizza's threshold, so pressing turns Pizza on (1) and
        // moves the active Mouse skin to off (2).
        skins.PizzaSkinButton();
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("PizzaSkin"), PlayerPrefs.GetInt("MouseSkin")));
        Assert.True(skins.purchasedAudio.isPlaying);
        Host.Frame(1 / 60f);
        Assert.True(skins.checkmarkPizza.activeSelf && skins.pizzaSkinUsed);
        Assert.True(skins.checkmarkOFFMouse.activeSelf);
        Assert.False(skins.checkmarkMouse.activeSelf || skins.mouseSkin);

        // Pressing an active skin again sets it to off (2), and its checkmarks flip without a
        // frame in between.
        skins.PizzaSkinButton();
        Assert.Equal(2, PlayerPrefs.GetInt("PizzaSkin"));
        Assert.True(skins.checkmarkOFFPizza.activeSelf);
        Assert.False(skins.checkmarkPizza.activeSelf);
    }

    [Theory]
    [InlineData("PizzaSkin", "HighscoreEasy", 100)]
    [InlineData("MouseSkin", "HighscoreEasy", 115)]
    [InlineData("SmartphoneSkin", "HighscoreEasy", 125)]
    [InlineData("BurgerSkin", "HighscoreMedium", 75)]
    [InlineData("ControllerSkin", "HighscoreMedium", 95)]
    [InlineData("WatchSkin", "HighscoreMedium", 105)]
    [InlineData("ChickenSkin", "HighscoreHard", 25)]
    [InlineData("KeyboardSkin", "HighscoreHard", 55)]
    [InlineData("PencilSkin", "HighscoreHard", 65)]
    public void EachSkinUnlocksAtItsThreshold(string skin, string key, int threshold)
    {
        Play.Menu();
        Skins skins = Level.skins;
        PlayerPrefs.SetInt(skin, 2);
        // For example, Pizza with an Easy score of 99 fails and stores 0, even though the skin was
        // seeded as 2.
        PlayerPrefs.SetInt(key, threshold - 1);
        typeof(Skins).GetMethod(skin + "Button").Invoke(skins, null);
        Assert.Equal(0, PlayerPrefs.GetInt(skin));

        // Reaching exactly the threshold succeeds, so the comparison includes the threshold.
        PlayerPrefs.SetInt(key, threshold);
        typeof(Skins).GetMethod(skin + "Button").Invoke(skins, null);
        Assert.Equal(1, PlayerPrefs.GetInt(skin));
    }

    [Fact]
    public void AFailedUnlockShowsItsXAndHidesBothCheckmarks()
    {
        Play.Menu();
        PlayerPrefs.SetInt("KeyboardSkin", 2);
        Host.Frame(1 / 60f);
        Skins skins = Level.skins;
        Assert.True(skins.checkmarkOFFKeyboard.activeSelf);
        // The X is hidden first, so its showing afterwards can only come from the failed press.
        skins.XKeyboard.SetActive(false);

        skins.KeyboardSkinButton();

        Assert.False(skins.checkmarkOFFKeyboard.activeSelf);
        Assert.False(skins.checkmarkKeyboard.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("KeyboardSkin"));
        Assert.True(skins.XKeyboard.activeSelf);
        Assert.True(skins.purchaseFailedAudio.isPlaying);
        Assert.True(skins.skinsAnimator.GetBool("FailedFood"));
        // A quarter second later, both the X and the FailedFood flag have been cleared.
        Host.Run(0.25f);
        Assert.False(skins.XKeyboard.activeSelf);
        Assert.False(skins.skinsAnimator.GetBool("FailedFood"));
    }
}
