/*
 * Reacts to entities that gain a head, food, body or body-collider component. For each one it
 * takes a copy of the matching prefab from ObjectPool, links the copy's view script to the entity
 * or its head, and sets skin sprites. It then places the copy at the entity's position when there
 * is one, and stores the copy's Rigidbody2D and transform on the entity as its view.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each head, food, body part and body collider a view taken from the object pools, linked
/// back to its entity and dressed in its skin.
/// </summary>
public class AddViewReactiveSystem : IReactiveSystem
{
    readonly MyObjectPool _objectPool;
    readonly SkinManager _skinManager;

    public AddViewReactiveSystem(MyObjectPool objectPool, SkinManager skinManager)
    {
        _objectPool = objectPool;
        _skinManager = skinManager;
    }

    public TriggerOnEvent trigger
    {
        get
        {
            return Matcher.AnyOf(Matcher.Head, Matcher.Food, Matcher.Body, Matcher.BodyCollider).OnEntityAdded();
        }
    }

    public void Execute(List<Entity> entities)
    {
        foreach (var e in entities)
        {
            GameObject view;
            // Checked in this order, so an entity of several of these kinds gets only the first
            // one's view; the final branch treats any other entity as a body collider.
            if (e.hasHead)
            {
                view = ObjectPool.Instance.GetFromPool(_objectPool.HeadPrefab);
                var headView = view.GetComponent<HeadView>();
                headView.Entity = e;
                headView.HeadSprite.sprite = _skinManager.GetHeadSprite(e.skin.SkinId);
            }
            else if (e.isFood)
            {
                var foodPrefabs = _objectPool.FoodPrefabs;
                // The integer Range excludes its upper end, so with two prefabs the index is 0 or
                // 1.
                view = ObjectPool.Instance.GetFromPool(foodPrefabs[Random.Range(0, foodPrefabs.Length)]);
                view.GetComponent<FoodView>().Entity = e;
            }
            else if (e.hasBody)
            {
                view = ObjectPool.Instance.GetFromPool(_objectPool.BodyPartPrefab);
                view.GetComponent<BodyView>().Sprite.sprite = _skinManager.GetBodySprite(e.body.HeadEntity.skin.SkinId, e.body.Index);
            }
            else
            {
                view = ObjectPool.Instance.GetFromPool(_objectPool.BodyColliderPrefab);
                view.GetComponent<BodyColliderView>().HeadEntity = e.bodyCollider.HeadEntity;
            }

            if (e.hasPosition)
            {
                view.transform.position = e.position.Position;
            }
            // AddView throws where the entity already has a view; the rigidbody is null where the
            // pooled object has no Rigidbody2D.
            e.AddView(view.GetComponent<Rigidbody2D>(), view.transform);
        }
    }
}
