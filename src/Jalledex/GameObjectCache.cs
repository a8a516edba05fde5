using UnityEngine;
using System.Collections.Generic;

namespace Jalledex
{
    /// <summary>
    /// The instances of one pooled path: made from the pool's parked copy, parked again inactive
    /// under KResourcePool.InstanceObject when returned, and destroyed by Clear unless they were
    /// released with DestroyOnClear(obj, false).
    /// </summary>
    internal class GameObjectCache
    {
        private string mPath;
        private List<GameObject> mFreeObjects = new List<GameObject>();
        private HashSet<GameObject> mObjects = new HashSet<GameObject>();
        private HashSet<GameObject> mKeepOnClear = new HashSet<GameObject>();

        public GameObjectCache(string path)
        {
            mPath = path;
        }

        /// <summary>
        /// A parked instance, or a new one while none is parked; still inactive. Null when the
        /// path is no GameObject asset.
        /// </summary>
        public GameObject Fetch()
        {
            while (mFreeObjects.Count > 0)
            {
                GameObject obj = mFreeObjects[mFreeObjects.Count - 1];
                mFreeObjects.RemoveAt(mFreeObjects.Count - 1);
                // Parked objects may have been destroyed meanwhile (a level load, a script).
                if (obj != null)
                    return obj;
                mObjects.Remove(obj);
            }

            GameObject res = KResourcePool.GetResource(mPath) as GameObject;
            if (res == null)
                return null;
            GameObject newObj = UnityEngine.Object.Instantiate(res) as GameObject;
            mObjects.Add(newObj);
            return newObj;
        }

        /// <summary>
        /// False for objects this cache did not make.
        /// </summary>
        public bool Return(GameObject obj)
        {
            if (!mObjects.Contains(obj))
                return false;
            obj.SetActive(false);
            obj.transform.parent = KResourcePool.InstanceObject.transform;
            if (!mFreeObjects.Contains(obj))
                mFreeObjects.Add(obj);
            return true;
        }

        public bool DestroyOnClear(GameObject obj, bool isClear)
        {
            if (!mObjects.Contains(obj))
                return false;
            if (isClear)
                mKeepOnClear.Remove(obj);
            else
                mKeepOnClear.Add(obj);
            return true;
        }

        public void Clear()
        {
            foreach (GameObject obj in mObjects)
            {
                if (obj != null && !mKeepOnClear.Contains(obj))
                    MonoBehaviour.Destroy(obj);
            }
            mObjects.Clear();
            mFreeObjects.Clear();
            mKeepOnClear.Clear();
        }
    }
}
