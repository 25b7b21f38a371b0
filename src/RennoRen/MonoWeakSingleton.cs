/*
 * Finds the single scene instance of T on first access and caches it. If none exists, it returns
 * null and searches again on the next access. If more than one exists, it logs an error and
 * returns null without caching.
 */
using UnityEngine;

namespace RennoRen
{
    public class MonoWeakSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    Object[] objs = Object.FindObjectsOfType(typeof(T));
                    if (objs.Length > 1)
                    {
                        Debug.LogError("[Weak Singleton] Singlton '" + typeof(T) + "' should never be more than 1!");
                        return null;
                    }
                    else if (objs.Length > 0)
                    {
                        instance = (T)objs[0];
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Subclasses that override OnDestroy must call this base method, so the next access
        /// searches the scene again.
        /// </summary>
        protected virtual void OnDestroy()
        {
            instance = null;
        }
    }

}
