/*
 * Keeps two static caches keyed by resource path: loaded resources, and per-path GameObjectCache
 * objects that hand out and take back instances. GetResource lazily creates the holder objects on
 * its first call and parents them under KEngine's object when there is one. For GameObject
 * resources it stores an inactive clone rather than the loaded asset. FetchGameObject creates a
 * cache for a path on demand, then detaches, activates and notifies each fetched instance.
 * ReturnGameObject offers an object to the caches in turn and destroys it if none accepts it.
 * Clear destroys the pooled clones and empties every cache.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalledex
{
    public class KResourcePool
    {
        internal static GameObject PoolObject;
        internal static GameObject InstanceObject;

        /// <summary>
        /// Maps path to cached object; for GameObject resources the value is an inactive clone
        /// under ResourcePool, not the asset returned by KAssertManager.
        /// </summary>
        private static Dictionary<string, UnityEngine.Object> prefabPool = new Dictionary<string, UnityEngine.Object>();
        private static Dictionary<string, GameObjectCache> objCaches = new Dictionary<string, GameObjectCache>();

        public static UnityEngine.Object GetResource(string path)
        {
            // Holders are created on the first call; PoolObject must exist before a clone is
            // parented to it further down.
            if (PoolObject == null)
            {
                PoolObject = new GameObject();
                PoolObject.name = "ResourcePool";
                InstanceObject = new GameObject();
                InstanceObject.name = "InstancePool";

                GameObject engineObject = KEngine.Instance.GetObject();
                if (engineObject != null)
                {
                    PoolObject.transform.parent = engineObject.transform;
                    InstanceObject.transform.parent = engineObject.transform;
                }
            }
            UnityEngine.Object item = null;
            prefabPool.TryGetValue(path, out item);
            // A cached entry skips loading; a missing key leaves item null and falls through to a
            // fresh load.
            if (item != null)
                return item;

            UnityEngine.Object res = KAssertManager.LoadResource(path);
            if (res == null)
                return null;
            // The exact type comparison means only objects whose runtime type is GameObject are
            // cloned; any other resource is cached as loaded.
            if (res.GetType() == typeof(GameObject))
            {
                // The clone is parked inactive under ResourcePool and is what callers receive. If
                // Instantiate yields null, nothing is cached and null is returned, so the next
                // call tries to load again.
                GameObject copy = UnityEngine.Object.Instantiate(res) as GameObject;
                if (copy != null)
                {
                    copy.transform.parent = PoolObject.transform;
                    copy.SetActive(false);
                    prefabPool[path] = copy;
                }

                return copy;
            }
            prefabPool[path] = res;

            return res;
        }

        /// <summary>
        /// Same as GetResource, so the result is loaded and cached on first use.
        /// </summary>
        public static UnityEngine.Object AddResource(string path)
        {
            return GetResource(path);
        }

        public static GameObject FetchGameObject(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;

            GameObjectCache objCache = null;
            objCaches.TryGetValue(path, out objCache);
            if (objCache == null)
            {
                // Caches are created lazily, one per distinct path.
                objCache = new GameObjectCache(path);
                objCaches[path] = objCache;
            }

            GameObject obj = objCache.Fetch();
            if (obj == null)
            {
                KDebugHelp.Warning("Fetch gameObject is null!!!! path:{0}", path);
                return null;
            }
            // The object is detached from any pool parent and activated before OnFetchFromCache is
            // broadcast, so receivers see a live root object.
            obj.transform.parent = null;
            obj.SetActive(true);
            obj.BroadcastMessage("OnFetchFromCache", SendMessageOptions.DontRequireReceiver);

            return obj;
        }

        public static void ReturnGameObject(GameObject gameObject)
        {
            // Null or already-destroyed objects are ignored.
            if (gameObject == null || gameObject.Equals(null))
                return;

            // 判断其是否是缓冲cache管理的对象

            var iter = objCaches.GetEnumerator();
            // Caches are tried in dictionary order; the first whose Return accepts the object
            // keeps it, and only then is OnReturnToCache broadcast.
            while (iter.MoveNext())
            {
                GameObjectCache objCache = iter.Current.Value;
                if (objCache.Return(gameObject))
                {
                    gameObject.BroadcastMessage("OnReturnToCache", SendMessageOptions.DontRequireReceiver);
                    return;
                }
            }

            // 其他物体直接摧毁
            MonoBehaviour.Destroy(gameObject);
        }

        /// <summary>
        /// Uses the same first-accepting-cache search as ReturnGameObject, but an object that no
        /// cache accepts is left untouched rather than destroyed.
        /// </summary>
        public static void DestroyOnClear(GameObject gameObject, bool isClear)
        {
            var iter = objCaches.GetEnumerator();
            while (iter.MoveNext())
            {
                GameObjectCache objCache = iter.Current.Value;
                if (objCache.DestroyOnClear(gameObject, isClear))
                {
                    return;
                }
            }
        }

        public static void Clear()
        {
            var pIter = prefabPool.GetEnumerator();
            while (pIter.MoveNext())
            {
                UnityEngine.Object obj = pIter.Current.Value;
                // Only GameObject clones are destroyed; other cached resources are just dropped
                // from the dictionary.
                if (obj.GetType() == typeof(GameObject))
                {
                    MonoBehaviour.Destroy(obj);
                }
            }
            prefabPool.Clear();

            var objIter = objCaches.GetEnumerator();
            while (objIter.MoveNext())
            {
                GameObjectCache objCache = objIter.Current.Value;
                // Each cache clears itself before the map is emptied, so later FetchGameObject
                // calls build new caches.
                objCache.Clear();
            }
            objCaches.Clear();
        }
    }
}
