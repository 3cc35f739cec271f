/*
 * Steers bots in the avoiding state away from nearby body colliders of other snakes and back from
 * the world edge. It sets their target direction to the average of unit repulsion vectors.
 */
using Entitas;
using UnityEngine;
using System.Linq;

public class AvoidCollisionExecuteSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void Execute()
    {
        var avoidingEntities = _pool.GetEntities(Matcher.AvoidingCollision);
        var colliderEntities = _pool.GetEntities(Matcher.BodyCollider);
        foreach (var bot in avoidingEntities)
        {
            var colliders = colliderEntities.Where(e => e.bodyCollider.HeadEntity != bot);

            var avoidedCount = 0;
            var direction = Vector2.zero;

            foreach (var e in colliders)
            {
                // Squared distance under 10 means closer than about 3.16 units.
                if ((e.view.Rigid.position - bot.position.Position).sqrMagnitude < 10f)
                {
                    avoidedCount++;
                    direction += (bot.position.Position - e.view.Rigid.position).normalized;
                }
            }

            // Beyond 0.9 of the squared radius (about 95% of the radius), a unit pull toward the
            // origin is added. Example: a bot past the threshold on the positive x axis, with a
            // collider on its right, gets ((-1,0)+(-1,0))/2 = (-1,0).
            if (bot.position.Position.sqrMagnitude > Consts.WorldRadiusSquared * 0.9)
            {
                direction -= bot.position.Position.normalized;
                avoidedCount++;
            }

            // With nothing to avoid, the previous target is left unchanged.
            if (avoidedCount > 0)
            {
                bot.target.Direction = direction / avoidedCount;
            }
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }
}
