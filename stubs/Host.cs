// Stand-in for the host: BepInEx, its IL2CPP interop, Unity and the game's gear.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public static class Paths { public static string ConfigPath = "BepInEx/config"; }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin { public abstract void Load(); }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }

    public class ConfigFile
    {
        private string path;
        private string[] lines;
        private string text = "";

        public ConfigFile(string path, bool saveOnInit)
        {
            this.path = path;
            lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            if (saveOnInit)
                Save();
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            var inSection = false;
            foreach (var line in lines)
                if (line.StartsWith("["))
                    inSection = line.Trim() == $"[{section}]";
                else if (inSection && line.Split('=')[0].Trim() == key)
                    entry.Value = (T)Enum.Parse(typeof(T), line.Split('=')[1], true);
            text += $"[{section}]\n# {description}\n{key} = {entry.Value}\n";
            Save();
            return entry;
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { public string name; public void LogMessage(object data) => Console.WriteLine($"[Message:{name}] {data}"); }
    public static class Logger { public static ManualLogSource CreateLogSource(string name) => new() { name = name }; }
}

namespace Il2CppInterop.Runtime.Injection
{
    // No IL2CPP here to inject into.
    public static class ClassInjector { public static void RegisterTypeInIl2Cpp<T>() { } }
}

namespace UnityEngine
{
    public enum KeyCode { None, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        // The key down in this frame, set by the host.
        public static KeyCode KeyDown;

        /// <summary>
        /// Only one key can be down per frame here, unlike Unity, where several keys can go down in
        /// the same frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => key == KeyDown;
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        public MonoBehaviour(IntPtr pointer) { }

        /// <summary>
        /// Searches only direct children and ignores includeInactive, unlike Unity, which searches
        /// all descendants and skips inactive ones unless includeInactive is true.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive) =>
            gameObject.components.Concat(gameObject.children.SelectMany(c => c.components)).OfType<T>().FirstOrDefault();
    }

    public class GameObject
    {
        internal List<MonoBehaviour> components = new();
        internal List<GameObject> children = new();
        public bool active = true;

        public GameObject(GameObject parent = null) => parent?.children.Add(this);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : MonoBehaviour
        {
            var component = (T)Activator.CreateInstance(typeof(T), IntPtr.Zero);
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even when the object is inactive, while Unity waits until the object
            // is activated.
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName));

        private static void Call(object target, string methodName) =>
            target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
    }
}

namespace Gear
{
    public class EnemyScanner : UnityEngine.MonoBehaviour
    {
        public PlayerAgent Owner;

        public EnemyScanner(IntPtr pointer) : base(pointer) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnWield() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnUnWield() { }
    }

    public class XRays : UnityEngine.MonoBehaviour { public XRays(IntPtr pointer) : base(pointer) { } }
    public class PlayerAgent { public Player Owner; }
    public class Player { public bool IsLocal; }
}
