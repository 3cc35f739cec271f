using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

/// <summary>
/// Contacts are delivered with SendMessage, as the physics engine would.
/// </summary>
public class ContactTests : GameTest
{
    static T View<T>(string name) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.AddComponent<Collider2D>();
        return gameObject.AddComponent<T>();
    }

    [Fact]
    public void AHeadCollidesWithAnythingButFoodAndItsOwnBody()
    {
        var head = View<HeadView>("Head");
        head.Entity = Head(0f, 0f);
        var food = View<FoodView>("Food");
        var ownBody = View<BodyColliderView>("OwnBody");
        ownBody.HeadEntity = head.Entity;
        var otherBody = View<BodyColliderView>("OtherBody");
        otherBody.HeadEntity = Head(5f, 5f);
        var otherHead = View<HeadView>("OtherHead");
        otherHead.Entity = otherBody.HeadEntity;

        // Of the four contacts, only otherBody and otherHead, both of a different head, are
        // expected to yield a HeadCollision. Food, whose view gets no entity, and the head's own
        // body are not.
        foreach (var other in new Component[] { food, ownBody, otherBody, otherHead })
        {
            head.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
        }

        var collisions = Pool.GetEntities(Matcher.HeadCollision);
        Assert.Equal(2, collisions.Length);
        // Each collision is expected to name the touching head, not the head it hit.
        Assert.All(collisions, collision => Assert.Same(head.Entity, collision.headCollision.HeadEntity));
    }

    [Fact]
    public void AHeadTouchingFoodRecordsTheFoodAndTheHead()
    {
        var food = View<FoodView>("Food");
        food.Entity = Pool.CreateEntity().IsFood(true);
        var head = View<HeadView>("Head");
        head.Entity = Head(0f, 0f);

        // Here the food's object receives the contact, with the head's collider as its argument,
        // and exactly one FoodHeadCollision is expected.
        food.gameObject.SendMessage("OnTriggerEnter2D", head.GetComponent<Collider2D>());

        var collision = Pool.GetEntities(Matcher.FoodHeadCollision).Single().foodHeadCollision;
        Assert.Same(food.Entity, collision.FoodEntity);
        Assert.Same(head.Entity, collision.HeadEntity);
    }
}
