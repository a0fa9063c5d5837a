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

    // A GUITexture button covering a tenth of the screen around (x, y), with its script's role set.
    static T Button<T>(string name, Action<T> role, float x = 0.5f, float y = 0.5f) where T : Component
    {
        var go = Make(name, x, y, 0f, typeof(GUITexture));
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
        go.guiTexture.texture = new Texture();
        return Add(go, role);
    }

    static void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame(Step);
    }

    [Fact]
    public void TheLevelSceneShowsTheMenuOrPlacesThePlayerAtTheLevelsStart()
    {
        GameObject goat = null, rig = null, tempGoat = null;
        LevelTransformationScript level = null;
        Engine.RegisterScene("Level", () =>
        {
            goat = Make("Capsule");
            rig = Make("MultipurposeCameraRig");
            tempGoat = Make("TempGoat");
            level = Add<LevelTransformationScript>(Make("Level"), l =>
            {
                l.TempCamera = Make("TempCamera");
                l.MenuGUI = Make("MenuGUI");
                l.Timer = Make("Timer");
                l.ScoreForPause = Make("Score");
                l.Buy = Make("Buy");
            });
        });

        Load("Level");
        Engine.Frame(Step);
        Assert.True(tempGoat.activeSelf && level.MenuGUI.activeSelf && level.TempCamera.activeSelf && level.Buy.activeSelf);
        Assert.False(goat.activeSelf || rig.activeSelf || level.Timer.activeSelf || level.ScoreForPause.activeSelf);

        PlayerPrefs.SetInt("Menu", 1);
        PlayerPrefs.SetInt("WhichLevel", 3);
        Time.timeScale = 0f;
        Load("Level");
        Engine.Frame(Step);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(goat.activeSelf && level.Timer.activeSelf && level.ScoreForPause.activeSelf);
        Assert.False(tempGoat.activeSelf || level.MenuGUI.activeSelf || level.TempCamera.activeSelf || level.Buy.activeSelf);
        Assert.Equal(new Vector3(351.7f, 0.9f, 442.8f), goat.transform.position);
        Assert.Equal(new Vector3(357.3f, -0.1f, 442.2f), rig.transform.position);

        PlayerPrefs.SetInt("Menu", 0);
        Engine.Frame(Step);
        Assert.True(tempGoat.activeSelf && level.MenuGUI.activeSelf && level.TempCamera.activeSelf);
        Assert.False(goat.activeSelf || rig.activeSelf || level.ScoreForPause.activeSelf);

        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame(Step);
        Assert.Equal("SelectLevel", Application.loadedLevelName);
    }

    [Fact]
    public void CameraRotationRunsOnlyInPlay()
    {
        foreach (var menu in new[] { 1, 0 })
        {
            PlayerPrefs.SetInt("Menu", menu);
            var rig = Make("MultipurposeCameraRig");
            var rotation = Add<MobileBackKeyIsPressed>(rig, r => r.enabled = menu == 0);
            Add<MenuCameraOrGame>(rig, m => m.Camera_Rotation = rotation);
            Engine.Frame(Step);
            Assert.Equal(menu == 1, rotation.enabled);
        }
    }

    [Fact]
    public void NavigationButtonsLoadTheirScenesAndSetTheMenuFlag()
    {
        PlayerPrefs.SetString("RestartLevelName", "Stage3");
        foreach (var (role, level, menu, loading, scale) in new (Action<MenuButtons>, string, int, bool, float)[] {
            (b => b.PlayButton = true, "SelectLevel", 1, true, 0f), (b => b.RetryButton = true, "Level", 5, true, 0f),
            (b => b.RestartButton = true, "Level", 5, true, 1f), (b => b.BackToMenuButton = true, "Level", 0, true, 0f),
            (b => b.PauseBackToMenu = true, "Menu1", 5, false, 1f), (b => b.MenuSettingButton = true, "MenuSetting", 5, false, 0f),
            (b => b.NextLevelButton = true, "SelectLevel", 5, true, 0f), (b => b.CloseButton = true, "Start", 0, false, 0f) })
        {
            Load("Start");
            PlayerPrefs.SetInt("Menu", 5);
            Time.timeScale = 0f;
            var shown = Make("Loading");
            var button = Button<MenuButtons>("Button", b => { role(b); b.Loading = shown; });
            var texture = button.guiTexture;
            Engine.Frame(Step);
            Assert.False(shown.activeSelf);
            Input.mousePosition = new Vector3(0.7f * Screen.width, 0.5f * Screen.height);
            Input.SetKey(KeyCode.Mouse0, true);
            Run(0.1f);
            Input.SetKey(KeyCode.Mouse0, false);
            Run(0.1f);
            Assert.Equal("Start", Application.loadedLevelName);

            Click(button.gameObject);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Equal(menu, PlayerPrefs.GetInt("Menu"));
            Assert.Equal(0.2f, texture.color.a);
            Assert.Equal(loading, shown.activeSelf);
            Assert.Equal(scale, Time.timeScale);
        }
        Assert.Equal(3, PlayerPrefs.GetInt("b_Value"));
        Assert.Equal("Quit", Engine.log[Engine.log.Count - 1]);
    }
}
