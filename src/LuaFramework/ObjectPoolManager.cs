using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Pools of game objects by name, kept inactive under one pool root object.
    /// </summary>
    public class ObjectPoolManager : Manager
    {
        private Transform poolRoot;
        private Dictionary<string, GameObjectPool> pools = new Dictionary<string, GameObjectPool>();

        Transform PoolRoot
        {
            get
            {
                if (poolRoot == null)
                {
                    GameObject go = new GameObject("ObjectPool");
                    go.transform.SetParent(transform, false);
                    poolRoot = go.transform;
                }
                return poolRoot;
            }
        }

        /// <summary>
        /// Returns the pool named poolName, creating it with initSize copies of prefab when absent.
        /// </summary>
        public GameObjectPool CreatePool(string poolName, int initSize, GameObject prefab)
        {
            GameObjectPool pool;
            if (!pools.TryGetValue(poolName, out pool))
            {
                pool = new GameObjectPool(prefab, initSize, PoolRoot);
                pools.Add(poolName, pool);
            }
            return pool;
        }

        public bool IsHasPool(string poolName)
        {
            return pools.ContainsKey(poolName);
        }

        /// <summary>
        /// An active object from the pool; null when there is no such pool.
        /// </summary>
        public GameObject Get(string poolName)
        {
            GameObjectPool pool;
            return pools.TryGetValue(poolName, out pool) ? pool.NextAvailableObject() : null;
        }

        /// <summary>
        /// Takes go back into its pool; with no pool of that name the object is destroyed.
        /// </summary>
        public void Release(string poolName, GameObject go)
        {
            GameObjectPool pool;
            if (pools.TryGetValue(poolName, out pool))
            {
                pool.ReturnObjectToPool(go);
            }
            else
            {
                Debug.LogWarning("no pool named " + poolName);
                Destroy(go);
            }
        }
    }

    public class GameObjectPool
    {
        private GameObject prefab;
        private Transform root;
        private Stack<GameObject> available = new Stack<GameObject>();

        public GameObjectPool(GameObject prefab, int initSize, Transform root)
        {
            this.prefab = prefab;
            this.root = root;
            for (int i = 0; i < initSize; i++)
            {
                ReturnObjectToPool(Object.Instantiate(prefab));
            }
        }

        /// <summary>
        /// A pooled object, or a new copy of the prefab when none is left; active either way.
        /// </summary>
        public GameObject NextAvailableObject()
        {
            GameObject go = null;
            while (go == null && available.Count > 0)
            {
                go = available.Pop();
            }
            if (go == null)
            {
                go = Object.Instantiate(prefab, root);
            }
            go.SetActive(true);
            return go;
        }

        public void ReturnObjectToPool(GameObject go)
        {
            if (go == null || available.Contains(go)) return;
            go.SetActive(false);
            go.transform.SetParent(root, false);
            available.Push(go);
        }
    }
}
