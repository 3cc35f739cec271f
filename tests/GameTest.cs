using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Xunit;

// The tests share the engine's scene, Pools.pool and PlayerPrefs, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, a new pool and no saved settings.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        EngineLoop.Clear();
        Pools.pool = new Pool();
        PlayerPrefs.DeleteAll();
    }

    protected static Pool Pool { get { return Pools.pool; } }

    /// <summary>
    /// The system as GameController joins it.
    /// </summary>
    protected static Systems Join<T>() where T : ISystem, new()
    {
        return new Systems().Add(Pool.CreateSystem<T>());
    }

    protected static Entity Head(float x, float y, float directionX = 1f, float directionY = 0f)
    {
        var direction = new Vector2(directionX, directionY);
        return Pool.CreateEntity().AddHead(new List<Vector2>(), Vector2.zero).AddPosition(new Vector2(x, y)).AddDirection(direction).AddTarget(direction);
    }

    protected static Entity Bot(float x, float y, float directionX = 1f, float directionY = 0f)
    {
        return Head(x, y, directionX, directionY).AddAI(-10f, 1f);
    }

    /// <summary>
    /// A body collider of the head, with a view at the position.
    /// </summary>
    protected static Entity BodyCollider(Entity head, float x, float y)
    {
        var view = new GameObject("BodyCollider");
        view.AddComponent<BodyColliderView>().HeadEntity = head;
        var rigid = view.AddComponent<Rigidbody2D>();
        rigid.position = new Vector2(x, y);
        return Pool.CreateEntity().AddBodyCollider(head, 0).AddView(rigid, view.transform);
    }

    protected static void AssertNear(float x, float y, Vector2 actual)
    {
        Assert.InRange(actual.x, x - 1e-3f, x + 1e-3f);
        Assert.InRange(actual.y, y - 1e-3f, y + 1e-3f);
    }
}
