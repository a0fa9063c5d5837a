using System;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
    // The player as a scene holds it: layer 10, a character controller and its model's clips.
    static GameObject Player(float x = 0f, params string[] clips)
    {
        var player = Make("GOAT", x);
        player.layer = 10;
        Add<CharacterController>(player);
        var animation = Add<Animation>(player);
        foreach (var clip in clips)
            animation.AddClip(clip);
        return player;
    }

    static GameObject Touchable(string name, string tag, float x, bool trigger = true)
    {
        var go = Make(name, x);
        go.tag = tag;
        Add<Collider>(go, c => c.isTrigger = trigger);
        return go;
    }

    [Fact]
    public void TimerCountsDownEachSecondAndEndsInTheFade()
    {
        var fade = Add<FadeScript>(Make("Fader"), f => f.enabled = false);
        var text = Make("TimerText", 0f, 0f, 0f, typeof(GUIText)).guiText;
        Add<TimerClass>(text.gameObject, t => t.WhichContainFadeScript = fade.gameObject);

        Engine.Frame(0.25f);
        Assert.Equal("3:20", text.text);
        Run(1.25f, 0.25f);
        Assert.Equal("3:19", text.text);
        Run(198f, 0.25f);
        Assert.Equal("0:01", text.text);
        Assert.False(fade.enabled);
        Run(1f, 0.25f);
        Assert.Equal("0:00", text.text);
        Assert.True(fade.enabled);
    }

    [Fact]
    public void TouchingScoredObjectsAddsTheirPointsWithARisingPopup()
    {
        var popup = Make("Popup", 0f, 0f, 0f, typeof(GUIText));
        var player = Player();
        Add<CoinCollection>(player);
        Add<GUITEXTEFFECT>(player, g => g.GuiTextGameObject = popup);
        var coin = Touchable("Coin", "Coins", 0.5f);
        var others = new[] { Touchable("Water", "WaterCoins", 9f), Touchable("Soldier", "enemy", 9f), Touchable("Rock", "Untagged", 9f) };

        Engine.Frame(Step);
        Assert.Equal(13, CoinCollection.HowMuchScore1);
        Assert.Equal(13, CoinCollection.LookingHowMuchScore1);
        Assert.Equal("Untagged", coin.tag);
        Assert.Equal("+13", popup.guiText.text);
        Run(0.5f);
        Assert.InRange(popup.transform.position.y, 0.75f, 0.85f);
        Assert.InRange(popup.guiText.material.color.a, 0.65f, 0.75f);
        Run(1.5f);
        Assert.True(popup.guiText.material.color.a <= 0f);

        foreach (var other in others)
            other.transform.position = Vector3.zero;
        // Touching the coin again scores nothing: it lost its tag.
        coin.transform.position = new Vector3(50f, 0f, 0f);
        Run(0.1f);
        coin.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(13 + 10 + 50, CoinCollection.HowMuchScore1);
        Assert.Equal("+50", popup.guiText.text);
    }

    [Fact]
    public void PastTheThresholdTheAbstractEffectPlaysAndTheCountRestarts()
    {
        var effects = Add<ParticleScript>(Make("Effects"));
        effects.Abstract = Engine.Prefab(Make("Abstract", 0f, 0f, 0f, typeof(ParticleSystem))).GetComponent<ParticleSystem>();
        var player = Player();
        Add<CoinCollection>(player);
        Add<ParticleEffectAfterSomeSpecificScore>(player, p => p.AfterHowMuchScoreYouWantThisEffect = 60);
        Touchable("Soldier", "enemy", 0f);
        var car = Touchable("Car", "car", 9f);

        Run(0.1f);
        Assert.Equal(50, CoinCollection.LookingHowMuchScore1);
        Assert.Null(GameObject.Find("Abstract(Clone)"));
        car.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(90, CoinCollection.HowMuchScore1);
        Assert.Equal(0, CoinCollection.LookingHowMuchScore1);
        Assert.NotNull(GameObject.Find("Abstract(Clone)"));
    }

    [Fact]
    public void AnEnemyStruckByThePlayerCountsOnceAsKilled()
    {
        PlayerPrefs.SetInt("WhichLevel", 0);
        var enemies = new[] { Touchable("Enemy47", "enemy", 5f), Touchable("Enemy48", "enemy", 20f) };
        Add<HowManyEnemyCursorAppears>(Make("Targets"), h => { h.Eneimes = enemies; h.Cars = new GameObject[0]; });
        foreach (var enemy in enemies)
            Add<Patrolling>(enemy);
        Touchable("Crate", "Untagged", 5f, false).transform.position = new Vector3(5f, 0.5f, 0f);
        var player = Player(-5f);

        Run(0.1f);
        Assert.Equal(2, HowManyEnemyCursorAppears.HowManyEnemies);
        Assert.Equal(0, Patrolling.HowMuchEnemyKilled);
        player.transform.position = new Vector3(5f, 0f, 0f);
        Run(0.1f);
        player.transform.position = new Vector3(-5f, 0f, 0f);
        Run(0.1f);
        player.transform.position = new Vector3(5f, 0f, 0f);
        Run(0.1f);
        Assert.Equal(1, Patrolling.HowMuchEnemyKilled);
        Assert.Equal(1, HowManyEnemyCursorAppears.HowManyEnemies);
    }

    [Fact]
    public void TheCrashSoundPlaysOnlyWhileSoundIsOn()
    {
        var crash = new AudioClip();
        Add<SoundEffectsHelper>(Make("Sounds"), s => s.CarCollisionSound = crash);
        var player = Player(0f, "walk2HitAttack");
        Add<CollisionWithCar>(player);
        foreach (var sound in new[] { false, true })
        {
            MenuButtons.Sound = sound;
            var car = Touchable("Car", "car", 30f);
            Add<Rigidbody>(car, r => r.isKinematic = true);
            Run(0.1f);
            car.transform.position = Vector3.zero;
            Run(0.1f);
            var shot = GameObject.Find("One shot audio");
            Assert.Equal(sound, shot != null);
            if (sound)
                Assert.True(shot.audio.isPlaying && shot.audio.clip == crash);
            UnityEngine.Object.Destroy(car);
        }
    }
}
