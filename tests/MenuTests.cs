using System;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    static MovingGUITextureEffect Moving(string name, float x, float y, float scale, Transform parent, Action<MovingGUITextureEffect> role)
    {
        var go = Make(name, x, y);
        go.transform.localScale = new Vector3(scale, scale, 1f);
        go.transform.parent = parent;
        return Add(go, role);
    }

    [Fact]
    public void MenuPanelsSlideInAndTheirButtonsDropIntoPlace()
    {
        var levels = Moving("SelectLevelPanel", 0.5f, 0.5f, 1f, null, e => e.MenuSettingPanel = true).transform;
        var level1 = Moving("Level1", 0.3f, 0f, 0.08f, levels, e => e.Level_1 = true).gameObject;
        var level7 = Moving("Level7", 0.5f, 0f, 0.08f, levels, e => e.Level_7 = true).gameObject;
        for (int i = 2; i < 10; i++)
            Make("Level" + i).transform.parent = levels;
        var menu = Moving("MenuGUI", 0.5f, 0.5f, 1f, null, e => e.MenuPanel = true).transform;
        var play = Moving("Play", 0f, 0.6f, 0.5428572f, menu, e => e.Play = true).gameObject;
        var rateUs = Moving("RateUs", 0f, 0.5f, 0.5f, menu, e => e.RateUs = true).gameObject;
        var music = Moving("Music", 0.9f, 0f, 0.25f, menu, e => e.Music = true).gameObject;
        Make("More").transform.parent = menu;
        Make("Quit").transform.parent = menu;
        var star = Moving("Star", 0.5f, 0.8f, 0.1f, null, e => e.Star = true).gameObject;

        Engine.Frame(Step);
        // Start's Fade has brought the settings panel to 0.5; the buttons wait hidden up high.
        Assert.True(levels.position.x >= 0.5f);
        Assert.True(menu.position.y > 1.2f);
        Assert.False(level1.activeSelf || play.activeSelf || music.activeSelf);
        Assert.Equal(1.09f, level1.transform.position.y);
        Assert.Equal(1.18f, play.transform.position.x);

        float playScale = 0f;
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame(Step);
            playScale = Math.Max(playScale, play.transform.localScale.x);
        }

        Assert.InRange(levels.position.x, 0.48f, 0.5f);
        Assert.InRange(menu.position.y, 0.48f, 0.5f);
        Assert.True(level1.activeSelf && level7.activeSelf && play.activeSelf && music.activeSelf);
        Assert.InRange(level1.transform.position.y, 0.59f, 0.6f);
        Assert.InRange(level7.transform.position.y, 0.37f, 0.38f);
        Assert.InRange(level1.transform.localScale.x, 0.078f, 0.08f);
        Assert.InRange(play.transform.position.x, 0.8035f, 0.82f);
        Assert.True(playScale >= 0.61f);
        Assert.InRange(play.transform.localScale.x, 0.53f, 0.5428572f);
        Assert.InRange(rateUs.transform.localScale.x, 0.5f, 0.5f);
        Assert.InRange(music.transform.position.y, 0.74f, 0.75f);
        Assert.True(star.transform.localScale.x >= 0.45f);
    }
}
