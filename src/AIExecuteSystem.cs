/*
 * Runs the bot AI. On each Execute, an AI entity whose behaviour timer has run out clears its
 * attacking, accelerating, avoiding and food-searching states and takes one new state. Attacking
 * is tried first, then collision avoidance, then food search. AvoidCollisionExecuteSystem and
 * SearchingFoodExecuteSystem act on the last two states. SetPool must run before Execute.
 */
using Entitas;
using UnityEngine;
using System.Linq;

public class AIExecuteSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void Execute()
    {
        var aiEntities = _pool.GetEntities(Matcher.AI);
        var colliderEntities = _pool.GetEntities(Matcher.BodyCollider);
        foreach (var bot in aiEntities)
        {
            // Both values are Time.time seconds; with the component defaults (0 and 1), a bot
            // first decides once the game clock passes one second.
            if (Time.time - bot.aI.LastChangedBehaviour > bot.aI.ChangeBehaviourAfter)
            {
                bot.aI.LastChangedBehaviour = Time.time;
                // The next wait is a random 1 to 3 seconds, but an attack below overrides it with
                // a fixed 2 seconds.
                bot.aI.ChangeBehaviourAfter = Random.Range(1f, 3f);
                ClearAllStates(bot);
                if (CanAttack(bot, aiEntities)) // Try to attack
                {
                    bot.IsAttacking(true);
                    bot.IsAccelerating(true);
                    bot.aI.ChangeBehaviourAfter = 2f;
                }
                else if (NeedToAvoid(bot, colliderEntities)) //Try to avoid collision
                {
                    bot.IsAvoidingCollision(true);
                } 
                else // Search food
                {
                    // A null target lets SearchingFoodExecuteSystem pick the food later.
                    bot.AddSearchingFood(null);
                }
            }
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }

    bool NeedToAvoid(Entity bot, Entity[] colliders)
    {
        // Segments belonging to the bot's own head are skipped, so only other snakes count.
        var otherColliders = colliders.Where(e => e.bodyCollider.HeadEntity != bot);
        foreach (var e in otherColliders)
        {
            var distanceVector = e.view.Rigid.position - bot.position.Position;
            if (distanceVector.sqrMagnitude < 10f)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only AI entities are passed in, so bots only attack other bots. A bot qualifies when it is
    /// within √20 ≈ 4.47 units and each of the two sees the other strictly between 10° and 120° off
    /// its heading, so one straight ahead (0°) does not count.
    /// </summary>
    bool CanAttack(Entity bot, Entity[] bots)
    {
        foreach (var b in bots)
        {
            if (b == bot)
            {
                continue;
            }
            if ((b.position.Position - bot.position.Position).sqrMagnitude > 20f)
            {
                continue;
            }
            var angle1 = Vector2.Angle(bot.direction.Direction, b.position.Position - bot.position.Position);
            var maxAngle = 120f;
            var minAngle = 10f;
            if (angle1 < maxAngle && angle1 > minAngle)
            {
                var angle2 = Vector2.Angle(b.direction.Direction, bot.position.Position - b.position.Position);
                if (angle2 < maxAngle && angle2 > minAngle)
                {
                    return true;
                }
            }
        }

        return false;
    }

    void ClearAllStates(Entity entity)
    {
        if (entity.hasSearchingFood)
        {
            entity.RemoveSearchingFood();
        }

        if (entity.isAvoidingCollision)
        {
            entity.IsAvoidingCollision(false);
        }

        if (entity.isAttacking)
        {
            // Accelerating is cleared only together with attacking, the state that set it.
            entity.IsAttacking(false);
            entity.IsAccelerating(false);
        }
    }
}
