using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// Loads asset bundles by name: from a folder under BaseFilePath, or under BaseUrl for a name
    /// added as DLC. Loaded bundles are kept for later LoadAsset calls.
    /// </summary>
    public static class AssetBundleManager
    {
        public static string BaseFilePath { get; set; }
        public static string BaseUrl { get; set; }

        private static HashSet<string> dlcs = new HashSet<string>();
        private static Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public static void AddDLC(string bundleName)
        {
            dlcs.Add(bundleName);
        }

        /// <summary>
        /// Starts over with no bundle loaded; a missing base folder is logged.
        /// </summary>
        public static AssetBundleLoadOperation Initialize()
        {
            bundles.Clear();
            if (!Directory.Exists(BaseFilePath))
            {
                Debug.LogError("[AssetBundle] No bundle folder at " + BaseFilePath);
            }
            return new AssetBundleLoadOperation();
        }

        public static AssetBundleLoadOperation LoadAssetBundle(string bundleName)
        {
            GetAssetBundle(bundleName);
            return new AssetBundleLoadOperation();
        }

        public static T LoadAsset<T>(string bundleName, string assetName) where T : Object
        {
            var bundle = GetAssetBundle(bundleName);
            return bundle == null ? null : bundle.LoadAsset<T>(assetName);
        }

        private static AssetBundle GetAssetBundle(string bundleName)
        {
            AssetBundle bundle;
            if (!bundles.TryGetValue(bundleName, out bundle))
            {
                var basePath = dlcs.Contains(bundleName) ? BaseUrl : BaseFilePath;
                bundle = AssetBundle.LoadFromFile(Path.Combine(basePath ?? string.Empty, bundleName));
                if (bundle == null)
                {
                    Debug.LogError("[AssetBundle] Could not load " + bundleName);
                    return null;
                }
                bundles[bundleName] = bundle;
            }
            return bundle;
        }
    }

    /// <summary>
    /// A bundle load; loads here finish at once, so it is done when created, whatever its outcome
    /// (a failure is logged).
    /// </summary>
    public class AssetBundleLoadOperation
    {
        public bool IsDone()
        {
            return true;
        }
    }
}
