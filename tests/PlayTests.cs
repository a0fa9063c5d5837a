/*
 * Drives the game's scripts through whole frames and checks what they leave in the scene: static
 * counters and flags, GUI text and draws, animation state, and spawned "(Clone)" objects. The
 * helpers build what each script looks for: the player object, tagged trigger colliders, the
 * camera-backed controller and the effect prefabs. Each test then moves objects or sets input
 * between frames instead of calling handlers, so every expectation is tied to how many frames have
 * run. The SceneTest constructor clears the scene and resets the scripts' shared flags before each
 * test.
 */
using System;
using CnControls;
using UnityEngine;
using Xunit;

/// <summary>
/// Objects meant to be touched later start away from the origin, usually at x 9 to 30. The test
/// then moves them onto the player, which stands at or near the origin, so the contact happens in
/// the following frames.
/// </summary>
public class PlayTests : SceneTest
{
    // The player as a scene holds it: layer 10, a character controller and its model's clips.
    static GameObject Player(float x = 0f, params string[] clips)
    {
        var player = Make("GOAT", x);
        player.layer = 10;
        Add<CharacterController>(player);
        var animation = Add<Animation>(player);
        // Only the clip names passed in are added, so each test lists exactly the clips whose
        // IsPlaying it checks; the jump test, for one, passes only GoatJumpAnimation.
        foreach (var clip in clips)
            animation.AddClip(clip);
        return player;
    }

    static GameObject Touchable(string name, string tag, float x, bool trigger = true)
    {
        var go = Make(name, x);
        go.tag = tag;
        // Colliders are triggers by default. The kill test passes false once, for a solid crate
        // that shares an enemy's spot.
        Add<Collider>(go, c => c.isTrigger = trigger);
        return go;
    }

    // The player as the controller needs it: a main camera, both fades, the lock-on text and clips.
    static ThidPersonExampleController Controlled(float x = 0f)
    {
        // Tagging the camera MainCamera makes Camera.main return it, and the movement test turns
        // it to set which way the stick moves the animal.
        Add<Camera>(Make("MultipurposeCameraRig")).gameObject.tag = "MainCamera";
        var player = Player(x, "walk", "run", "idleBreathe", "death", "walk2HitAttack", "GoatJumpAnimation");
        Add<FadeScript1>(player);
        Add<FadeScript>(player);
        // GoatAnimationGameObject points at the player itself, so the Animation added by Player is
        // the one whose clips the tests inspect. TextForLockOn is a separate object, checked with
        // activeSelf once a target is locked.
        return Add<ThidPersonExampleController>(player, c => { c.GoatAnimationGameObject = player.transform; c.TextForLockOn = Make("LockOnText"); });
    }

    // The effects, each a prefab that DestroyGameObjectAfterOneSecond removes.
    static ParticleScript Effects()
    {
        // Registering each object with Engine.Prefab gives its spawned copies the name
        // "Name(Clone)", which Count and GameObject.Find look for. The
        // DestroyGameObjectAfterOneSecond on the prefab goes onto each copy.
        GameObject Prefab(string name)
        {
            var prefab = Engine.Prefab(Make(name, 0f, 0f, 0f, typeof(ParticleSystem)));
            Add<DestroyGameObjectAfterOneSecond>(prefab);
            return prefab;
        }
        // Most ParticleScript fields take a ParticleSystem, so System hands back that component,
        // while Water, Blood and BloodFall take the GameObject. Every prefab carries a
        // ParticleSystem either way, so the effects test can count all ten copies by that type.
        ParticleSystem System(string name) => Prefab(name).GetComponent<ParticleSystem>();
        return Add<ParticleScript>(Make("Effects"), p =>
        {
            p.CollisionWithMetal = System("Metal");
            p.WaterSpray = Prefab("Water");
            p.WoodBlast = System("Wood");
            p.Blast = System("Blast");
            p.GunFire = System("GunFire");
            p.WallDestroy = System("Wall");
            p.CartonFight = System("Carton");
            p.Blood = Prefab("Blood");
            p.Abstract = System("Abstract1");
            p.BloodFallDown = Prefab("BloodFall");
        });
    }

    /// <summary>
    /// Counts by exact name over every Transform, so several clones sharing a name are all seen,
    /// where GameObject.Find would stop at one; four "Bullet(Clone)" after 0.6 s of firing, for
    /// example.
    /// </summary>
    static int Count(string name) => Array.FindAll(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == name).Length;

    /// <summary>
    /// The key stays held across frames until Hold is called again with down false.
    /// </summary>
    static void Hold(KeyCode key, bool down = true) => Input.SetKey(key, down);

