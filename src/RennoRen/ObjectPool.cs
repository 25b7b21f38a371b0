/*
 * Instantiates poolSize copies of the prefab on Awake and parks them as inactive children.
 * GetObject activates and hands out the front copy, creating a new one when none is left, so the
 * pool can grow past poolSize. PooledObject.ReturnToPool sends an object back through AddObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RennoRen
{
    [AddComponentMenu("RennoRen/Core/ObjectPool")]
    public class ObjectPool : MonoBehaviour, IObjectPool
    {
        public GameObject prefab;
        public int poolSize;

        [HideInInspector]
        public List<PooledObject> AvaliableObjects = new List<PooledObject>();

        private void Awake()
        {
            CreatePool();
        }

        public void CreatePool()
        {
            if (prefab == null)
            {
                return;
            }
            // The pool is only topped up to poolSize; with 3 objects available and a size of 5,
            // two more are created.
            while (AvaliableObjects.Count < poolSize)
            {
                AddObject(CreateObject());
            }
        }

        public virtual void ClearPool()
        {
            for (int i = 0; i < AvaliableObjects.Count; i++)
            {
                // Only available objects are destroyed; copies that are handed out are not tracked
                // here.
                DestroyImmediate(AvaliableObjects[i].gameObject);
            }
            AvaliableObjects.Clear();
        }

        public GameObject GetObject()
        {
            if (AvaliableObjects.Count == 0)
            {
                AddObject(CreateObject());
            }
            var po = AvaliableObjects[0];
            AvaliableObjects.RemoveAt(0);
            po.gameObject.SetActive(true);
            return po.gameObject;
        }

        public void AddObject(PooledObject po)
        {
            // Passing false keeps the object's local position, rotation and scale under the pool.
            po.transform.SetParent(transform, false);
            po.gameObject.SetActive(false);
            AvaliableObjects.Add(po);
        }

        protected PooledObject CreateObject()
        {
            GameObject go = Instantiate(prefab);
            go.name = prefab.name;
            // The prefab needs a PooledObject component on its root, so the copy can find its way
            // back to this pool.
            var po = go.GetComponent<PooledObject>();
            po.Pool = this;
            return po;
        }
    }
}
