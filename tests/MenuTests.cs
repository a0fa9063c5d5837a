using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Makes an object at (x, y), scales it by scale on x and y with z kept at 1, parents it under
    /// parent (null leaves it at the root), and adds MovingGUITextureEffect with role choosing
    /// which part it plays.
    /// </summary>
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
        // Level2 to Level9 are plain children with no script, as are More and Quit; only the
        // children carrying the effect are checked.
        for (int i = 2; i < 10; i++)
            Make("Level" + i).transform.parent = levels;
        var menu = Moving("MenuGUI", 0.5f, 0.5f, 1f, null, e => e.MenuPanel = true).transform;
        var play = Moving("Play", 0f, 0.6f, 0.5428572f, menu, e => e.Play = true).gameObject;
        var rateUs = Moving("RateUs", 0f, 0.5f, 0.5f, menu, e => e.RateUs = true).gameObject;
        var music = Moving("Music", 0.9f, 0f, 0.25f, menu, e => e.Music = true).gameObject;
        Make("More").transform.parent = menu;
        Make("Quit").transform.parent = menu;
        var star = Moving("Star", 0.5f, 0.8f, 0.1f, null, e => e.Star = true).gameObject;

        // SelectLevel loads at timeScale 0 after a pause; Start's Fade still ends, with the settings
        // panel at 0.5, and the buttons wait hidden up high.
        Time.timeScale = 0f;
        // If the frame does not finish within five seconds, Wait returns false and the assertion
        // fails, so a frame that never ends at timeScale 0 fails the test rather than hanging the
        // run.
        Assert.True(System.Threading.Tasks.Task.Run(() => Engine.Frame(Step)).Wait(5000));
        Time.timeScale = 1f;
        Assert.Equal(0.5f, levels.position.x);
        Assert.True(menu.position.y > 1.2f);
        Assert.False(level1.activeSelf || play.activeSelf || music.activeSelf);
        Assert.Equal(1.09f, level1.transform.position.y);
        Assert.Equal(1.18f, play.transform.position.x);

        // playScale keeps the largest Play x scale seen over the 300 frames, so the later checks
        // can show that Play grew to at least 0.61 and then settled back between 0.53 and its
        // starting 0.5428572.
        float playScale = 0f;
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame(Step);
            playScale = Math.Max(playScale, play.transform.localScale.x);
        }

        // Ranges are used because only an approximate arrival is checked: both panels end at or
        // just below 0.5, and every hidden button is shown again.
        Assert.InRange(levels.position.x, 0.48f, 0.5f);
        Assert.InRange(menu.position.y, 0.48f, 0.5f);
        Assert.True(level1.activeSelf && level7.activeSelf && play.activeSelf && music.activeSelf);
        Assert.InRange(level1.transform.position.y, 0.59f, 0.6f);
        Assert.InRange(level7.transform.position.y, 0.37f, 0.38f);
        Assert.InRange(level1.transform.localScale.x, 0.078f, 0.08f);
        Assert.InRange(play.transform.position.x, 0.8035f, 0.82f);
        Assert.True(playScale >= 0.61f);
        Assert.InRange(play.transform.localScale.x, 0.53f, 0.5428572f);
        // The range has equal ends, so RateUs must finish at exactly its starting scale of 0.5.
        Assert.InRange(rateUs.transform.localScale.x, 0.5f, 0.5f);
        Assert.InRange(music.transform.position.y, 0.74f, 0.75f);
        Assert.True(star.transform.localScale.x >= 0.45f);
    }

    // A GUITexture button covering a tenth of the screen around (x, y), with its script's role set.
    static T Button<T>(string name, Action<T> role, float x = 0.5f, float y = 0.5f) where T : Component
    {
        var go = Make(name, x, y, 0f, typeof(GUITexture));
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
        // Each button gets its own Texture instance, and the toggle tests compare these references
        // to tell a button's idle look from ClickTexture.
        go.guiTexture.texture = new Texture();
        return Add(go, role);
    }

    /// <summary>
    /// Queues the level and runs one frame; the switch happens at the end of that frame, so on
    /// return loadedLevelName and any scene registered for that name are current.
    /// </summary>
    static void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame(Step);
    }

    [Fact]
    public void TheLevelSceneShowsTheMenuOrPlacesThePlayerAtTheLevelsStart()
    {
        // Declared outside the builder so that each load of Level reassigns them to the newly
        // built objects.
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

        // With Menu not set to 1, Level opens in menu view: TempGoat, the menu, the temporary
        // camera and Buy show, while the goat, the camera rig and the in-game HUD stay off.
        Load("Level");
        Engine.Frame(Step);
        Assert.True(tempGoat.activeSelf && level.MenuGUI.activeSelf && level.TempCamera.activeSelf && level.Buy.activeSelf);
        Assert.False(goat.activeSelf || rig.activeSelf || level.Timer.activeSelf || level.ScoreForPause.activeSelf);

        // Menu 1 with WhichLevel 3 is play view: timeScale is put back from 0 to 1, the HUD shows,
        // and the goat and rig are placed exactly at level 3's start.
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

        // Menu is read again without a reload: setting it back to 0 returns to menu view on the
        // very next frame.
        PlayerPrefs.SetInt("Menu", 0);
        Engine.Frame(Step);
        Assert.True(tempGoat.activeSelf && level.MenuGUI.activeSelf && level.TempCamera.activeSelf);
        Assert.False(goat.activeSelf || rig.activeSelf || level.ScoreForPause.activeSelf);

        // Escape in menu view loads SelectLevel; GetKeyDown is true on this first frame the key is
        // held.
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
            // The rotation script starts in the opposite state, so the check proves
            // MenuCameraOrGame set enabled to match Menu == 1 in both passes.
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
        // Each row gives the role, the level the click loads, Menu afterwards (5 means left as set
        // below), whether Loading shows, and timeScale afterwards (0 means left as set below).
        foreach (var (role, level, menu, loading, scale) in new (Action<MenuButtons>, string, int, bool, float)[] {
            (b => b.PlayButton = true, "SelectLevel", 1, true, 0f), (b => b.RetryButton = true, "Level", 5, true, 0f),
            (b => b.RestartButton = true, "Level", 5, true, 1f), (b => b.BackToMenuButton = true, "Level", 0, true, 0f),
            (b => b.PauseBackToMenu = true, "Menu1", 5, false, 1f), (b => b.MenuSettingButton = true, "MenuSetting", 5, false, 0f),
            (b => b.NextLevelButton = true, "SelectLevel", 5, true, 0f), (b => b.CloseButton = true, "Start", 0, false, 0f) })
        {
            // Resetting the level to Start makes the click's level change visible and lets a
            // missed click be seen as no change.
            Load("Start");
            PlayerPrefs.SetInt("Menu", 5);
            Time.timeScale = 0f;
            var shown = Make("Loading");
            var button = Button<MenuButtons>("Button", b => { role(b); b.Loading = shown; });
            var texture = button.guiTexture;
            Engine.Frame(Step);
            Assert.False(shown.activeSelf);
            // The button covers 0.45 to 0.55 of the width around the centre, so a press and
            // release at 0.7 misses it and the level must stay Start.
            Input.mousePosition = new Vector3(0.7f * Screen.width, 0.5f * Screen.height);
            Input.SetKey(KeyCode.Mouse0, true);
            Run(0.1f);
            Input.SetKey(KeyCode.Mouse0, false);
            Run(0.1f);
            Assert.Equal("Start", Application.loadedLevelName);

            Click(button.gameObject);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Equal(menu, PlayerPrefs.GetInt("Menu"));
            // A pressed button is dimmed to alpha 0.2 whatever its role.
            Assert.Equal(0.2f, texture.color.a);
            Assert.Equal(loading, shown.activeSelf);
            Assert.Equal(scale, Time.timeScale);
        }
        // After all rows, b_Value holds 3, the same number as in the RestartLevelName set before
        // the loop.
        Assert.Equal(3, PlayerPrefs.GetInt("b_Value"));
        // The CloseButton row runs last, and Quit is the final entry in the log.
        Assert.Equal("Quit", Engine.log[Engine.log.Count - 1]);
    }

    [Fact]
    public void LinkButtonsOpenTheirStorePages()
    {
        const string store = "OpenURL https://play.google.com/store/apps/", studio = store + "developer?id=Example+Studio";
        // x += 0.15 moves each new button along (0.15, 0.3 … 0.9), so a click never lands on a
        // button from an earlier row, which stay in the scene.
        float x = 0f;
        foreach (var (name, role, page) in new (string, Action<MenuButtons>, string)[] { ("RateUs", b => b.RateUsButton = true, studio),
            ("More", b => b.MoreGamesButton = true, studio), ("Tank Assassin", b => b.GameLinkButton = true, store + "details?id=com.example.tank.assassin"),
            ("Tank", b => b.GameLinkButton = true, store + "details?id=com.example.tank.game.free"),
            ("Goat", b => b.GoatGame_AD = true, store + "details?id=com.example.crazy.goat.sim.rampage.free"),
            ("Dog", b => b.DogGame_AD = true, store + "details?id=com.example.police.dog.chase.whistler") })
        {
            // Clearing first means the check sees only the single OpenURL entry logged by this
            // click.
            Engine.log.Clear();
            Click(Button(name, role, x += 0.15f).gameObject);
            Assert.Equal(new[] { page }, Engine.log);
        }
    }

    [Fact]
    public void PauseShowsTheFirstReadyAdStopsTheGameAndResumeUndoesIt()
    {
        PlayerPrefs.SetInt("Menu", 1);
        var music = Add<AudioSource>(Make("Music"));
        GameObject pauseMenu = Make("PauseMenu"), controls = Make("Controls"), timer = Make("Timer");
        var clicked = new Texture();
        var pause = Button<MenuButtons>("Pause", b => { b.PauseUnpauseButton = true; b.PauseMenu = pauseMenu; b.ControlForPause = controls; b.Timer = timer; b.ClickTexture = clicked; }, 0.9f, 0.9f);
        var idle = pause.guiTexture.texture;
        var resume = Button<MenuButtons>("Resume", b => { b.ResumeButton = true; b.PauseMenu = pauseMenu; b.ControlForPause = controls; b.Timer = timer; });
        // Both Heyzap-style ads are fetched once up front; the counters in the loop are running
        // totals, not per-click counts.
        HZVideoAd.fetch("default");
        HZInterstitialAd.fetch("default");

        Engine.Frame(Step);
        Assert.True(music.isPlaying);
        Assert.False(pauseMenu.activeSelf);
        // Each pause shows one ad: first the video, then the interstitial, then the Advertisement
        // ad once Advertisement was initialised after the second round.
        foreach (var (video, interstitial, unity) in new[] { (1, 0, 0), (1, 1, 0), (1, 1, 1) })
        {
            Click(pause.gameObject);
            Assert.Equal((video, interstitial, unity), (HZVideoAd.shown, HZInterstitialAd.shown, Advertisement.shown));
            Assert.Equal(0f, Time.timeScale);
            Assert.True(pauseMenu.activeSelf);
            Assert.False(controls.activeSelf || timer.activeSelf || music.isPlaying);
            Assert.Equal(clicked, pause.guiTexture.texture);
            Click(pause.gameObject);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(pauseMenu.activeSelf);
            Assert.True(controls.activeSelf && timer.activeSelf && music.isPlaying);
            Assert.Equal(idle, pause.guiTexture.texture);
            if (interstitial == 1)
                Advertisement.Initialize("test");
        }

        // Resume must undo a pause just as a second Pause click does: time runs, the pause menu
        // hides, the HUD and music return and the idle texture is back.
        Click(pause.gameObject);
        Click(resume.gameObject);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pauseMenu.activeSelf);
        Assert.True(controls.activeSelf && timer.activeSelf && music.isPlaying);
        Assert.Equal(idle, pause.guiTexture.texture);
        Click(pause.gameObject);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pauseMenu.activeSelf);
        Click(resume.gameObject);

        // The Tutorial keeps its HUD while paused.
        Load("Tutorial");
        controls = Make("Controls");
        // No Timer is given to this button, and in the Tutorial the controls must stay active even
        // though time stops.
        pause = Button<MenuButtons>("Pause", b => { b.PauseUnpauseButton = true; b.PauseMenu = Make("PauseMenu"); b.ControlForPause = controls; });
        Engine.Frame(Step);
        Click(pause.gameObject);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(controls.activeSelf && pause.PauseMenu.activeSelf);
    }

    [Fact]
    public void TogglesSwapTheirTexturesAndFlipMusicAndSound()
    {
        var clicked = new Texture();
        var roles = new Action<MenuButtons>[] { b => b.MusicOnOffButton = true, b => b.MenuMusicOnOffButton = true, b => b.SoundOnOfButton = true,
            b => b.AutoTargetButton = true, b => b.SteeringAndButtonButton = true, b => b.PlayButton = true };
        foreach (var on in new[] { false, true })
        {
            Load("Level");
            // These flags are static, so they outlive the reload and must be set again for each
            // pass.
            MenuButtons.Music1 = MenuButtons.Sound = MenuButtons.AutoFireFunctionality = on;
            var music = Add<AudioSource>(Make("Music"));
            // x starts at -0.05, so the six buttons sit at 0.1, 0.25, 0.4, 0.55, 0.7 and 0.85, and
            // a touch at 0.1 of the width lands on the music button.
            float x = -0.05f;
            var buttons = Array.ConvertAll(roles, role => Button<MenuButtons>("Button", b => { role(b); b.ClickTexture = clicked; }, x += 0.15f));
            Texture[] Shown() => Array.ConvertAll(buttons, b => b.guiTexture.texture);
            // Captured before any frame runs, these are the textures Button gave, so Look can tell
            // a button's idle look from ClickTexture.
            var looks = Shown();
            Texture Look(int i, bool pressed) => pressed ? clicked : looks[i];
            // Touches the music button for one frame, then lifts for a frame; afterwards Music1
            // and the music's playing state must both equal music1, and the button shows
            // ClickTexture while music is off.
            void Touch(bool music1)
            {
                Input.SetTouch(new Vector2(0.1f * Screen.width, 0.5f * Screen.height));
                Engine.Frame(Step);
                Input.SetTouch(null);
                Engine.Frame(Step);
                Assert.Equal((music1, music1), (MenuButtons.Music1, music.isPlaying));
                Assert.Equal(Look(0, !music1), Shown()[0]);
            }

            // Awake plays or stops the music and marks the music button; Start restores the others.
            Engine.Frame(Step);
            Assert.Equal(on, music.isPlaying);
            // The music, menu-music and sound buttons show ClickTexture when their setting is off,
            // AutoTarget shows it when on, and the steering and Play buttons keep their own
            // textures.
            Assert.Equal(new[] { Look(0, !on), Look(1, !on), Look(2, !on), Look(3, on), looks[4], looks[5] }, Shown());
            Touch(!on);
            Touch(on);

            // The menu-music and sound clicks flip Music1 and Sound but leave the music source
            // playing as before, and the steering button shows ClickTexture until it is clicked
            // again.
            Click(buttons[1].gameObject);
            Click(buttons[2].gameObject);
            Click(buttons[4].gameObject);
            Assert.Equal((!on, !on, on), (MenuButtons.Music1, MenuButtons.Sound, music.isPlaying));
            Assert.Equal(new[] { Look(1, on), Look(2, on), clicked }, new[] { Shown()[1], Shown()[2], Shown()[4] });
            Click(buttons[4].gameObject);
            Assert.Equal(looks[4], Shown()[4]);
        }
    }

    [Fact]
    public void AdsAreSetUpOnlyInMenuView()
    {
        foreach (var menu in new[] { 1, 0 })
        {
            PlayerPrefs.SetInt("Menu", menu);
            Load("Level");
            Button<MenuButtons>("Play", b => b.PlayButton = true);
            Engine.Frame(Step);
            // Ads are set up only with Menu 0; with Menu 1 none of the ad services start and no ad
            // becomes available.
            bool setUp = menu == 0;
            Assert.Equal(setUp, Advertisement.isInitialized);
            Assert.Equal(setUp, HeyzapAds.started);
            Assert.Equal(setUp, HZVideoAd.isAvailable("default") && HZInterstitialAd.isAvailable("default"));
        }
    }

    [Fact]
    public void StageSelectUnlocksStagesUpToTheSavedLevelAndLoadsAnUnlockedOne()
    {
        // WhichLevel 2 unlocks stages 1 to 3; every later stage shows LookTexture.
        PlayerPrefs.SetInt("WhichLevel", 2);
        var locked = new Texture();
        var looks = new Texture[10];
        var stages = new Transform[10];
        for (int i = 0; i < 10; i++)
        {
            looks[i] = new Texture();
            // The stages are plain GUITexture buttons with no role, at x 0.05, 0.15 … 0.95, one
            // per tenth of the screen.
            stages[i] = Button<GUITexture>("Stage" + (i + 1), null, 0.05f + 0.1f * i).transform;
        }
        var select = Add<StagesEnables>(Make("Stages"), s => { s.StagesObjects = stages; s.StageTexture = looks; s.LookTexture = locked; s.Loading = Make("Loading"); });

        Engine.Frame(Step);
        Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
        Assert.Equal(new[] { looks[0], looks[1], looks[2], locked, locked, locked, locked, locked, locked, locked },
            Array.ConvertAll(stages, s => s.guiTexture.texture));
        // Stage 6 is locked, so clicking it loads nothing and Loading stays hidden.
        Click(stages[5].gameObject);
        Assert.Equal("", Application.loadedLevelName);
        Assert.False(select.Loading.activeSelf);

        var pressed = stages[2].guiTexture;
        // Stage 3 is unlocked: it loads Level, shows Loading and dims the pressed texture to alpha
        // 0.4.
        Click(stages[2].gameObject);
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.True(select.Loading.activeSelf);
        Assert.Equal(0.4f, pressed.color.a);
    }

    [Fact]
    public void TheShopPagesThroughFourRhinosAndItsButtonsLoadTheirScenes()
    {
        var rhinos = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            rhinos[i] = Make("Rhino" + (i + 1));
            // Each rhino gets one child, and Shown reports the rhino whose first child is active,
            // or -1 if none.
            Make("Model").transform.parent = rhinos[i].transform;
        }
        Action<Button_Which_Show_Rhino_OneByOne> pager = b => { b.Rhino1 = rhinos[0]; b.Rhino2 = rhinos[1]; b.Rhino3 = rhinos[2]; b.Rhino4 = rhinos[3]; };
        var next = Button("Next Button", pager, 0.9f).gameObject;
        var back = Button("Back Button", pager, 0.1f).gameObject;
        var texts = Array.ConvertAll(new[] { "DifferentRhinoName", "DifferentRhinoText", "PriceText" }, n => Make(n, 0f, 0f, 0f, typeof(GUIText)).guiText);
        Add<InAppPurchase_Description>(Make("Description"), d => { d.RhinoName = texts[0].gameObject; d.RhinoDescription = texts[1].gameObject; d.Price = texts[2].gameObject; });
        int Shown() => Array.FindIndex(rhinos, r => r.transform.GetChild(0).gameObject.activeSelf);

        Engine.Frame(Step);
        Assert.Equal(0, Shown());
        Assert.Equal("1$", texts[2].text);
        string first = texts[0].text;
        // Next walks 0, 1, 2, 3 and wraps to 0, Back wraps from 0 to 3 and then 2; after each
        // click exactly one model is active and the static CounterForRhino agrees.
        foreach (var (button, shown) in new[] { (next, 1), (next, 2), (next, 3), (next, 0), (back, 3), (back, 2) })
        {
            Click(button);
            Assert.Equal(shown, Button_Which_Show_Rhino_OneByOne.CounterForRhino);
            Assert.Equal(shown, Shown());
            Assert.Single(Array.FindAll(rhinos, r => r.transform.GetChild(0).gameObject.activeSelf));
        }
        // With rhino index 2 shown the price reads 2$, and the name differs from the one shown
        // first.
        Assert.Equal("2$", texts[2].text);
        Assert.NotEqual(first, texts[0].text);

        // A null role adds BuyButton with no setup.
        var buy = Button<BuyButton>("Buy", null).guiTexture;
        Engine.Frame(Step);
        Click(buy.gameObject);
        Assert.Equal("In_App_Purchase", Application.loadedLevelName);
        Assert.Equal(0.2f, buy.color.a);

        var loading = Make("Loading");
        var purchase = Button<InAppPurchaseBuy>("Back", b => b.Loading = loading).guiTexture;
        Engine.Frame(Step);
        Assert.False(loading.activeSelf);
        Click(purchase.gameObject);
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.True(loading.activeSelf);
        Assert.Equal(0.2f, purchase.color.a);
        Assert.Equal(0, PlayerPrefs.GetInt("Texture"));
    }

    [Fact]
    public void TheLoadingScreenShowsTheLevelsTargetsAndLoadsTheLevelAfterNineSeconds()
    {
        PlayerPrefs.SetInt("Menu", 1);
        PlayerPrefs.SetInt("WhichLevel", 4);
        Time.timeScale = 0f;
        // Three enemies and two cars are given, yet the text for level 4 reports 2 enemies and 1
        // car.
        var enemies = Array.ConvertAll(new[] { "Enemy27", "Enemy6", "Enemy99" }, n => Make(n));
        var cars = Array.ConvertAll(new[] { "Car4A", "Car1" }, n => Make(n));
        Add<HowManyEnemyCursorAppears>(Make("Targets"), h => { h.Eneimes = enemies; h.Cars = cars; });
        var text = Add<InstructionAtLoadingAccordingtoLevels>(Make("InstructionText", 0f, 0f, 0f, typeof(GUIText))).guiText;
        Add<LoadingScript>(Make("Loading"));

        // The first frame switches to play: Menu goes from 1 to 0 and timeScale from 0 to 1.
        Engine.Frame(Step);
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.Equal(1f, Time.timeScale);
        // The instruction text is filled only on the next frame.
        Engine.Frame(Step);
        Assert.Equal(" Make Score : 2500 \n\n Kill Enemies :2 \n\n Destroy Cars :1", text.text);
        // After 8.9 more seconds Level has not loaded; the next 0.1 seconds reaches the
        // nine-second wait and loads it.
        Run(8.9f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.1f);
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void LevelTargetsKeepTheirMapArrowsAndTheCountersShowWhatIsLeft()
    {
        // A target with one child holding KGFMapIcon; Arrow later reads that child's arrow flag.
        GameObject Target(string name, string icon)
        {
            var target = Make(name);
            Add<KGFMapIcon>(Make(icon)).transform.parent = target.transform;
            return target;
        }
        // Builds HUD, then Counter under it, then Text with a GUIText and the counter script under
        // Counter, and returns Counter, whose active flag is checked later.
        GameObject Counter<T>() where T : Component
        {
            var root = Make("HUD");
            var parent = Make("Counter");
            parent.transform.parent = root.transform;
            Add<T>(Make("Text", 0f, 0f, 0f, typeof(GUIText))).transform.parent = parent.transform;
            return parent;
        }
        Engine.RegisterScene("Level", () =>
        {
            var enemies = new[] { Target("Enemy41", "KGFMapIcon_player_sidescroller"), Target("Enemy99", "KGFMapIcon_player_sidescroller") };
            var cars = new[] { Target("ArmyTruck123", "KGFMapIcon_air_friend"), Target("Car1", "KGFMapIcon_air_friend") };
            Add<HowManyEnemyCursorAppears>(Make("Targets"), h => { h.Eneimes = enemies; h.Cars = cars; });
            Counter<TextForHowManyEneimes>();
            Counter<TextForHowManyCars>();
        });
        bool Arrow(string name) => GameObject.Find(name).transform.GetChild(0).GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow;

        PlayerPrefs.SetInt("Menu", 1);
        PlayerPrefs.SetInt("WhichLevel", 3);
        Load("Level");
        Engine.Frame(Step);
        // Level 3 keeps one enemy and one car: the first of each gets its arrow and the second
        // does not, and both counters read " = 1".
        Assert.Equal((1, 1), (HowManyEnemyCursorAppears.HowManyEnemies, HowManyEnemyCursorAppears.HowManyCars));
        Assert.Equal(new[] { true, false, true, false }, Array.ConvertAll(new[] { "Enemy41", "Enemy99", "ArmyTruck123", "Car1" }, Arrow));
        // The only active GUITexts are the two counters' Text objects, so this finds exactly those
        // two.
        var counters = UnityEngine.Object.FindObjectsOfType<GUIText>();
        Assert.Equal(new[] { " = 1", " = 1" }, Array.ConvertAll(counters, t => t.text));
        // Switching Menu back to 0 hides both counters' parents on the next frame.
        PlayerPrefs.SetInt("Menu", 0);
        Engine.Frame(Step);
        Assert.All(counters, t => Assert.False(t.transform.parent.gameObject.activeSelf));

        PlayerPrefs.SetInt("Menu", 1);
        // With WhichLevel 0 there are no enemies and no car arrows, the enemy counter remains, and
        // no car counter is found among active objects.
        PlayerPrefs.SetInt("WhichLevel", 0);
        Load("Level");
        Engine.Frame(Step);
        Assert.Equal(0, HowManyEnemyCursorAppears.HowManyEnemies);
        Assert.False(Arrow("Car1") || Arrow("ArmyTruck123"));
        Assert.Single(UnityEngine.Object.FindObjectsOfType<TextForHowManyEneimes>());
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<TextForHowManyCars>());
    }

    [Fact]
    public void OneAdShowsAtSceneStartAsSoonAsOneIsReady()
    {
        // Counter is static and not reset here, so it is compared with its value at the start of
        // the test.
        int started = ShowHeyzabAndUnityAdds.Counter;
        HZVideoAd.fetch("default");
        HZInterstitialAd.fetch("default");
        // Three scene starts with each ad fetched once: the first shows the video, the second the
        // interstitial, and the third finds nothing ready and shows none.
        foreach (var shown in new[] { (1, 0, 0), (1, 1, 0), (1, 1, 0) })
        {
            Load("Level");
            Add<ShowHeyzabAndUnityAdds>(Make("Ads"));
            Run(0.1f);
            Assert.Equal(shown, (HZVideoAd.shown, HZInterstitialAd.shown, Advertisement.shown));
        }
        // Counter rises once per scene start, including the start where no ad was ready.
        Assert.Equal(started + 3, ShowHeyzabAndUnityAdds.Counter);
        // Later in the same scene, the Advertisement ad shows once ready while the video count
        // stays at 1, and a further Run does not show a second Advertisement ad.
        HZVideoAd.fetch("default");
        Advertisement.Initialize("test");
        Run(0.1f);
        Assert.Equal((1, 1, 1), (HZVideoAd.shown, HZInterstitialAd.shown, Advertisement.shown));
        Run(0.1f);
        Assert.Equal(1, Advertisement.shown);
    }
}
