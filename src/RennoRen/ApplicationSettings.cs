using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// The application's settings, loaded from Resources/ApplicationSettings.
    /// </summary>
    public class ApplicationSettings : ScriptableObjectSingleton<ApplicationSettings>
    {
        public string version;
        public string identifier;

        /// <summary>
        /// The catalog id of a short item id, e.g. "basic" gives "&lt;identifier&gt;.basic".
        /// </summary>
        public static string GetBundleItemId(string itemId)
        {
            return Instance.identifier + "." + itemId;
        }

        public static string GetStreamingAssetsPath()
        {
            return Application.streamingAssetsPath;
        }
    }
}
