/*
 * Drives the menu scene through Play.Menu and checks how the menus, countdown, options, sound and
 * language buttons, best list, developer panel and ad button react, judged by which objects are
 * active, Time.timeScale, PlayerPrefs keys and UI texts. Each test starts with Play.Menu, which
 * resets the host, loads the scene and runs one frame. After that, only the PlayerPrefs values set
 * and the frames run with Host.Frame or Host.Run act on the components. Several checks depend on
 * order: a preference is written first, and then a frame runs so that the component's per-frame
 * update can apply it.
 */
using Google.Developers;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine is global: one test at a time, each from Host.Reset().
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void CountdownShowsThreeTwoOneThenTheRound()
    {
        // Enters the game menu and waits one second for the switch to finish. timeScale is then
        // set to 0 to show that StartCountdown sets it back to 1 itself.
        Play.Menu();
        Level.menuSwitch.SwitchToInGame();
        Host.Run(1);
        Time.timeScale = 0;

        Level.countdown.StartCountdown();
        Assert.Equal(1, Time.timeScale);
        // The labels are read at 0.25, 0.75, 1.25 and 1.75 s after the start, half a second apart:
        // 3, 2 and 1, and then the round screen with the countdown hidden.
        Host.Run(0.25f);
        Assert.Equal("3", Level.countdown.text.text);
        Host.Run(0.5f);
        Assert.Equal("2", Level.countdown.text.text);
        Host.Run(0.5f);
        Assert.Equal("1", Level.countdown.text.text);
        // The round screen stays hidden while 1 is showing and appears only once the countdown has
        // ended.
        Assert.False(Level.menuSwitch.inGame.activeSelf);
        Host.Run(0.5f);
        Assert.True(Level.menuSwitch.inGame.activeSelf);
        Assert.False(Level.countdown.gameObject.activeSelf);
    }

    [Fact]
    public void MenuButtonsSwitchMenusAndHideTheTutorialMenuUnderTheGame()
    {
        Play.Menu();
        MenuSwitch menus = Level.menuSwitch;
        // SwitchToTutorial shows the tutorial menu at once, but the main menu is hidden only after
        // a delay, so 0.3 s runs before that check.
        menus.SwitchToTutorial();
        Assert.True(menus.tuturialMenu.activeSelf);
        Host.Run(0.3f);
        Assert.False(menus.mainMenu.activeSelf);

        // The main menu is turned back on by hand, so that the next steps can show SwitchToInGame
        // hiding it again, also after a delay.
        menus.mainMenu.SetActive(true);
        menus.SwitchToInGame();
        Assert.True(menus.gameMenu.activeSelf);
        Assert.False(menus.inGame.activeSelf);
        // After one frame the tutorial menu is already off while the main menu still shows. It is
        // off within the next half second.
        Host.Frame(1 / 60f);
        Assert.False(menus.tuturialMenu.activeSelf);
        Assert.True(menus.mainMenu.activeSelf);
        Host.Run(0.5f);
        Assert.False(menus.mainMenu.activeSelf);
    }

    [Fact]
    public void OptionsAndGameOverPauseAndMainMenuReloadsTheScene()
    {
        Play.Menu();
        MenuSwitch menus = Level.menuSwitch;
        // OpenOptions sets timeScale to 0 and raises optionsAreOpen. The test calls both
        // Closeoptions on the menu switch and Close on the options menu before expecting the flag
        // and the object off and timeScale back at 1.
        menus.OpenOptions();
        Assert.True(menus.optionsMenu.activeSelf && menus.optionsAreOpen);
        Assert.Equal(0, Time.timeScale);
        menus.Closeoptions();
        Level.optionsMenu.Close();
        Assert.False(menus.optionsAreOpen || menus.optionsMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);

        menus.OpenGameOver();
        Assert.True(menus.gameOver.activeSelf && menus.gameOverIsOpen);
        Assert.Equal(0, Time.timeScale);
        // The score is stored before leaving for the main menu, to show that the scene reload in
        // SwitchToMainMenu keeps PlayerPrefs.
        PlayerPrefs.SetInt("HighscoreEasy", 7);
        menus.SwitchToMainMenu();
        Assert.Equal(1, Time.timeScale);
        // After 0.55 s the scene has been loaded again, so Level.menuSwitch is a new instance
        // whose gameOverIsOpen starts false.
        Host.Run(0.55f);
        Assert.NotSame(menus, Level.menuSwitch);
        Assert.False(Level.menuSwitch.gameOverIsOpen);
        Assert.Equal(7, PlayerPrefs.GetInt("HighscoreEasy"));
    }

    [Fact]
    public void SoundButtonsStoreTheChoiceAndUpdateAppliesIt()
    {
        Play.Menu();
        Level.menuSwitch.OpenOptions();
        Host.Frame(1 / 60f);
        OptionsMenu options = Level.optionsMenu;

        // Audio 2 means sound off: the mixer Volume is -80 and both off icons show. Audio 1 means
        // on, with Volume equal to AudioListener.volume and the on icons showing.
        options.StopSound();
        Assert.Equal(2, PlayerPrefs.GetInt("Audio"));
        Assert.True(options.audioMixer.GetFloat("Volume", out float volume) && volume == -80);
        Assert.True(options.soundOff.activeSelf && options.soundOffInGame.activeSelf);
        Assert.False(options.soundOn.activeSelf || options.soundOnInGame.activeSelf);

        options.PlaySound();
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.True(options.audioMixer.GetFloat("Volume", out volume) && volume == AudioListener.volume);
        Assert.True(options.soundOn.activeSelf && options.soundOnInGame.activeSelf);
        Assert.False(options.soundOff.activeSelf || options.soundOffInGame.activeSelf);

        // The preference is written directly, and one frame later the off icon shows, so the
        // options update reads Audio every frame.
        PlayerPrefs.SetInt("Audio", 2);
        Host.Frame(1 / 60f);
        Assert.True(options.soundOff.activeSelf);

        // Quit loads build index 0, which replaces the options menu instance.
        options.Quit();
        Host.Frame(1 / 60f);
        Assert.NotSame(options, Level.optionsMenu);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void AudioButtonsStartFromTheStoredChoiceAndFlip()
    {
        Play.Menu();
        // The choice is stored before the options open, so the animator starts in SoundOff.
        PlayerPrefs.SetInt("Audio", 2);
        Level.menuSwitch.OpenOptions();
        Host.Frame(1 / 60f);
        AudioButtons buttons = Level.audioButtons;
        Assert.True(buttons.animator.GetBool("SoundOff"));
        Assert.False(buttons.animator.GetBool("SoundOn"));

        // After StopSound, PlayAnimation sets SoundOn. After PlaySound, it sets SoundOff and
        // clears SoundOn.
        Level.optionsMenu.StopSound();
        buttons.PlayAnimation();
        Assert.True(buttons.animator.GetBool("SoundOn"));
        Level.optionsMenu.PlaySound();
        buttons.PlayAnimation();
        Assert.True(buttons.animator.GetBool("SoundOff"));
        Assert.False(buttons.animator.GetBool("SoundOn"));
    }

    [Fact]
    public void LanguageButtonsGoRoundTheThreeLanguages()
    {
        Play.Menu();
        Translation translation = Level.translation;
        // Language starts at 3, shown as English. NextLang steps 3 to 1 (Arabic), 1 to 2 (German)
        // and 2 back to 3, and PrevLang walks the same cycle backwards.
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));
        Assert.True(translation.englishButton.activeSelf && translation.EnglishLanuage[1].activeSelf);

        Level.nextLangButton.NextLang();
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Assert.True(translation.arabicButton.activeSelf && translation.ArabicLanguage[0].activeSelf);
        Assert.False(translation.englishButton.activeSelf || translation.EnglishLanuage[0].activeSelf);
        // A frame runs between presses so that the translation's update sees each change before
        // the next press.
        Host.Frame(1 / 60f);
        Level.nextLangButton.NextLang();
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        Assert.True(translation.GermanLanguage[1].activeSelf);
        Host.Frame(1 / 60f);
        Level.nextLangButton.NextLang();
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));

        Host.Frame(1 / 60f);
        Level.prevLangButton.PrevLang();
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        Host.Frame(1 / 60f);
        Level.prevLangButton.PrevLang();
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Host.Frame(1 / 60f);
        Level.prevLangButton.PrevLang();
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));
        // After wrapping back, English shows element 0 of EnglishLanuage, while at start it showed
        // element 1.
        Assert.True(translation.englishButton.activeSelf && translation.EnglishLanuage[0].activeSelf);
    }

    [Fact]
    public void BestListShowsTheStoredHighScores()
    {
        Play.Menu();
        // The three scores are written after the scene has started, and one frame is enough for
        // BestList to show them as text.
        PlayerPrefs.SetInt("HighscoreEasy", 12);
        PlayerPrefs.SetInt("HighscoreMedium", 8);
        PlayerPrefs.SetInt("HighscoreHard", 3);
        Host.Frame(1 / 60f);
        BestList best = Level.bestList;
        Assert.Equal(("12", "8", "3"), (best.highscoreEasy.text, best.highscoreMedium.text, best.highscoreHard.text));
    }

    [Fact]
    public void DeveloperPasswordShowsTheButtonAndTheFieldClears()
    {
        Play.Menu();
        DeveloperPassword developer = Level.developerPassword;
        // A value that does not match keeps the button hidden. The field is checked during a
        // frame, so a frame follows each edit.
        developer.inputField.text = "developer";
        Host.Frame(1 / 60f);
        Assert.False(developer.button.activeSelf);
        developer.inputField.text = "DEVELOPER_PASSWORD";
        Host.Frame(1 / 60f);
        Assert.True(developer.button.activeSelf);

        // OnClick empties the input field, and Select opens the touch screen keyboard.
        developer.OnClick();
        Assert.Equal("", developer.inputField.text);
        developer.Select();
        Assert.True(TouchScreenKeyboard.visible);
    }

    [Fact]
    public void SetAdsSwitchesAndStoresTheAdsAndUpdateAppliesIt()
    {
        Play.Menu();
        DeveloperPassword developer = Level.developerPassword;
        // Starting from the default, the first SetAds stores 2, hiding ads and the ON marker and
        // showing OFF. The second stores 1 and reverses all three.
        developer.SetAds();
        Assert.Equal(2, PlayerPrefs.GetInt("adsIsOn"));
        Assert.False(developer.ads.activeSelf || developer.adsON.activeSelf);
        Assert.True(developer.adsOFF.activeSelf);
        developer.SetAds();
        Assert.Equal(1, PlayerPrefs.GetInt("adsIsOn"));
        Assert.True(developer.ads.activeSelf && developer.adsON.activeSelf);
        Assert.False(developer.adsOFF.activeSelf);

        // Storing 2 directly and running a frame hides the ads object, so the update applies
        // adsIsOn on its own.
        PlayerPrefs.SetInt("adsIsOn", 2);
        Host.Frame(1 / 60f);
        Assert.False(developer.ads.activeSelf);
    }

    [Fact]
    public void ResetScoreClearsTheScoresAndTheSkins()
    {
        Play.Menu();
        PlayerPrefs.SetInt("HighscoreEasy", 120);
        PlayerPrefs.SetInt("HighscoreHard", 60);
        PlayerPrefs.SetInt("PencilSkin", 1);
        PlayerPrefs.SetInt("PizzaSkin", 2);

        // ResetScore sets both high score and skin keys back to 0; two of each kind are checked.
        Level.developerPassword.ResetScore();

        Assert.Equal(0, PlayerPrefs.GetInt("HighscoreEasy"));
        Assert.Equal(0, PlayerPrefs.GetInt("HighscoreHard"));
        Assert.Equal(0, PlayerPrefs.GetInt("PencilSkin"));
        Assert.Equal(0, PlayerPrefs.GetInt("PizzaSkin"));
    }

    [Fact]
    public void TheVideoAdShowsOnSomeClicksOnlyWhileItsObjectIsActive()
    {
        Play.Menu();
        // An ad shows on only some clicks, so out of 200 the accepted count is 60 to 140, and
        // every placement shown is video.
        for (int click = 0; click < 200; click++)
        {
            Level.ads.OnClick();
        }
        Assert.InRange(Advertisement.shown.Count, 60, 140);
        Assert.All(Advertisement.shown, placement => Assert.Equal("video", placement));

        int shown = Advertisement.shown.Count;
        // Once the ad object is inactive, 50 more clicks add nothing to the shown list.
        Level.ads.gameObject.SetActive(false);
        for (int click = 0; click < 50; click++)
        {
            Level.ads.OnClick();
        }
        Assert.Equal(shown, Advertisement.shown.Count);
    }

    [Fact]
    public void PlayGamesWrapperAsksTheJavaSideForItsClass()
    {
        // Built from a client, the wrapper names its Java class in slash form, with $ before the
        // nested class, and passes the client as its only argument. Built from an IntPtr, it keeps
        // that pointer as RawObject.
        var client = new Com.Google.Android.Gms.Common.Api.GoogleApiClient();
        var wrapper = new Com.Google.Android.Gms.Games.Games_BaseGamesApiMethodImpl<Com.Google.Android.Gms.Common.Api.Result>(client);
        Assert.Equal("com/google/android/gms/games/Games$BaseGamesApiMethodImpl", wrapper.ClassName);
        Assert.Equal(new object[] { client }, wrapper.Arguments);

        JavaObjWrapper wrapped = new Com.Google.Android.Gms.Games.Games_BaseGamesApiMethodImpl<Com.Google.Android.Gms.Common.Api.Result>((System.IntPtr)42);
        Assert.Equal((System.IntPtr)42, wrapped.RawObject);
    }
}
