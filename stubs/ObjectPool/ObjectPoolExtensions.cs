// Stand-in for the ObjectPool extension methods (object-pooling helper): CreatePool makes a pool
// for a prefab; Spawn reuses a recycled clone of the prefab or makes one with Object.Instantiate,
// then places it at the root and activates it; Recycle deactivates a pooled clone and returns it to its pool.
// A prefab without a pool spawns plain clones, which Recycle destroys.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPoolExtensions
{
    // prefab -> its recycled (inactive) clones; pooled clone -> the prefab whose pool it belongs to.
    static readonly Dictionary<GameObject, List<GameObject>> pools =
        new Dictionary<GameObject, List<GameObject>>(ReferenceEqualityComparer.Instance);
    static readonly Dictionary<GameObject, GameObject> spawned =
        new Dictionary<GameObject, GameObject>(ReferenceEqualityComparer.Instance);

    public static void CreatePool<T>(this T prefab) where T : Component
    {
        // Forget pools of prefabs destroyed meanwhile (e.g. by a scene load).
        foreach (GameObject gone in new List<GameObject>(pools.Keys))
            if (gone == null) pools.Remove(gone);
        if (!pools.ContainsKey(prefab.gameObject))
            pools[prefab.gameObject] = new List<GameObject>();
    }

    // Placed like Object.Instantiate(prefab) places its clone: at the prefab's position and rotation.
    public static T Spawn<T>(this T prefab) where T : Component
    {
        return SpawnAt(prefab, prefab.transform.position, prefab.transform.rotation);
    }

    public static T Spawn<T>(this T prefab, Vector3 position) where T : Component
    {
        return SpawnAt(prefab, position, prefab.transform.rotation);
    }

    public static T Spawn<T>(this T prefab, Vector3 position, Quaternion rotation) where T : Component
    {
        return SpawnAt(prefab, position, rotation);
    }

    static T SpawnAt<T>(T prefab, Vector3 position, Quaternion rotation) where T : Component
    {
        GameObject original = prefab.gameObject;
        GameObject clone = null;
        List<GameObject> pool;
        if (pools.TryGetValue(original, out pool))
        {
            // Forget clones destroyed meanwhile (e.g. by a scene load).
            pool.RemoveAll(o => o == null);
            foreach (GameObject gone in new List<GameObject>(spawned.Keys))
                if (gone == null) spawned.Remove(gone);
            if (pool.Count > 0)
            {
                clone = pool[0];
                pool.RemoveAt(0);
                clone.transform.SetParent(null, true);
                clone.transform.position = position;
                clone.transform.rotation = rotation;
            }
            else
            {
                clone = Object.Instantiate(original, position, rotation);
            }
            spawned[clone] = original;
        }
        else
        {
            clone = Object.Instantiate(original, position, rotation);
        }
        clone.SetActive(true);
        return clone.GetComponent<T>();
    }

    public static void Recycle<T>(this T obj) where T : Component
    {
        Recycle(obj.gameObject);
    }

    static void Recycle(GameObject obj)
    {
        GameObject original;
        List<GameObject> pool;
        if (spawned.TryGetValue(obj, out original) && pools.TryGetValue(original, out pool))
        {
            obj.SetActive(false);
            if (!pool.Contains(obj)) pool.Add(obj);   // recycling twice keeps one entry
        }
        else
        {
            Object.Destroy(obj);
        }
    }
}
