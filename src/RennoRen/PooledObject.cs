/*
 * Links a pooled instance to its ObjectPool. Returning it deactivates the instance and parks it
 * back in that pool; with no pool set, it is destroyed with a warning.
 */
using UnityEngine;

namespace RennoRen
{
    [AddComponentMenu("RennoRen/Core/Pooled Object")]
    public class PooledObject : MonoBehaviour, IPooledObject
    {
        public ObjectPool Pool;

        public void ReturnToPool()
        {
            // Unity's object test is also false for a pool that has been destroyed.
            if (Pool)
            {
                Pool.AddObject(this);
            }
            else
            {
                Debug.LogWarning("[ObjectPool] PooledObject has not pool.");
                Destroy(this.gameObject);
            }
        }
    }
}
