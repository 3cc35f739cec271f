using UnityEngine;
using Entitas;

/// <summary>
/// Pooled food view. When a trigger collider enters it, it reads the HeadView on the other object
/// and creates a new entity carrying a food-head collision between this food's entity and that
/// head's entity.
/// </summary>
public class FoodView : MonoBehaviour, IPoolObject
{
    public Entity Entity;

    private GameObject _prefab;

    public GameObject Prefab { get { return _prefab; } set { _prefab = value; } }

    public void Init()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        var headView = other.GetComponent<HeadView>();
        var headEntity = headView.Entity;

        Pools.pool.CreateEntity().AddFoodHeadCollision(Entity, headEntity);
    }
}
