using UnityEngine;

/// <summary>
/// Contract for pooled views: the prefab they were made from, and an Init hook.
/// </summary>
public interface IPoolObject
{
    GameObject Prefab { get; set; }

    void Init();
}
