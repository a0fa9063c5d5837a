using System;
using UnityEngine;
using UnityEngine.Advertisements;

// The engine stand-in has one scene and global state: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test begins from a cleared scene, PlayerPrefs, time, input and ad services, and plays the
// engine's part: it builds objects, runs frames and drives the input.
public abstract class SceneTest
{
    protected const float Step = 1f / 60f;

    protected SceneTest()
    {
        Engine.Reset();
        Advertisement.isInitialized = false;
        Advertisement.shown = 0;
        HeyzapAds.started = false;
        HZVideoAd.available.Clear();
        HZVideoAd.shown = 0;
        HZInterstitialAd.available.Clear();
        HZInterstitialAd.shown = 0;
        // The scripts' flags as a new start of the game has them.
        MenuButtons.Music1 = MenuButtons.Sound = MenuButtons.AutoFireFunctionality = true;
        HealthScript.TakeDamage = true;
        CollisionWithCar.GoatIsCollidedWithCar = false;
        GoatAttack.GoatAttackAnimation = GoatAttack.GoatAttackedtheLookOnTarget = false;
        JumpingScript.jump = JumpingScript.JumpAnimationIsPlaying = JumpScript.JumpButtonIsPressed = false;
        ThidPersonExampleController.MovingTowardsTheLockOnTarget = false;
        CnControls.CnInputManager.tilt = default;
    }

    protected static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    protected static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        var component = go.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    protected static void Run(float seconds, float step = Step)
    {
        for (int i = 0, n = (int)Math.Round(seconds / step); i < n; i++)
            Engine.Frame(step);
    }

    // The mouse pressed on a GUI element for one frame, then released on the next.
    protected static void Click(GameObject button)
    {
        var p = button.transform.position;
        Input.mousePosition = new Vector3(p.x * Screen.width, p.y * Screen.height);
        Input.SetKey(KeyCode.Mouse0, true);
        Engine.Frame(Step);
        Input.SetKey(KeyCode.Mouse0, false);
        Engine.Frame(Step);
    }
}
