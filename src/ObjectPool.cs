using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps inactive copies of prefabs waiting, so views are taken instead of made during play.
/// </summary>
public sealed class ObjectPool
{
    #region Singleton

    private ObjectPool() { }

    private static readonly ObjectPool instance = new ObjectPool();

    public static ObjectPool Instance { get { return instance; } }

    #endregion

    private readonly Dictionary<GameObject, Queue<GameObject>> _waiting = new Dictionary<GameObject, Queue<GameObject>>();
    private readonly Dictionary<GameObject, Transform> _parents = new Dictionary<GameObject, Transform>();

    public void AddToPool(GameObject prefab, int count, Transform parent)
    {
        _parents[prefab] = parent;
        for (var i = 0; i < count; i++)
        {
            GetWaiting(prefab).Enqueue(CreateCopy(prefab));
        }
    }

    /// <summary>
    /// Activates a waiting copy, or a new one when none waits, and calls its Init.
    /// </summary>
    public GameObject GetFromPool(GameObject prefab)
    {
        var waiting = GetWaiting(prefab);
        var copy = waiting.Count > 0 ? waiting.Dequeue() : CreateCopy(prefab);
        copy.SetActive(true);
        copy.GetComponent<IPoolObject>().Init();
        return copy;
    }

    private Queue<GameObject> GetWaiting(GameObject prefab)
    {
        Queue<GameObject> waiting;
        if (!_waiting.TryGetValue(prefab, out waiting))
        {
            _waiting[prefab] = waiting = new Queue<GameObject>();
        }
        return waiting;
    }

    private GameObject CreateCopy(GameObject prefab)
    {
        Transform parent;
        _parents.TryGetValue(prefab, out parent);
        var copy = Object.Instantiate(prefab, parent);
        copy.SetActive(false);
        copy.GetComponent<IPoolObject>().Prefab = prefab;
        return copy;
    }
}
