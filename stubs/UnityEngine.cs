// Stand-in for the Unity engine, not the engine: only the members that src/ calls, plus GameObject's
// constructor and AddComponent<T>, so that the example start and the tests can do the engine's part.
// There are no frames: a coroutine runs through at once and its waits only move Time.time on.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A GameObject leaves the scene and goes inactive; a component comes off its object.
        public static void Destroy(Object obj)
        {
            // Destruction happens at once here, while Unity destroys the object only after the
            // current Update loop.
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
                gameObject.SetActive(false);
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public void SendMessage(string methodName)
        {
            var received = false;
            foreach (var component in components.ToArray())
            {
                // Only public parameterless methods are found here, while Unity's SendMessage also
                // reaches private ones.
                var method = component.GetType().GetMethod(methodName, System.Type.EmptyTypes);
                if (method == null)
                    continue;
                method.Invoke(component, null);
                received = true;
            }
            if (!received)
                System.Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        public void StartCoroutine_Auto(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is WaitForSeconds wait)
                    Time.time += wait.seconds;
        }
    }

    public class Camera : Behaviour
    {
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// This only records the clip; no sound is played.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class AnimationState
    {
        public float length;
    }

    // Keeps each animation asked for, played or queued, in order.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public readonly List<string> played = new List<string>();

        /// <summary>
        /// An unknown name makes a new state here, where Unity gives null.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void Play(string animation) => played.Add(animation);

        public void PlayQueued(string animation) => played.Add(animation);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float time;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Loading a level ends the scene before it, as in Unity.
    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            GameObject.scene.Clear();
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run, while Unity's PlayerPrefs are saved to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }
}
