// Plain stand-ins for the BepInEx loader, R2API, the Unity engine and the game (RoR2, On.RoR2):
// only the members that the plugin and the start call.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }
        public BepInDependency(string GUID, DependencyFlags Flags) { }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        public ConfigFile Config;
        public BaseUnityPlugin()
        {
            Config = new ConfigFile($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        private readonly string file;
        public ConfigFile(string file) { this.file = file; }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            var lines = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).ToList();
            var line = lines.FirstOrDefault(l => l.Split('=')[0].Trim() == key);
            if (line != null)
            {
                var text = line.Substring(line.IndexOf('=') + 1).Trim();
                // Settings that are not enums are cast straight from the text, so only string and
                // enum settings load here; BepInEx also converts other types.
                try { entry.Value = (T)(typeof(T).IsEnum ? Enum.Parse(typeof(T), text, true) : text); }
                catch (ArgumentException) { }
                return entry;
            }
            if (!lines.Contains($"[{section}]")) lines.Add($"[{section}]");
            // The key is written with no description comment, while BepInEx writes the description
            // above the entry.
            lines.Add($"{key} = {defaultValue}");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
            return entry;
        }
    }
}

namespace R2API.Utils
{
    public class R2APISubmoduleDependency : Attribute
    {
        public R2APISubmoduleDependency(params string[] submodules) { }
    }
}

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        public string name;
        public GameObject(string name) { this.name = name; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace RoR2
{
    public static class Util
    {
        public static uint PlaySound(string soundString, GameObject gameObject) => On.RoR2.Util.Hooked(soundString, gameObject);
    }
}

namespace On.RoR2
{
    public static class Util
    {
        public delegate uint orig_PlaySound_string_GameObject(string soundString, GameObject gameObject);
        public delegate uint hook_PlaySound_string_GameObject(orig_PlaySound_string_GameObject orig, string soundString, GameObject gameObject);

        // The original plays the sound; each hook added wraps the ones before it.
        internal static orig_PlaySound_string_GameObject Hooked = (s, o) =>
        {
            Console.WriteLine($"{s} plays on {o.name}");
            return 0;
        };

        public static event hook_PlaySound_string_GameObject PlaySound_string_GameObject
        {
            add { var orig = Hooked; Hooked = (s, o) => value(orig, s, o); }
            // Removing a hook throws in this stub, while MonoMod's hook events undo the hook.
            remove => throw new NotSupportedException();
        }
    }
}
