using UnityEngine;
using Entitas;

/// <summary>
/// Pooled head view that turns trigger contacts into head-collision entities. Contacts with food
/// and with body colliders owned by this same head create nothing; every other contact creates one.
/// </summary>
public class HeadView : MonoBehaviour, IPoolObject 
{
    public Entity Entity;

    public SpriteRenderer HeadSprite;

	private GameObject _prefab;

	public GameObject Prefab { get { return _prefab; } set { _prefab = value; } }

	public void Init() 
    {
        
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        var foodView = other.GetComponent<FoodView>();
        // Food contacts are skipped here because FoodView creates the food-head collision for the
        // same contact.
        if (foodView != null)
            return;

        var bodyView = other.GetComponent<BodyColliderView>();
        // A body collider only counts when another head owns it, so a head touching its own body
        // creates no collision.
        if (bodyView != null && bodyView.HeadEntity == Entity)
        {
            return;
        }

        Pools.pool.CreateEntity().AddHeadCollision(Entity);
    }

}