    [Fact]
    public void TimerCountsDownEachSecondAndEndsInTheFade()
    {
        // The fade starts disabled, so its being switched on at 0:00 can only come from the timer.
        var fade = Add<FadeScript>(Make("Fader"), f => f.enabled = false);
        var text = Make("TimerText", 0f, 0f, 0f, typeof(GUIText)).guiText;
        Add<TimerClass>(text.gameObject, t => t.WhichContainFadeScript = fade.gameObject);

        // The timer starts at 3:20, 200 s, and shows one second less for each whole second
        // elapsed. With 0.25 s frames, 1.5 s in reads 3:19, 199.5 s reads 0:01 and 200.5 s reads
        // 0:00, the first point at which the fade is on.
        Engine.Frame(0.25f);
        Assert.Equal("3:20", text.text);
        // Run rounds seconds over step to a frame count: 1.25 / 0.25 gives five frames, so 1.5 s
        // have passed in all.
        Run(1.25f, 0.25f);
        Assert.Equal("3:19", text.text);
        Run(198f, 0.25f);
        Assert.Equal("0:01", text.text);
        Assert.False(fade.enabled);
        Run(1f, 0.25f);
        Assert.Equal("0:00", text.text);
        Assert.True(fade.enabled);

        // The start time follows WhichLevel, so a second timer is made after setting it; level 10
        // starts at 23:20, 1400 s.
        PlayerPrefs.SetInt("WhichLevel", 10);
        var level10 = Make("Level10Timer", 0f, 0f, 0f, typeof(GUIText)).guiText;
        Add<TimerClass>(level10.gameObject, t => t.WhichContainFadeScript = fade.gameObject);
        Engine.Frame(0.25f);
        Assert.Equal("23:20", level10.text);
    }

    [Fact]
    public void TouchingScoredObjectsAddsTheirPointsWithARisingPopup()
    {
        // The popup is a GUIText at the origin; GUITEXTEFFECT moves and fades it, and its text
        // shows the latest pickup's points.
        var popup = Make("Popup", 0f, 0f, 0f, typeof(GUIText));
        var player = Player();
        Add<CoinCollection>(player);
        Add<GUITEXTEFFECT>(player, g => g.GuiTextGameObject = popup);
        // The coin at x 0.5 overlaps the player in the first frame. The other three wait at x 9
        // until they are moved onto the player.
        var coin = Touchable("Coin", "Coins", 0.5f);
        var others = new[] { Touchable("Water", "WaterCoins", 9f), Touchable("Soldier", "enemy", 9f), Touchable("Rock", "Untagged", 9f) };

        Engine.Frame(Step);
        // Both totals rise by 13 for a Coins tag, and the coin's tag becomes Untagged.
        Assert.Equal(13, CoinCollection.HowMuchScore1);
        Assert.Equal(13, CoinCollection.LookingHowMuchScore1);
        Assert.Equal("Untagged", coin.tag);
        Assert.Equal("+13", popup.guiText.text);
        // Half a second later the popup has risen to about 0.8 and faded at 0.6 alpha a second: 1
        // − 0.6 × 0.5 = 0.7. After 2 s in all its alpha is at or below zero.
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
        // WaterCoins adds 10, the enemy 50 and the Untagged rock nothing, on top of the first 13,
        // and the popup shows +50.
        Assert.Equal(13 + 10 + 50, CoinCollection.HowMuchScore1);
        Assert.Equal("+50", popup.guiText.text);
        // Only the newest popup fades: eleven frames at 0.6 alpha a second.
        Assert.InRange(popup.guiText.material.color.a, 0.85f, 0.9f);
    }

