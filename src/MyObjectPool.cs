/*
 * Registers pools for body parts, body colliders, heads and every food prefab when the scene
 * starts, with this object's transform as their parent.
 */
using UnityEngine;

/// <summary>
/// Takes responsibility of controlling object pools.
/// </summary>
public class MyObjectPool : MonoBehaviour
{
    public GameObject BodyPartPrefab;
    public GameObject BodyColliderPrefab;
    public GameObject HeadPrefab;
    public GameObject[] FoodPrefabs;

    private void Start()
    {
        // Initialize object pools
        ObjectPool.Instance.AddToPool(BodyPartPrefab, 500, transform);
        ObjectPool.Instance.AddToPool(BodyColliderPrefab, 200, transform);
        ObjectPool.Instance.AddToPool(HeadPrefab, 20, transform);

        // Each food prefab gets its own pool of 500, so total pooled food grows with the array
        // length.
        for (var i = 0; i < FoodPrefabs.Length; i++)
        {
            ObjectPool.Instance.AddToPool(FoodPrefabs[i], 500, transform);
        }
    }
}
