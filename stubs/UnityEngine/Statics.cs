// Stand-in for the Unity engine (not Unity itself): time, saved settings, input, screen, levels,
// immediate-mode GUI and physics queries. The host (example/, tests/) sets the input and the screen;
// PlayerPrefs are kept in memory; nothing is opened, drawn or quit, only recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        internal static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale = 1f;

        internal static void Advance(float step)
        {
            deltaTime = step * timeScale;
            time += deltaTime;
            realtimeSinceStartup += step;
        }

        internal static void Reset()
        {
            deltaTime = time = realtimeSinceStartup = 0f;
            timeScale = 1f;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The host holds keys, the mouse button (KeyCode.Mouse0) and one finger; Down, Up and Began
    // are true on the one frame where that changed.
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        static Vector2? finger;
        static bool fingerBefore;

        public static Vector3 mousePosition;

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
                held.Add(key);
            else
                held.Remove(key);
        }

        public static void SetTouch(Vector2? position) => finger = position;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);

        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        /// <summary>
        /// There is no Moved or Ended phase: a lifted finger simply vanishes from the array, unlike
        /// Unity, which reports Ended for a frame.
        /// </summary>
        public static Touch[] touches => finger is Vector2 p
            ? new[] { new Touch { position = p, phase = fingerBefore ? TouchPhase.Stationary : TouchPhase.Began } }
            : new Touch[0];

        internal static void EndFrame()
        {
            heldBefore.Clear();
            heldBefore.UnionWith(held);
            fingerBefore = finger != null;
        }

        internal static void Reset()
        {
            held.Clear();
            heldBefore.Clear();
            finger = null;
            fingerBefore = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width = 900, height = 600;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        // The level loads at the end of the frame (Engine.Frame).
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        /// <summary>
        /// Loads exactly like LoadLevel and returns nothing, unlike Unity, which returns an
        /// AsyncOperation.
        /// </summary>
        public static void LoadLevelAsync(string name) => LoadLevel(name);

        public static void OpenURL(string url) => Engine.log.Add("OpenURL " + url);

        public static void Quit() => Engine.log.Add("Quit");
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        // What OnGUI drew this frame: where, what and in which colour.
        public static readonly List<(Rect position, Texture image, Color color)> draws = new List<(Rect, Texture, Color)>();

        public static void DrawTexture(Rect position, Texture image) => draws.Add((position, image, color));

        /// <summary>
        /// The scale mode, alpha blending and aspect are ignored here, unlike Unity, which uses
        /// them.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            DrawTexture(position, image);
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // The nearest collider sphere that the ray enters; one holding the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            var d = direction.normalized;
            foreach (var collider in Engine.Colliders())
            {
                var toCentre = collider.transform.position - origin;
                float along = Vector3.Dot(toCentre, d);
                float across = toCentre.sqrMagnitude - along * along, r2 = collider.radius * collider.radius;
                if (across > r2)
                    continue;
                float enter = along - (float)Math.Sqrt(r2 - across);
                if (enter >= 0f && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.transform = collider.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    public enum KeyCode { Space = 32, E = 101, Q = 113, R = 114, W = 119, Escape = 27, Mouse0 = 323 }

    public enum TouchPhase { Began, Stationary = 2 }

    public enum HideFlags { HideAndDontSave = 61 }

    public enum RigidbodyConstraints { None = 0 }

    public enum ScaleMode { StretchToFill }

    public sealed class ExecuteInEditMode : Attribute { }

    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}

// Namespaces that the scripts name and that have nothing the scripts use.
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
