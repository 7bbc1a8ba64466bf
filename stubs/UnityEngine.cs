// Stand-in for the Unity engine, which is not to be had here: only the members that src/ calls,
// and ScenePlayer, the engine's own part of playing a scene (Awake, Start, then Update each frame).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object => ScenePlayer.scene.Find(b => b is T) as T;
    }

    public class MonoBehaviour : Object { }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => Activator.CreateInstance<T>();
    }

    public class TextAsset : Object
    {
        public string text;
    }

    // Reads files from a folder on disk: the Resources folder beside the program, unless a host sets another.
    public static class Resources
    {
        public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.GetDirectoryName(Path.Combine(folder, path));
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
            return files.Length == 0 ? null : Read(files[0]) as T;
        }

        public static Object[] LoadAll(string path)
        {
            string dir = Path.Combine(folder, path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Array.ConvertAll(Directory.GetFiles(dir, "*", SearchOption.AllDirectories), Read);
        }

        static Object Read(string file) => new TextAsset { text = File.ReadAllText(file) };
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    // Plays a scene as the engine would: the host hands it the behaviours, then asks for frames.
    public static class ScenePlayer
    {
        internal static List<MonoBehaviour> scene = new List<MonoBehaviour>();
        static Queue<Action> callbacks = new Queue<Action>();

        public static void Play(params MonoBehaviour[] behaviours)
        {
            scene = new List<MonoBehaviour>(behaviours);
            callbacks.Clear();
            Send("Awake");
            Send("Start");
        }

        // Delivers the callbacks queued before this frame, then sends Update.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            for (int n = callbacks.Count; n > 0; n--) callbacks.Dequeue()();
            Send("Update");
        }

        // Plug-in stand-ins answer through here, at the start of the next frame.
        public static void Post(Action callback) => callbacks.Enqueue(callback);

        static void Send(string message)
        {
            foreach (MonoBehaviour b in scene)
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                    ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
