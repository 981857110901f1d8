// Stand-in for the Unity engine's components and services: they hold what the game's scripts set,
// with no rendering, physics or audio. A sound played and an animator trigger are printed instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126 }

    public enum ForceMode { Impulse }

    /// <summary>
    /// Holds its constraints; forces move nothing, as the host does the physics.
    /// </summary>
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force, ForceMode mode) { }

        public void AddTorque(Vector3 torque, ForceMode mode) { }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Canvas : Component
    {
        public bool enabled = true;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine($"sound: {clip.name}");
        }

        public void Stop()
        {
            Console.WriteLine("sound: stopped");
        }
    }

    public class Sprite : Object { }

    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
            Console.WriteLine($"animator {gameObject.name}: {name}");
        }
    }

    /// <summary>
    /// Saved values live in PlayerPrefs.txt in the working folder, so a later run reads them.
    /// </summary>
    public static class PlayerPrefs
    {
        const string SavedFile = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(SavedFile)
            ? File.ReadAllLines(SavedFile).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(SavedFile, values.Select(p => $"{p.Key}={p.Value}"));
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
    }

    public static class Application
    {
        public static int targetFrameRate;
    }

    public static class Input
    {
        public static bool GetMouseButton(int button) => button == 0 && Engine.mouseHeld;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static float value => (float)source.NextDouble();
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public Animator animator => GetComponent<Animator>();
    }

    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.iOS
{
    /// <summary>
    /// Stand-in for the phone: there is no device to show the store's review prompt, so the
    /// request is printed.
    /// </summary>
    public static class Device
    {
        public static void RequestStoreReview()
        {
            Console.WriteLine("device: store review requested");
        }
    }
}
