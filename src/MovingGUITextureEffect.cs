/*
 * Animates menu GUI objects. Each instance takes one role from its Inspector flags, and Awake
 * either places the object at an offscreen start coordinate and hides it, or starts a slide or
 * grow coroutine right away. The two panel coroutines set the shared static flags
 * MenuSettingPanelIsAdjusted and MenuPanelIsAdjusted, and every instance's Update polls them. Once
 * a flag is true, the instance named SelectLevelPanel or MenuGUI switches on its first children,
 * and any active instance with a level or button role starts its drop or slide coroutine once,
 * then clears its role flag. Every step adds 0.01 * Time.deltaTime * k, which is k/100 units per
 * second, so speed does not depend on frame rate.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class MovingGUITextureEffect : MonoBehaviour
{
    /// <summary>
    /// Role flags set in the Inspector. Awake tests them in declaration order and acts only on the
    /// first true one. Update also reads the level and button flags and clears each one after
    /// starting its coroutine.
    /// </summary>
    public bool MenuSettingPanel;

    public bool MenuPanel;

    public bool Level_1;

    public bool Level_2;

    public bool Level_3;

    public bool Level_4;

    public bool Level_5;

    public bool Level_6;

    public bool Level_7;

    public bool Level_8;

    public bool Level_9;

    public bool Level_10;

    public bool Play;

    public bool RateUs;

    public bool More;

    public bool Quit;

    public bool Music;

    public bool Star;

    /// <summary>
    /// Static, so one value is shared by every instance. SlidingMenuSettingPanel sets it, and each
    /// instance's Update reads it to start the level drops.
    /// </summary>
    [NonSerialized]
    public static bool MenuSettingPanelIsAdjusted;

    /// <summary>
    /// Shared like the flag above. It is set only through MenuPanelIsAdjustement, which SlidingMenu
    /// invokes on a delay, and it gates the menu-button branch of Update.
    /// </summary>
    [NonSerialized]
    public static bool MenuPanelIsAdjusted;

    /// <summary>
    /// Lets the SelectLevelPanel child activation in Update run a single time; it is cleared right
    /// after the children are switched on.
    /// </summary>
    [HideInInspector]
    public bool Level_1_Active = true;

    [HideInInspector]
    public bool Level_2_Active = true;

    [HideInInspector]
    public bool Level_3_Active = true;

    [HideInInspector]
    public bool Level_4_Active = true;

    [HideInInspector]
    public bool Level_5_Active = true;

    [HideInInspector]
    public bool Level_6_Active = true;

    /// <summary>
    /// Must stay true for the menu-button branch of Update to run. Nothing in this class clears it.
    /// </summary>
    [HideInInspector]
    public bool Play_Active = true;

    /// <summary>
    /// Unity calls Awake once per component, so an object hidden here does not run Awake again when
    /// it is reactivated. From then on only its Update moves it.
    /// </summary>
    public void Awake()
    {
        // Any instance's Awake clears both shared flags, so they turn true only through panel
        // coroutines that run after it.
        MenuSettingPanelIsAdjusted = false;
        MenuPanelIsAdjusted = false;

        if (MenuSettingPanel)
        {
            // Transform.position returns a Vector3 struct, so the copy is edited and then assigned
            // back to take effect.
            var pos = transform.position;

            // Start point left of the rest position. SlidingMenuSettingPanel moves it right to
            // 0.55, then back to 0.5.
            pos.x = -0.4f;

            transform.position = pos;

            StartCoroutine(SlidingMenuSettingPanel(transform.gameObject));
        }
        else if (MenuPanel)
        {
            var pos = transform.position;

            // Start point above the rest height. SlidingMenu lowers it to 0.5.
            pos.y = 1.27f;

            transform.position = pos;

            StartCoroutine(SlidingMenu(transform.gameObject));
        }
        else if (Level_1)
        {
            var pos = transform.position;

            // Levels 1 to 5 all drop to 0.57, so a higher start means a longer drop. Level_1 falls
            // 1.09 - 0.57 = 0.52 units at 0.9 units/s, about 0.58 s. Level_5 falls 0.85 units,
            // about 0.94 s.
            pos.y = 1.09f;

            transform.position = pos;

            // An inactive object gets no Update calls, so it waits at this start point until
            // something reactivates it.
            gameObject.SetActive(false);
        }
        else if (Level_2)
        {
            var pos = transform.position;

            pos.y = 1.12f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_3)
        {
            var pos = transform.position;

            pos.y = 1.22f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_4)
        {
            var pos = transform.position;

            pos.y = 1.32f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_5)
        {
            var pos = transform.position;

            pos.y = 1.42f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_6)
        {
            var pos = transform.position;

            // Levels 6 to 10 drop to 0.35 through DroppingLevel_6. Level_6 falls 0.94 units, about
            // 1.04 s, and Level_10 falls 1.34 units from 1.69, about 1.49 s.
            pos.y = 1.29f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_7)
        {
            var pos = transform.position;

            pos.y = 1.39f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_8)
        {
            var pos = transform.position;

            pos.y = 1.49f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_9)
        {
            var pos = transform.position;

            pos.y = 1.59f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Level_10)
        {
            var pos = transform.position;

            pos.y = 1.69f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Play)
        {
            var pos = transform.position;

            // Every button slides left to 0.75, so the start x sets its arrival time. Play travels
            // 0.43 units at 0.6 units/s, about 0.72 s, and Quit travels 0.63 units, about 1.05 s.
            pos.x = 1.18f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (RateUs)
        {
            var pos = transform.position;

            pos.x = 1.08f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (More)
        {
            var pos = transform.position;

            pos.x = 1.28f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Quit)
        {
            var pos = transform.position;

            pos.x = 1.38f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Music)
        {
            var pos = transform.position;

            pos.y = 1.05f;

            transform.position = pos;

            gameObject.SetActive(false);
        }
        else if (Star)
        {
            // The star stays active and is not moved; it only grows in scale.
            StartCoroutine(ScallingStar(transform.gameObject));
        }
    }

    public void Update()
    {
        if (MenuSettingPanelIsAdjusted)
        {
            // The name check means only the object named SelectLevelPanel switches on children,
            // and clearing Level_1_Active stops it repeating. It needs at least ten children,
            // because GetChild throws on an index out of range.
            if (Level_1_Active && transform.gameObject.name == "SelectLevelPanel")
            {
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(3).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(true);
                transform.GetChild(5).gameObject.SetActive(true);
                transform.GetChild(6).gameObject.SetActive(true);
                transform.GetChild(7).gameObject.SetActive(true);
                transform.GetChild(8).gameObject.SetActive(true);
                transform.GetChild(9).gameObject.SetActive(true);

                Level_1_Active = false;
            }

            // The role flag is cleared as soon as the coroutine starts. Without that, every later
            // frame would start another copy and the copies would stack their steps.
            if (Level_1)
            {
                StartCoroutine(DroppingLevel_1(transform.gameObject));

                Level_1 = false;
            }

            if (Level_2)
            {
                StartCoroutine(DroppingLevel_2(transform.gameObject));

                Level_2 = false;
            }

            if (Level_3)
            {
                StartCoroutine(DroppingLevel_3(transform.gameObject));

                Level_3 = false;
            }

            if (Level_4)
            {
                // Levels 4 and 5 reuse DroppingLevel_3, so they share the 0.57 drop target with
                // levels 1 to 3.
                StartCoroutine(DroppingLevel_3(transform.gameObject));

                Level_4 = false;
            }

            if (Level_5)
            {
                StartCoroutine(DroppingLevel_3(transform.gameObject));

                Level_5 = false;
            }

            if (Level_6)
            {
                StartCoroutine(DroppingLevel_6(transform.gameObject));

                Level_6 = false;
            }

            if (Level_7)
            {
                // Levels 7 to 10 reuse DroppingLevel_6 and its 0.35 drop target.
                StartCoroutine(DroppingLevel_6(transform.gameObject));

                Level_7 = false;
            }

            if (Level_8)
            {
                StartCoroutine(DroppingLevel_6(transform.gameObject));

                Level_8 = false;
            }

            if (Level_9)
            {
                StartCoroutine(DroppingLevel_6(transform.gameObject));

                Level_9 = false;
            }

            if (Level_10)
            {
                StartCoroutine(DroppingLevel_6(transform.gameObject));

                Level_10 = false;
            }
        }

        // Play_Active is never cleared, so on MenuGUI the child activation below runs again every
        // frame while MenuPanelIsAdjusted is true.
        if (MenuPanelIsAdjusted && Play_Active)
        {
            if (transform.gameObject.name == "MenuGUI")
            {
                // Needs at least five children, or GetChild throws.
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(3).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (Play)
            {
                // Play, RateUs, More and Quit all use SliddingPlay; only the start x from Awake
                // staggers them.
                StartCoroutine(SliddingPlay(transform.gameObject));

                Play = false;
            }

            if (RateUs)
            {
                StartCoroutine(SliddingPlay(transform.gameObject));

                RateUs = false;
            }

            if (More)
            {
                StartCoroutine(SliddingPlay(transform.gameObject));

                More = false;
            }

            if (Quit)
            {
                StartCoroutine(SliddingPlay(transform.gameObject));

                Quit = false;
            }

            if (Music)
            {
                StartCoroutine(DroppingMusic(transform.gameObject));

                Music = false;
            }
        }
    }

    /// <summary>
    /// Overshoots, then settles. It moves right at 1.1 units/s until x reaches 0.55, then left at
    /// 0.9 units/s until x is at most 0.5. From Awake's -0.4, the first leg covers 0.95 units in
    /// about 0.86 s, about 0.018 per frame at 60 fps.
    /// </summary>
    public IEnumerator SlidingMenuSettingPanel(GameObject OBJ)
    {
        while (OBJ.transform.position.x < 0.55f)
        {
            var position = OBJ.transform.position;

            position.x += 0.01f * Time.deltaTime * 110f;

            OBJ.transform.position = position;

            yield return null;
        }

        // The first loop ends only at x >= 0.55, which is above 0.5, so this loop always runs at
        // least one pass.
        while (OBJ.transform.position.x > 0.5f)
        {
            var position = OBJ.transform.position;

            position.x -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;

            // The flag is set after the yield inside the loop. It turns true one frame into the
            // settle-back, before x reaches 0.5, and is set again on each later pass.
            MenuSettingPanelIsAdjusted = true;
        }
    }

    /// <summary>
    /// Falls at 0.9 units/s until y is at most 0.57, then rises at 0.5 units/s to 0.59. It then
    /// pulses the scale: x grows 0.1/s and y grows 0.3/s until x reaches 0.1, then both shrink
    /// until x is at most 0.08. Y changes three times as fast as x, so the pulse stretches
    /// vertically. If x scale already starts at 0.1 or more, the grow step is skipped.
    /// </summary>
    public IEnumerator DroppingLevel_1(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.57f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.59f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Same drop, settle and scale pulse as DroppingLevel_1, with the same 0.57 and 0.59 heights.
    /// Update starts it only for Level_2.
    /// </summary>
    public IEnumerator DroppingLevel_2(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.57f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.59f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Same steps and numbers as DroppingLevel_1. Update starts it for Level_3, Level_4 and
    /// Level_5.
    /// </summary>
    public IEnumerator DroppingLevel_3(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.57f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.59f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// The same drop and pulse, lower down: it falls to 0.35 and settles at 0.37. Update starts it
    /// for levels 6 through 10.
    /// </summary>
    public IEnumerator DroppingLevel_6(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.35f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.37f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Falls at 0.9 units/s until y is at most 0.5, then runs the same x and y scale pulse as the
    /// other level drops.
    /// </summary>
    public IEnumerator DroppingLevel_7(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.5f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.48f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Falls until y is at most 0.43, rises at 0.5 units/s to 0.45, then pulses the scale like the
    /// other level drops.
    /// </summary>
    public IEnumerator DroppingLevel_8(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.43f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.45f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.1f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.08f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 30f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Brings the menu panel down, then schedules the flag that opens the menu buttons.
    /// </summary>
    public IEnumerator SlidingMenu(GameObject OBJ)
    {
        while (OBJ.transform.position.y < 0.55f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 90f;

            OBJ.transform.position = position;

            yield return null;
        }

        // Lowers y at 0.8 units/s until it is at most 0.5. From Awake's 1.27, that is 0.77 units
        // in about 0.96 s.
        while (OBJ.transform.position.y > 0.5f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 80f;

            OBJ.transform.position = position;

            yield return null;

            // Invoke finds the method by its string name, so this text must match
            // MenuPanelIsAdjustement exactly. A new call is queued on each pass. The first fires
            // about 1 s after the first step, close to when the panel arrives, and later ones only
            // set the flag to true again.
            Invoke("MenuPanelIsAdjustement", 1f);
        }
    }

    /// <summary>
    /// Slides left at 0.6 units/s until x is at most 0.75, then right at 0.5 units/s to 0.8035.
    /// Except for the object named RateUs, it then pulses the scale evenly at 0.3/s on both axes,
    /// up to 0.61 and back to 0.5428572.
    /// </summary>
    public IEnumerator SliddingPlay(GameObject OBJ)
    {
        while (OBJ.transform.position.x > 0.75f)
        {
            var position = OBJ.transform.position;

            position.x -= 0.01f * Time.deltaTime * 60f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.x < 0.8035f)
        {
            var position = OBJ.transform.position;

            position.x += 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        if (OBJ.transform.gameObject.name != "RateUs")
        {
            while (OBJ.transform.localScale.x < 0.61f)
            {
                var localScale = OBJ.transform.localScale;

                localScale.x += 0.01f * Time.deltaTime * 30f;

                localScale.y += 0.01f * Time.deltaTime * 30f;

                OBJ.transform.localScale = localScale;

                yield return null;
            }

            while (OBJ.transform.localScale.x > 0.5428572f)
            {
                var localScale = OBJ.transform.localScale;

                localScale.x -= 0.01f * Time.deltaTime * 30f;

                localScale.y -= 0.01f * Time.deltaTime * 30f;

                OBJ.transform.localScale = localScale;

                yield return null;
            }
        }
    }

    /// <summary>
    /// Falls at 0.5 units/s until y is at most 0.75, which is 0.3 units from Awake's 1.05, about
    /// 0.6 s. It then pulses the scale evenly at 0.1/s, up to 0.28 and down to 0.25.
    /// </summary>
    public IEnumerator DroppingMusic(GameObject OBJ)
    {
        while (OBJ.transform.position.y > 0.75f)
        {
            var position = OBJ.transform.position;

            position.y -= 0.01f * Time.deltaTime * 50f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.position.y < 0.73f)
        {
            var position = OBJ.transform.position;

            position.y += 0.01f * Time.deltaTime * 10f;

            OBJ.transform.position = position;

            yield return null;
        }

        while (OBJ.transform.localScale.x < 0.28f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 10f;

            localScale.y += 0.01f * Time.deltaTime * 10f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }

        while (OBJ.transform.localScale.x > 0.25f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x -= 0.01f * Time.deltaTime * 10f;

            localScale.y -= 0.01f * Time.deltaTime * 10f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Grows x at 0.7/s and y at 0.8/s until x reaches 0.45; there is no shrink step. Starting from
    /// scale 0, that takes about 0.64 s and leaves y near 0.51.
    /// </summary>
    public IEnumerator ScallingStar(GameObject OBJ)
    {
        while (OBJ.transform.localScale.x < 0.45f)
        {
            var localScale = OBJ.transform.localScale;

            localScale.x += 0.01f * Time.deltaTime * 70f;

            localScale.y += 0.01f * Time.deltaTime * 80f;

            OBJ.transform.localScale = localScale;

            yield return null;
        }
    }

    /// <summary>
    /// Called only through the string Invoke in SlidingMenu. It sets the shared flag that every
    /// instance's Update checks for the menu-button branch.
    /// </summary>
    public void MenuPanelIsAdjustement()
    {
        MenuPanelIsAdjusted = true;
    }
}
