/*
 * On every Execute, creates a new entity holding a HeadCollision for each head outside the world
 * circle, again on every call while that head stays outside.
 */
using Entitas;
using UnityEngine;

public class BorderCollisionSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void Execute()
    {
        var heads = _pool.GetEntities(Matcher.Head);
        foreach (var head in heads)
        {
            var position = head.position.Position;
            if (position.sqrMagnitude > Consts.WorldRadiusSquared)
            {
                _pool.CreateEntity().AddHeadCollision(head);
            }
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }
}
