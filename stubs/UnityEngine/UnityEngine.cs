// Stand-in for the Unity engine: only the members the game's scripts and its scene call, keeping plain state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object { public string name; }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
        /// <summary>
        /// The name must match exactly, unlike Unity, where Find also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Transform : Component { public Vector3 position, eulerAngles; }

    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public struct Vector3 { public float x, y, z; }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color Lerp(Color a, Color b, float t) =>
            new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
    }

    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f); }

    public static class Time { public static float deltaTime, realtimeSinceStartup; }

    public static class Screen { public static int sleepTimeout; }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AnimationClip : Object { public float length; }

    public class AnimationState { public float speed = 1, length; }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new();
        public string playing { get; private set; }
        public AnimationState this[string name] => states[name];
        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { length = clip.length };
        /// <summary>
        /// The new animation plays at once with no blend, unlike Unity, which fades between
        /// animations over time.
        /// </summary>
        public void CrossFade(string animation) => playing = animation;
    }

    public class AudioClip : Object { public float length; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, unlike Unity, where it turns false when a
        /// non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip.name);
    }

    public static class Microphone
    {
        /// <summary>
        /// The returned clip is named after the device and holds no recorded audio, unlike Unity,
        /// which records into it.
        /// </summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) =>
            new AudioClip { name = deviceName, length = lengthSec };
        public static void End(string deviceName) { }
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// This only raises quitting and never ends the program, unlike a Unity player, which
        /// closes.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