    [Fact]
    public void PastTheThresholdTheAbstractEffectPlaysAndTheCountRestarts()
    {
        // Only the Abstract field is filled; the check looks for its spawned "Abstract(Clone)".
        var effects = Add<ParticleScript>(Make("Effects"));
        effects.Abstract = Engine.Prefab(Make("Abstract", 0f, 0f, 0f, typeof(ParticleSystem))).GetComponent<ParticleSystem>();
        var player = Player();
        Add<CoinCollection>(player);
        // The threshold of 60 is checked against LookingHowMuchScore1, which goes back to 0 once
        // passed while HowMuchScore1 keeps growing.
        Add<ParticleEffectAfterSomeSpecificScore>(player, p => p.AfterHowMuchScoreYouWantThisEffect = 60);
        Touchable("Soldier", "enemy", 0f);
        var car = Touchable("Car", "car", 9f);

        // The soldier at the origin gives 50, under 60, so no effect plays. The car then adds 40,
        // making 90 and passing 60, so the effect plays and the running count restarts at 0.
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
        // Enemy47 at x 5 is the one the player reaches; Enemy48 at x 20 is never touched.
        var enemies = new[] { Touchable("Enemy47", "enemy", 5f), Touchable("Enemy48", "enemy", 20f) };
        // HowManyEnemies starts from the Eneimes array, 2 here, and Cars is empty so no car is
        // counted.
        Add<HowManyEnemyCursorAppears>(Make("Targets"), h => { h.Eneimes = enemies; h.Cars = new GameObject[0]; });
        foreach (var enemy in enemies)
            Add<Patrolling>(enemy);
        // A solid untagged collider on Enemy47's spot, half a unit up; the kill count must still
        // end at 1.
        Touchable("Crate", "Untagged", 5f, false).transform.position = new Vector3(5f, 0.5f, 0f);
        var player = Player(-5f);

        Run(0.1f);
        Assert.Equal(2, HowManyEnemyCursorAppears.HowManyEnemies);
        Assert.Equal(0, Patrolling.HowMuchEnemyKilled);
        // The player reaches Enemy47, leaves and comes back: two contacts, yet the kill count and
        // the remaining enemies each change by one only.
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
            // Each pass makes a car 30 away, lets frames pass, then drops it onto the player. The
            // crash clip shows up as "One shot audio", the name AudioSource.PlayClipAtPoint gives,
            // only while MenuButtons.Sound is on.
            var car = Touchable("Car", "car", 30f);
            Add<Rigidbody>(car, r => r.isKinematic = true);
            Run(0.1f);
            car.transform.position = Vector3.zero;
            Run(0.1f);
            var shot = GameObject.Find("One shot audio");
            Assert.Equal(sound, shot != null);
            if (sound)
                Assert.True(shot.audio.isPlaying && shot.audio.clip == crash);
            // Destroying the car ends each pass, so the sound-on pass has only its own car
            // touching the player.
            UnityEngine.Object.Destroy(car);
        }
    }

    [Fact]
    public void TheAnimalWalksOrRunsRelativeToTheCameraAtItsRhinosSpeedAndIdlesWithoutInput()
    {
        var player = Controlled();
        // The rig looks down on the animal, so Up on the stick is the camera's heading.
        Camera.main.transform.rotation = Quaternion.Euler(30f, 90f, 0f);
        var model = player.GetComponent<Animation>();

        // A camera yaw of 90 faces +x. Half tilt walks 2.5 along x in 0.5 s, 5 a second. Full tilt
        // adds 4 more, 8 a second, and runs, with y held at 0, z unchanged and the animal facing
        // +x.
        CnInputManager.tilt = new Vector2(0f, 0.5f);
        Run(0.5f);
        Assert.InRange(player.transform.position.x, 2.4f, 2.6f);
        Assert.True(model.IsPlaying("walk"));

        CnInputManager.tilt = new Vector2(0f, 1f);
        Run(0.5f);
        Assert.InRange(player.transform.position.x, 6.4f, 6.6f);
        Assert.Equal(0f, player.transform.position.y);
        Assert.InRange(player.transform.position.z, -0.01f, 0.01f);
        Assert.InRange(player.transform.forward.x, 0.99f, 1f);
        Assert.True(model.IsPlaying("run"));

        // With Texture 3, a full left tilt, which is +z from a +x heading, carries the animal 6 in
        // 0.5 s, 12 a second against 8 before.
        PlayerPrefs.SetInt("Texture", 3);
        CnInputManager.tilt = new Vector2(-1f, 0f);
        Run(0.5f);
        Assert.InRange(player.transform.position.z, 5.9f, 6.1f);

        // With no tilt the animal stays at z ≈ 6, plays idleBreathe and clears ControlIsMoving.
        CnInputManager.tilt = default;
        Run(0.5f);
        Assert.InRange(player.transform.position.z, 5.9f, 6.1f);
        Assert.True(model.IsPlaying("idleBreathe"));
        Assert.False(ThidPersonExampleController.ControlIsMoving);
    }

    [Fact]
    public void WithALockedEnemyTheAnimalTurnsAndChargesIt()
    {
        var player = Controlled();
        // The lock-on sphere of radius 20 sits at the origin, and the soldier at z −15 lies inside
        // it.
        Add<Collider>(Add<EnemyLockOn>(Make("LockOn")).gameObject, c => { c.radius = 20f; c.isTrigger = true; });
        Touchable("Soldier", "enemy", 0f).transform.position = new Vector3(0f, 0f, -15f);

        // The stick points right, yet after 0.5 s the animal has gone about 3.9 toward −z and
        // faces −z. That is close to the run speed of 8 a second: with a target locked it charges
        // the target, and the lock-on text is shown.
        CnInputManager.tilt = new Vector2(1f, 0f);
        Run(0.5f);
        Assert.True(player.TextForLockOn.activeSelf);
        Assert.True(ThidPersonExampleController.MovingTowardsTheLockOnTarget);
        Assert.InRange(player.transform.position.z, -4f, -3.8f);
        Assert.InRange(player.transform.forward.z, -1f, -0.99f);
    }

    [Fact]
    public void AfterACarHitTheAnimalIsKnockedAlongTheCarsHeadingFor1Point7Seconds()
    {
        Add<SoundEffectsHelper>(Make("Sounds"));
        var player = Controlled();
        Add<CollisionWithCar>(player.gameObject);
        // The car at x 0.5 overlaps the player and is turned to yaw 90, so its heading is +x; the
        // hit registers within the first frame.
        var car = Touchable("Car", "car", 0.5f);
        car.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Add<Rigidbody>(car, r => r.isKinematic = true);

        Engine.Frame(Step);
        Assert.True(CollisionWithCar.GoatIsCollidedWithCar);
        // The knock-back runs at about 10 a second along the car's heading. x ≈ 10 after 1 s, with
        // the death clip playing, and x ≈ 17 after 1.8 s, since it stops at 1.7 s (1.7 × 10) and
        // GoatIsCollidedWithCar is cleared.
        Run(1f);
        Assert.InRange(player.transform.position.x, 9.5f, 10.5f);
        Assert.True(player.GetComponent<Animation>().IsPlaying("death"));
        Run(0.8f);
        Assert.False(CollisionWithCar.GoatIsCollidedWithCar);
        Assert.InRange(player.transform.position.x, 16.5f, 17.5f);
    }

    [Fact]
    public void LockOnTakesTheNearestEnemyInItsTriggerAndItsLeavingClearsIt()
    {
        // With radius 10, Far at x 8 is inside, while Near and the crate at x 30 are outside.
        Add<Collider>(Add<EnemyLockOn>(Make("LockOn")).gameObject, c => { c.radius = 10f; c.isTrigger = true; });
        var far = Touchable("Far", "enemy", 8f);
        var near = Touchable("Near", "enemy", 30f);
        var crate = Touchable("Crate", "Untagged", 30f);

        Engine.Frame(Step);
        Assert.Same(far.transform, EnemyLockOn.NearestEnemy);
        // Near moves to x 3 and becomes nearest, and the closer crate at x 1 is passed over for
        // being Untagged. Far leaving keeps Near; only when Near leaves too does NearestEnemy go
        // null.
        near.transform.position = new Vector3(3f, 0f, 0f);
        crate.transform.position = new Vector3(1f, 0f, 0f);
        Engine.Frame(Step);
        Assert.Same(near.transform, EnemyLockOn.NearestEnemy);
        crate.transform.position = new Vector3(30f, 0f, 0f);
        Engine.Frame(Step);
        Assert.Same(near.transform, EnemyLockOn.NearestEnemy);
        far.transform.position = new Vector3(30f, 0f, 0f);
        Engine.Frame(Step);
        Assert.Same(near.transform, EnemyLockOn.NearestEnemy);
        near.transform.position = new Vector3(30f, 0f, 0f);
        Engine.Frame(Step);
        Assert.Null(EnemyLockOn.NearestEnemy);
    }

    [Fact]
    public void AttackingAnEnemyPlaysTheHitAndClearsTheLockWhenCharging()
    {
        var player = Player(0f, "walk2HitAttack");
        Add<GoatAttack>(player, g => g.GoatAnimationGameObject = player.transform);
        var enemy = Touchable("Soldier", "enemy", 9f);
        // The attack starts from a charge: a locked enemy and MovingTowardsTheLockOnTarget set.
        EnemyLockOn.NearestEnemy = enemy.transform;
        ThidPersonExampleController.MovingTowardsTheLockOnTarget = true;

        // One frame with the enemy still at x 9, then it is moved onto the player.
        Engine.Frame(Step);
        enemy.transform.position = Vector3.zero;
        Engine.Frame(Step);
        Assert.True(player.animation.IsPlaying("walk2HitAttack"));
        Assert.True(GoatAttack.GoatAttackAnimation && GoatAttack.GoatAttackedtheLookOnTarget);
        Assert.Null(EnemyLockOn.NearestEnemy);
        // The attack flag is still up 1.1 s after contact and down by 1.3 s, with the lock flag
        // cleared alongside it.
        Run(1.1f);
        Assert.True(GoatAttack.GoatAttackAnimation);
        Run(0.2f);
        Assert.False(GoatAttack.GoatAttackAnimation || GoatAttack.GoatAttackedtheLookOnTarget);
    }

    [Fact]
    public void ACarHitByTheAnimalIsPushedCountedAndBlownUp()
    {
        PlayerPrefs.SetInt("WhichLevel", 2);
        Effects();
        Add<SoundEffectsHelper>(Make("Sounds"));
        var player = Player(1f, "walk2HitAttack");
        Add<CollisionWithCar>(player);
        var car = Touchable("Car4A1", "car", 30f);
        Add<Animation>(car);
        Add<Rigidbody>(car, r => r.isKinematic = true);
        // The car at x 30 is the only registered car, so HowManyCars reads 1 after the first
        // frame.
        Add<HowManyEnemyCursorAppears>(Make("Targets"), h => { h.Eneimes = new GameObject[0]; h.Cars = new[] { car }; });

        Engine.Frame(Step);
        Assert.Equal(1, HowManyEnemyCursorAppears.HowManyCars);
        // At x 1.5, beside the player at x 1, the car is hit. It leaves the count, loses its
        // Animation, stops being kinematic and is pushed at 2.5 along +x, and the player plays the
        // hit.
        car.transform.position = new Vector3(1.5f, 0f, 0f);
        Engine.Frame(Step);
        Assert.Equal(0, HowManyEnemyCursorAppears.HowManyCars);
        Assert.Null(car.animation);
        Assert.False(car.rigidbody.isKinematic);
        Assert.Equal(2.5f, car.rigidbody.velocity.x);
        Assert.True(player.animation.IsPlaying("walk2HitAttack"));
        // The car is removed between 1.9 s and 2.1 s after the hit, leaving one Blast copy.
        Run(1.9f);
        Assert.True(car);
        Run(0.2f);
        Assert.False(car);
        Assert.Equal(1, Count("Blast(Clone)"));

        // A car already hit once ("carDestroyed") goes after 1.3 s and is not counted again.
        HowManyEnemyCursorAppears.HowManyCars = 1;
        // HowManyCars is set back to 1 first, so any count taken off for the wreck would show.
        var wreck = Touchable("Wreck", "carDestroyed", 1.5f);
        Add<Rigidbody>(wreck, r => r.isKinematic = true);
        Run(1.2f);
        Assert.True(wreck);
        Run(0.2f);
        Assert.False(wreck);
        Assert.Equal(1, HowManyEnemyCursorAppears.HowManyCars);
    }

    [Fact]
    public void AJumpFromTheButtonOrSpaceReturnsTheAnimalToItsRestingHeight()
    {
        var player = Player(0f, "GoatJumpAnimation");
        // The animal rests at y 0.9, the height a jump returns it to. The button is a GUITexture
        // at viewport (0.9, 0.1), scaled to 0.1.
        player.transform.position = new Vector3(0f, 0.9f, 0f);
        Add<JumpingScript>(player, j => j.GoatAnimationGameObject = player.transform);
        var button = Make("JumpButton", 0.9f, 0.1f, 0f, typeof(GUITexture));
        button.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
        Add<JumpScript>(button, j => j.GoatAnimationGameObject = player.transform);

        Run(0.1f);
        // A touch at (0.1, 0.1) of the screen misses the button and no jump follows. The touch at
        // (0.9, 0.1) lands on it and starts both the jump and its animation.
        Input.SetTouch(new Vector2(0.1f * Screen.width, 0.1f * Screen.height));
        Run(0.1f);
        Input.SetTouch(null);
        Run(0.1f);
        Assert.False(JumpingScript.jump);
        Input.SetTouch(new Vector2(0.9f * Screen.width, 0.1f * Screen.height));
        Run(0.1f);
        Assert.True(JumpingScript.jump && JumpingScript.JumpAnimationIsPlaying);
        Assert.True(player.animation.IsPlaying("GoatJumpAnimation"));
        Input.SetTouch(null);
        // The animal is lifted to y 3 by hand. The jump animation ends within the next 0.6 s
        // without moving it, and by 0.9 s the jump is over and y is set back to 0.9.
        player.transform.position = new Vector3(0f, 3f, 0f);
        Run(0.6f);
        Assert.False(JumpingScript.JumpAnimationIsPlaying);
        Assert.Equal(3f, player.transform.position.y);
        Run(0.3f);
        Assert.False(JumpingScript.jump);
        Assert.Equal(0.9f, player.transform.position.y);

        // Space jumps on release, and a jump right after landing keeps its own 0.8 s.
        Hold(KeyCode.Space);
        Engine.Frame(Step);
        Assert.False(JumpingScript.jump);
        Hold(KeyCode.Space, false);
        Engine.Frame(Step);
        Assert.True(JumpingScript.jump);
        Run(0.7f);
        Assert.True(JumpingScript.jump);
    }

    [Fact]
    public void BulletsAndBlastsTakeHealthUntilDeathFadesTheLevelOut()
    {
        var player = Controlled();
        // The player starts at hp 3, and the bullet and blast start at x 9, away from the player.
        var health = Add<HealthScript>(player.gameObject, h => { h.hp = 3; h.ThirdPersonControllerGameObject = player.gameObject; });
        var bar = Add<HealthProgrssBar>(Make("HealthBar"), b => b.lifeRemainingTexture = new Texture());
        var bullet = Touchable("Bullet", "Bullet", 9f);
        var blast = Touchable("Blast", "BlastHealthReduce", 9f);

        Engine.Frame(Step);
        Assert.False(player.GetComponent<FadeScript>().enabled);
        // The frame's second GUI draw is the life bar, 27 × 1.96 wide per point of hp: 3 hp gives
        // 81 × 1.96 and 2 hp gives 54 × 1.96.
        Assert.Equal(81f * 1.96f, GUI.draws[1].position.width, 3);
        bullet.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(2, health.hp);
        Assert.Equal(54f * 1.96f, GUI.draws[1].position.width, 3);
        // A blast takes one point as a bullet does; the bullet is moved off first so only the
        // blast touches.
        bullet.transform.position = new Vector3(9f, 0f, 0f);
        blast.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(1, health.hp);
        Assert.True(player.enabled);

        // After FalseTakeDamage, a bullet on the player costs no hp until TakeDamage is set true
        // again.
        health.FalseTakeDamage();
        bullet.transform.position = Vector3.zero;
        Run(0.1f);
        Assert.Equal(1, health.hp);

        HealthScript.TakeDamage = true;
        // At 0 hp the controller is switched off, the death clip plays, the level fade starts and
        // the health bar object is destroyed.
        Touchable("Bullet", "Bullet", 0f);
        Run(0.1f);
        Assert.Equal(0, health.hp);
        Assert.False(player.enabled);
        Assert.True(player.GetComponent<Animation>().IsPlaying("death"));
        Assert.True(player.GetComponent<FadeScript>().enabled);
        Assert.False(bar);
    }

    [Fact]
    public void GunsFireEveryHalfSecondWithAMuzzleFlashAndTheRocketFromItsParent()
    {
        Controlled(50f);
        Effects();
        var bullet = Engine.Prefab(Make("Bullet"));
        // The gun fires from its own height, y 2. RBG sits at y 3 under a launcher at y 1, and its
        // shots come out at the launcher's height, y 1.
        var gun = Add<WeaponScriptWithRespectToParentRotation>(Make("Gun", 0f, 2f), w => w.bulletPrefab = bullet);
        var launcher = Make("Launcher", 10f, 1f);
        Add<WeaponScriptWithRespectToParentRotation>(Make("RBG", 10f, 3f), w => w.bulletPrefab = bullet).transform.parent = launcher.transform;

        // In 0.6 s each weapon fires twice, at the start and at 0.5 s: four bullets and two
        // muzzle-flash copies.
        Run(0.6f);
        Assert.Equal(4, Count("Bullet(Clone)"));
        Assert.Equal(2, Count("GunFire(Clone)"));
        // Every other transform maps to 0, so the height filters below match only bullets.
        var shots = Array.ConvertAll(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == "Bullet(Clone)" ? t.position.y : 0f);
        Assert.Equal(2, Array.FindAll(shots, y => y == 2f).Length);
        Assert.Equal(2, Array.FindAll(shots, y => y == 1f).Length);
        // With the gun off, one more second of the launcher alone adds two shots, for 6 in all.
        gun.enabled = false;
        Run(1f);
        Assert.Equal(6, Count("Bullet(Clone)"));
    }

    [Fact]
    public void ShotsHomeOnThePlayerHurtItAndAreRemoved()
    {
        var player = Controlled(0f);
        var health = Add<HealthScript>(player.gameObject, h => { h.hp = 5; h.ThirdPersonControllerGameObject = player.gameObject; });
        Effects();
        // Each shot starts at z 20 with the same trigger and ShotScript; they differ only in name
        // and x.
        GameObject Shot(string name, float x)
        {
            var shot = Make(name, x, 0f, 20f);
            Add<Collider>(shot, c => c.isTrigger = true);
            Add<ShotScript>(shot);
            return shot;
        }
        var missile = Shot("MissileBullet(Clone)", 10f);
        var straight = Shot("Bullet(Clone)", 20f);
        var grounded = Shot("Bullet(Clone)", 40f);
        // A solid Terrain on the last shot's spot removes that shot within 0.4 s.
        Make("Terrain", 40f, 0f, 20f).AddComponent<Collider>();

        // The missile flies straight for 0.4 s, and by 0.9 s it has turned toward the player at
        // the origin, with forward x below −0.3. The plain bullet never turns.
        Run(0.4f);
        Assert.Equal(Quaternion.identity, missile.transform.rotation);
        Assert.False(grounded);
        Run(0.5f);
        Assert.True(missile.transform.forward.x < -0.3f);
        Assert.Equal(Quaternion.identity, straight.transform.rotation);

        // On reaching the player the missile is destroyed, takes one hp and leaves one Blood copy.
        missile.transform.position = new Vector3(0f, 0f, 0.5f);
        Run(0.1f);
        Assert.False(missile);
        Assert.Equal(4, health.hp);
        Assert.Equal(1, Count("Blood(Clone)"));

        // With Texture 4, a bullet reaching the player is still destroyed but takes no hp.
        PlayerPrefs.SetInt("Texture", 4);
        straight.transform.position = new Vector3(0f, 0f, 0.5f);
        Run(0.1f);
        Assert.False(straight);
        Assert.Equal(4, health.hp);

        // A shot that hits nothing lasts about 6 s: it is present at 5.9 s and gone by 6.1 s.
        var late = Shot("Bullet(Clone)", 90f);
        Run(5.9f);
        Assert.True(late);
        Run(0.2f);
        Assert.False(late);
    }

    [Fact]
    public void ARocketLauncherInRangeAimsAndFiresOnlyWhileItSeesThePlayer()
    {
        var player = Controlled(0f);
        Effects();
        var model = Make("Soldier");
        var clips = Add<Animation>(model);
        clips.AddClip("MRG_Fire_standing");
        clips.AddClip("Combat_mode");
        Add<RGBCharacterAnimation>(model);
        // The launcher is 15 from the player and starts with its weapon off; EnemyScript is what
        // turns it on.
        var launcher = Make("Launcher", 0f, 0f, 15f);
        var weapon = Add<WeaponScriptWithRespectToParentRotation>(launcher, w => { w.bulletPrefab = Engine.Prefab(Make("Rocket")); w.enabled = false; });
        var aim = Add<EnemyScript>(launcher, e => { e.RbgRocketLauncher = true; e.Gun = launcher; e.Goat = player.gameObject; e.ObjAnimation = model; });
        // The holder at x 30 with Enemy set is expected to turn toward the player.
        var facing = Add<RBGEnemyRotation>(Make("Holder", 30f), r => r.Enemy = true);
        Make("Capsule");

        // After 1 s the fire clip runs at speed 0.4 and the weapon is on. The holder's yaw is 270,
        // the heading from x 30 toward the origin.
        Run(1f);
        Assert.Equal(0.4f, clips["MRG_Fire_standing"].speed);
        Assert.True(clips.IsPlaying("MRG_Fire_standing"));
        Assert.InRange(launcher.transform.forward.z, 0.99f, 1f);
        Assert.True(weapon.enabled);
        Assert.InRange(facing.transform.eulerAngles.y, 269.9f, 270.1f);

        // A wall at z 7 blocks the line from launcher to player, so the weapon goes off until the
        // wall is destroyed.
        var wall = Make("Wall", 0f, 0f, 7f);
        Add<Collider>(wall);
        Run(0.1f);
        Assert.False(weapon.enabled);

        UnityEngine.Object.Destroy(wall);
        Run(0.1f);
        Assert.True(weapon.enabled);
        // At z 40 the player is 25 from the launcher and out of range: the weapon goes off and
        // Combat_mode plays.
        player.transform.position = new Vector3(0f, 0f, 40f);
        Run(0.1f);
        Assert.False(weapon.enabled);
        Assert.True(clips.IsPlaying("Combat_mode"));
    }

    [Fact]
    public void ACarStruckByThePlayerStopsItsGun()
    {
        Controlled(0f);
        Effects();
        var car = Make("Car", 30f);
        var clips = Add<Animation>(car);
        clips.AddClip("Car8");
        Add<Collider>(car);
        var gun = Make("Gun");
        // The gun's Goat is the gun itself, so it has a target from the first frame; the holder
        // and capsule sit far off at x 99.
        var aim = Add<EnemyScript>(gun, e => { e.Goat = gun; e.Gun = gun; });
        var weapon = Add<WeaponScriptWithRespectToParentRotation>(gun, w => w.bulletPrefab = Engine.Prefab(Make("Bullet")));
        var holder = Add<RBGEnemyRotation>(Make("Holder", 99f));
        Make("Capsule", 99f);
        Add<DisablesTheCarGunIfItIsCollidedWithRhino>(car, d => { d.Gun = gun; d.GunHolder = holder.gameObject; });

        // On the first frame the car's Car8 clip is set to speed 0.7 and the gun fires once.
        Engine.Frame(Step);
        Assert.Equal(0.7f, clips["Car8"].speed);
        Assert.Equal(1, Count("Bullet(Clone)"));
        // At x 0.5 the car touches the player at the origin. Aim, weapon and holder are all
        // switched off in that frame, and no bullet follows in the next second.
        car.transform.position = new Vector3(0.5f, 0f, 0f);
        Engine.Frame(Step);
        Assert.False(aim.enabled || weapon.enabled || holder.enabled);
        Run(1f);
        Assert.Equal(1, Count("Bullet(Clone)"));
    }

    [Fact]
    public void FadesRiseThenLoadScoreGameOverOrLevelComplete()
    {
        // Each pass adds a fade object by name and type and expects its own scene afterwards:
        // EndPoint and Fader with FadeScript, GOAT with FadeScript1.
        foreach (var (name, fade, level) in new[] { ("EndPoint", typeof(FadeScript), "Score"), ("Fader", typeof(FadeScript), "GameOver"), ("GOAT", typeof(FadeScript1), "LevelComplete") })
        {
            Make(name, 0f, 0f, 0f, fade);
            // The first-drawn overlay's alpha is about 0.6 after 3 s, a rise of 0.2 a second. The
            // scene loads between 3 s and 3.6 s.
            Run(3f);
            Assert.InRange(GUI.draws[0].color.a, 0.58f, 0.62f);
            Assert.NotEqual(level, Application.loadedLevelName);
            Run(0.6f);
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void ResultsCapTheScoreAtTheLevelsTargetAndSayWhyTheLevelEnded()
    {
        // Level 1 has a target of 700; the statics set here are the results the two texts read.
        PlayerPrefs.SetInt("WhichLevel", 1);
        CoinCollection.HowMuchScore1 = 900;
        Patrolling.HowMuchEnemyKilled = 3;
        HowManyEnemyCursorAppears.TotalEnemies = 4;
        HealthScript.LookHp = 0;
        var results = Add<GameOve_HowMuchScoreYouHaveToMake_AndWhatYouMake>(Make("Results", 0f, 0f, 0f, typeof(GUIText)));
        var why = Add<YouAreKilledOrNot>(Make("TextYouAreKilledOrNot", 0f, 0f, 0f, typeof(GUIText)));

        // 900 points are shown and stored as 700, the target, and kills read 3/4. LookHp 0 gives
        // the killed message.
        Engine.Frame(Step);
        Assert.Equal(" Score : 700/700\n\n Kill Enemies :3/4", results.guiText.text);
        Assert.Equal(700, CoinCollection.HowMuchScore1);
        Assert.Equal("\"You are Killed\"", why.guiText.text);
        // With hp left the reason given is time, and 650, under the target, is shown unchanged.
        HealthScript.LookHp = 2;
        CoinCollection.HowMuchScore1 = 650;
        Engine.Frame(Step);
        Assert.Equal(" Score : 650/700\n\n Kill Enemies :3/4", results.guiText.text);
        Assert.Equal("\"Time's Up\"", why.guiText.text);
    }

    [Fact]
    public void EffectsSpawnWhereAskedAndGoAfterTheirTime()
    {
        var effects = Effects();
        // An object named KGFMapSystem is removed on the first frame rather than after a second.
        Make("KGFMapSystem").AddComponent<DestroyGameObjectAfterOneSecond>();
        Engine.Frame(Step);
        Assert.Null(GameObject.Find("KGFMapSystem"));

        // Spawned at (1,1,1), eight effects keep y 1, while Metal is raised to 3 and BloodFall to
        // 2.03.
        var at = new Vector3(1f, 1f, 1f);
        foreach (var spawn in new Action<Vector3>[] { effects.CollisionWithMetalEffect, effects.WaterSprayEffect, effects.WoodBlastEffect, effects.BlastEffect, effects.BloodEffect,
            effects.GunFireEffect, effects.WallDestroyEffect, effects.CartonFightEffect, effects.BloodFallDownEffect, effects.AbstractEffect })
            spawn(at);
        foreach (var name in new[] { "Water", "Wood", "Blast", "Blood", "GunFire", "Wall", "Carton", "Abstract1" })
            Assert.Equal(1f, GameObject.Find(name + "(Clone)").transform.position.y);
        Assert.Equal(3f, GameObject.Find("Metal(Clone)").transform.position.y);
        Assert.Equal(2.03f, GameObject.Find("BloodFall(Clone)").transform.position.y);
        // All ten copies carry a ParticleSystem. At 0.95 s all remain, at 1.05 s only
        // Abstract1(Clone) is left, and by 2.05 s it is gone too.
        Run(0.95f);
        Assert.Equal(10, UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Length);
        Run(0.1f);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<ParticleSystem>());
        Assert.NotNull(GameObject.Find("Abstract1(Clone)"));
        Run(1f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<ParticleSystem>());
    }

    [Fact]
    public void HudHelpersShowTheFrameRateSizeTheirTextAndBlink()
    {
        var fps = Add<ShowFps>(Make("Fps"));
        // Screen size is set before any frame. The font sizes checked below depend on the object's
        // name: 36, 36, 25, 59 and 66 for the names in order.
        Screen.width = 1000;
        Screen.height = 660;
        var sizes = new[] { "Text", "TimerText", "Score", "Other", "GUITextNotEfficient" };
        foreach (var name in sizes)
            Add<GUITextSize>(Make(name, 0f, 0f, 0f, typeof(GUIText)));
        var blink = Add<GUITextureAnimation>(Make("Blink", 0f, 0f, 0f, typeof(GUIText))).guiText;

        // At 0.45 s the blink is white and no FPS display exists yet. By 0.6 s it is blue, and by
        // 1.1 s it is red and the display shows about 16.7 ms and 60 FPS for 1/60 s frames.
        Run(0.45f);
        Assert.Equal(new[] { 36, 36, 25, 59, 66 }, Array.ConvertAll(sizes, n => GameObject.Find(n).guiText.fontSize));
        Assert.Equal(Color.white, blink.color);
        Assert.Null(GameObject.Find("FPS Display"));
        Run(0.15f);
        Assert.Equal(Color.blue, blink.color);
        Run(0.5f);
        Assert.Equal(Color.red, blink.color);
        var display = GameObject.Find("FPS Display").guiText;
        Assert.Matches(@"^1\d\.\dms 6\d\.\d\dFPS$", display.text);
        // Disabling ShowFps destroys its display at once, before another frame runs.
        fps.enabled = false;
        Assert.False(display);
    }

    [Fact]
    public void MoversGoForwardAtMaxSpeedOrAtSpeedTimesDirectionUnlessKinematic()
    {
        var forward = Add<MoveForward>(Make("Shell"));
        forward.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        // The set callbacks add the Rigidbody right after MoveScript, before any frame runs.
        var moving = Add<MoveScript>(Make("Plane"), _ => Add<Rigidbody>(_.gameObject));
        var parked = Add<MoveScript>(Make("Parked"), _ => Add<Rigidbody>(_.gameObject, r => r.isKinematic = true));

        // After 1 s the shell, at yaw 90, is 5 along +x and the free plane is 10 along −x. The
        // kinematic one has no velocity and has not moved.
        Run(1f);
        Assert.InRange(forward.transform.position.x, 4.99f, 5.01f);
        Assert.InRange(moving.transform.position.x, -10.01f, -9.99f);
        Assert.Equal(Vector3.zero, parked.rigidbody.velocity);
        Assert.Equal(0f, parked.transform.position.x);
    }

    [Fact]
    public void KeysQWERPickTheAnimationPlayed()
    {
        var model = Add<Animation>(Make("Model"));
        foreach (var clip in new[] { "idle", "WalkAnimation", "RunningAnimation", "HittingByGoatAnimatino1" })
            model.AddClip(clip);
        // The first frame with no key held plays RunningAnimation.
        Add<RunningDifferentAnimationWithSpecificEvents>(model.gameObject);

        Engine.Frame(Step);
        Assert.True(model.IsPlaying("RunningAnimation"));
        // Each case holds its keys for one frame and releases them for one, so the chosen clip
        // must outlast the release; Q and E together end on RunningAnimation.
        foreach (var (keys, clip) in new[] { (new[] { KeyCode.Q }, "idle"), (new[] { KeyCode.W }, "WalkAnimation"), (new[] { KeyCode.R }, "HittingByGoatAnimatino1"),
            (new[] { KeyCode.E }, "RunningAnimation"), (new[] { KeyCode.Q, KeyCode.E }, "RunningAnimation") })
        {
            Array.ForEach(keys, k => Hold(k));
            Engine.Frame(Step);
            Array.ForEach(keys, k => Hold(k, false));
            Engine.Frame(Step);
            Assert.True(model.IsPlaying(clip));
        }
    }
}
