using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
    [Fact]
    public void TapsCountNotWhileGameOverIsOpen()
    {
        GameFunctions round = Play.Round(() => Level.difficulty.OnEasy());
        Transform target = Play.Shape(round, true);
        Level.menuSwitch.OpenGameOver();

        Play.Tap(target);

        Assert.Equal(0, round.score);
    }

    [Fact]
    public void CustomModeTogglesSwitchTheirPickupTemplates()
    {
        Play.Menu();
        Level.menuSwitch.SwitchToInGame();
        Host.Run(1);
        CustomMode custom = Level.customMode;
        custom.gameObject.SetActive(true);
        custom.CustomHealthSlider.value = 100;
        custom.CustomSpeedSlider.value = 4;
        custom.CustomSlowerToggle.isOn = false;
        Host.Frame(1 / 60f);
        custom.StartGame();
        custom.gameObject.SetActive(false);
        Level.countdown.StartCountdown();
        Host.Run(1.6f);
        GameFunctions round = Level.gameFunctions;
        round.score = 30;
        Host.Run(18);

        Assert.False(round.makeSlower.activeSelf);
        Assert.True(round.healthPoint.activeSelf);
        MakeSlower[] copies = Object.FindObjectsOfType<MakeSlower>(true).Where(m => m.transform.parent == round.parent.transform).ToArray();
        Assert.NotEmpty(copies);
        Assert.All(copies, m => Assert.False(m.gameObject.activeSelf));
    }
}
