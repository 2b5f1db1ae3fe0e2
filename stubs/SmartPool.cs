// Stand-in for the SmartPool object pool, which is not on this machine: Spawn builds a new object
// from the prefab builder registered under that name, Kill destroys it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SmartPool
{
    public static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

    public static GameObject Spawn(string poolName)
    {
        Func<GameObject> build;
        if (prefabs.TryGetValue(poolName, out build)) return build();
        Debug.Log("SmartPool: no pool named " + poolName);
        return null;
    }

    public static void Kill(GameObject obj)
    {
        UnityEngine.Object.Destroy(obj);
    }
}
