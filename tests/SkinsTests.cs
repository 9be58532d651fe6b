using UnityEngine;
using Xunit;

public class SkinsTests
{
    [Fact]
    public void FailedKeyboardUnlockHidesBothCheckmarks()
    {
        Play.Menu();
        PlayerPrefs.SetInt("KeyboardSkin", 2);
        Host.Frame(1 / 60f);
        Skins skins = Level.skins;
        Assert.True(skins.checkmarkOFFKeyboard.activeSelf);

        skins.KeyboardSkinButton();

        Assert.False(skins.checkmarkOFFKeyboard.activeSelf);
        Assert.False(skins.checkmarkKeyboard.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("KeyboardSkin"));
    }
}
