// Stand-in for the Unity engine: what the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }

    public class GameObject : Object
    {
        public static readonly List<GameObject> Scene = new();
        readonly List<Component> _components = new();

        public GameObject(string name)
        {
            this.name = name;
            Scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>() ?? AddComponent<Transform>();

        public static GameObject Find(string name) => Scene.Find(o => o.name == name);

        public T GetComponent<T>() where T : Component => _components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in _components.ToList())
            {
                // A message that no component has a method for is skipped silently, while Unity by
                // default logs an error when nothing receives it.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector3 localScale = new Vector3(1, 1, 1); }
    public class RectTransform : Transform { public Vector2 anchoredPosition, anchorMin, anchorMax; }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new(0, 0);
        public static Vector2 one => new(1, 1);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>
    /// The width is fixed here, while Unity's Screen.width is the real screen's and cannot be set.
    /// </summary>
    public static class Screen { public static int width = 1080; }
    /// <summary>
    /// This is a writable field, unlike Unity's read-only deltaTime, so tests can set the frame
    /// time.
    /// </summary>
    public static class Time { public static float deltaTime = 1f / 60; }

    public static class Random
    {
        static System.Random _random = new();

        public static int seed { set { _random = new System.Random(value); } }

        public static int Range(int min, int max) => _random.Next(min, max);
    }

    public static class Application
    {
        public static string loadedLevelName;

        // The new level's objects are not made: scenes are not written.
        public static void LoadLevel(string name)
        {
            foreach (GameObject gameObject in GameObject.Scene.ToList()) gameObject.SendMessage("OnDestroy");
            GameObject.Scene.Clear();
            loadedLevelName = name;
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            string file = AppContext.BaseDirectory + "src/Assets/Resources/" + path + ".png";
            // This only checks that the .png exists under the build's src/Assets/Resources and
            // returns an empty object named by the path, while Unity loads the asset itself.
            return System.IO.File.Exists(file) ? new T { name = path } : null;
        }
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class Material { public Texture mainTexture; }
    public class Renderer : Component { public Material material = new(); }
    public struct WebCamDevice { public string name; }

    // No camera here: one stand-in device, capturing nothing.
    public class WebCamTexture : Texture
    {
        public string deviceName;
        public bool isPlaying;

        public WebCamTexture(string deviceName) { this.deviceName = deviceName; }

        public static WebCamDevice[] devices => new[] { new WebCamDevice { name = "Camera" } };

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent
        {
            Action _listeners;

            public void AddListener(Action call) { _listeners += call; }
            public void Invoke() { _listeners?.Invoke(); }
        }
    }

    public class Image : Component { public Sprite sprite; }
}
