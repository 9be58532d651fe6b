using UnityEngine;
using Xunit;

// The stand-in engine is global: one test at a time, each from Host.Reset().
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void CountdownShowsThreeTwoOneThenTheRound()
    {
        Host.Reset();
        Level.Load("Level");
        Level.menuSwitch.SwitchToInGame();
        Host.Run(1);
        Time.timeScale = 0;

        Level.countdown.StartCountdown();
        Assert.Equal(1, Time.timeScale);
        Host.Run(0.25f);
        Assert.Equal("3", Level.countdown.text.text);
        Host.Run(0.5f);
        Assert.Equal("2", Level.countdown.text.text);
        Host.Run(0.5f);
        Assert.Equal("1", Level.countdown.text.text);
        Assert.False(Level.menuSwitch.inGame.activeSelf);
        Host.Run(0.5f);
        Assert.True(Level.menuSwitch.inGame.activeSelf);
        Assert.False(Level.countdown.gameObject.activeSelf);
    }
}
