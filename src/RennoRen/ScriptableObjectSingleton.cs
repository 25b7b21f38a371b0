/*
 * Loads the asset named after type T from a Resources folder on first access, under a lock, and
 * caches it. When the asset is missing, it returns null and tries again on the next access.
 */
using UnityEngine;

namespace RennoRen
{
    public class ScriptableObjectSingleton<T> : ScriptableObject where T : ScriptableObject
    {
        private static T _instance;

        static object _mutex = new object();

        public static T Instance
        {
            get
            {
                lock(_mutex)
                {
                    if(_instance == null)
                    {
                        _instance = Resources.Load(typeof(T).Name) as T;
                    }
                    return _instance;
                }
            }
        }
    }
}
