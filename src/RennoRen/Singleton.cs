/*
 * Creates one T with its parameterless constructor on first access, under a lock, and returns that
 * same instance on every later access.
 */
using UnityEngine;

namespace RennoRen
{
    public class Singleton<T> where T : new()
    {
        private static T instance;
        static object mutex = new object();
        public static T Instance {
            get
            {
                lock(mutex)
                {
                    if (instance == null)
                    {
                        instance = new T();
                    }
                    return instance;
                }
            }
        }
    }
}
