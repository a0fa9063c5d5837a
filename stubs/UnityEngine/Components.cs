// Stand-in for the Unity engine (not Unity itself): the components that the scripts use, with
// only the members that the scripts, the example and the tests call. Nothing is rendered or heard.
// The ground is flat and level with where a CharacterController stands: it takes up the downward
// part of each Move, as the terrain under the controller does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;
        public Animation animation => gameObject.animation;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public AudioSource audio => gameObject.audio;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled)
                    return;
                isEnabled = value;
                if (this is MonoBehaviour script && script.awoken)
                    Engine.Send(script, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });

        public bool IsInvoking(string methodName) => Engine.invokes.Exists(c => c.owner == this && c.method == methodName);

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(c => c.owner == this && c.method == methodName);

        public static void print(object message) => Engine.log.Add(Convert.ToString(message));
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward
        {
            get => rotation * new Vector3(0f, 0f, 1f);
            set => rotation = Quaternion.LookRotation(value);
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => parent == null ? this : parent.root;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera camera && camera.enabled)
                        return camera;
                return null;
            }
        }
    }

    // A sphere of this radius at the object's position (see Engine.PhysicsStep).
    public class Collider : Behaviour
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            motion.y = Math.Max(motion.y, 0f);
            transform.position += motion;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        internal Vector3 angularVelocity;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force) => velocity += force;

        public void AddTorque(Vector3 torque) => angularVelocity += torque;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        // The host names the clips that the model has.
        public void AddClip(string name) => states[name] = new AnimationState();

        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;

        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation))
                return false;
            playing = animation;
            return true;
        }

        public bool CrossFade(string animation) => Play(animation);

        public bool IsPlaying(string name) => playing == name;
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var source = new GameObject("One shot audio", typeof(AudioSource)).audio;
            source.transform.position = position;
            source.clip = clip;
            source.Play();
        }
    }

    public class ParticleSystem : Component
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class GUIElement : Behaviour
    {
        // position is in viewport units and localScale is the share of the screen covered.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 centre = transform.position, size = transform.localScale;
            return Math.Abs(screenPosition.x - centre.x * Screen.width) <= size.x * Screen.width / 2f
                && Math.Abs(screenPosition.y - centre.y * Screen.height) <= size.y * Screen.height / 2f;
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
        public Material material = new Material();
        public Vector2 pixelOffset;
    }
}
