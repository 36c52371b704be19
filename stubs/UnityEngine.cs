// Stand-in for the game engine's UnityEngine namespace, which can't be had here: only the members
// that the scripts and the example call. There is no speaker and no Java side, so AudioSource and
// AndroidJavaClass each print one line saying what they would do (a call, or a release).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// The AudioSource on the same GameObject.
        /// </summary>
        public AudioSource audio
        {
            get { return gameObject.GetComponent<AudioSource>(); }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;

        public void Play()
        {
            Console.WriteLine("AudioSource: plays " + clip?.name + (loop ? ", looping" : " once"));
        }

        public void Stop()
        {
            Console.WriteLine("AudioSource: stops " + clip?.name);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Console.WriteLine("AudioSource: plays " + oneShot?.name + " once over the current clip");
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class AndroidJavaClass : IDisposable
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            List<string> shown = new List<string>();
            foreach (object arg in args)
            {
                shown.Add(arg.GetType().Name + " " + arg);
            }
            Console.WriteLine("AndroidJavaClass " + className + "." + methodName + "(" + string.Join(", ", shown) + ")");
        }

        public void Dispose()
        {
            Console.WriteLine("AndroidJavaClass " + className + " released");
        }
    }
}

namespace UnityEngine.UI
{
}
