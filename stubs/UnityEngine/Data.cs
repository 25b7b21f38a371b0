// Stand-in for UnityEngine (Unity engine): Application, SystemInfo, Debug, Resources, AssetBundle, Sprite and SpriteAtlas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.U2D;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11
    }

    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();

        public static int targetFrameRate { get; set; } = -1;

        // The game logs in as an Android device.
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>
        /// Only appends the URL to openedURLs and opens nothing, unlike Unity, which hands the URL
        /// to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are fixed strings, not values read from the device that is running.
        /// </summary>
        public static string operatingSystem { get; } = "Android OS 9 / API-28 (stand-in)";
        public static string deviceModel { get; } = "Stand-in Device";
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to this writer, which is standard error by default, instead of the Unity
        /// console. Setting it to null silences all logging.
        /// </summary>
        public static TextWriter output = Console.Error;

        public static void Log(object message) => Write(string.Empty, message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogException(Exception exception) => Write("Exception: ", exception);

        private static void Write(string prefix, object message)
        {
            output?.WriteLine(prefix + (message ?? "Null"));
        }
    }

    // Load(name) makes the ScriptableObject class whose name is the asset's name and fills it
    // from Resources/<name>.json beside the program; null if there is no such file.
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var asset) && asset)
            {
                return asset;
            }
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file))
            {
                return null;
            }
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var type = FindScriptableObjectType(name);
            if (type == null)
            {
                Debug.LogError("No ScriptableObject class named " + name + " for Resources/" + path + ".json");
                return null;
            }
            asset = JsonUtility.LoadAsset(type, File.ReadAllText(file), name);
            loaded[path] = asset;
            return asset;
        }

        private static Type FindScriptableObjectType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (var t in types)
                {
                    if (t != null && t.Name == name && typeof(ScriptableObject).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                    {
                        return t;
                    }
                }
            }
            return null;
        }
    }

    // A bundle is a folder. LoadAsset<T>(name) gives, in order: the object the host registered
    // under that name, a ScriptableObject T filled from <folder>/<name>.json, a blank SpriteAtlas
    // of that name (missing art is a blank placeholder), else null.
    public class AssetBundle : Object
    {
        private static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        private readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        private readonly string folder;

        private AssetBundle(string folder)
        {
            this.folder = folder;
            name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        // Host side: an asset (a prefab, an atlas...) every bundle answers for that name.
        public static void Register(string name, Object asset)
        {
            registered[name] = asset;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return Directory.Exists(path) ? new AssetBundle(path) : null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (registered.TryGetValue(name, out var asset) && asset is T registeredAsset && asset)
            {
                return registeredAsset;
            }
            if (loaded.TryGetValue(name, out asset) && asset is T loadedAsset && asset)
            {
                return loadedAsset;
            }
            asset = null;
            var type = typeof(T);
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var file = Path.Combine(folder, name + ".json");
                if (File.Exists(file))
                {
                    asset = JsonUtility.LoadAsset(type, File.ReadAllText(file), name);
                }
            }
            else if (type == typeof(SpriteAtlas))
            {
                asset = new SpriteAtlas { name = name };
            }
            else
            {
                return null;
            }
            if (asset != null)
            {
                loaded[name] = asset;
            }
            return asset as T;
        }
    }

    // A blank sprite: only its name.
    public class Sprite : Object
    {
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        /// <summary>
        /// Any name gives a new blank Sprite and never null, unlike Unity, which returns null for a
        /// name the atlas does not hold.
        /// </summary>
        public Sprite GetSprite(string name) => new Sprite { name = name };
    }
}
