/*
 * Runs single AI systems against hand-placed bots and food on a fresh pool, then checks the
 * behaviour flags, timers and target directions they leave. Entities come from GameTest's helpers:
 * Bot is a Head with AddAI(-10, 1), and BodyCollider ties a collider entity to a head and to a
 * view whose Rigidbody2D holds the collider's position. Each test builds its system with Join,
 * lays out the scene and calls Execute. Some tests then move or destroy entities and run it again.
 */
using Entitas;
using UnityEngine;
using Xunit;

public class BotTests : GameTest
{
    [Fact]
    public void BotsAttackElseAvoidElseSearchFoodOneBehaviourAtATime()
    {
        var systems = Join<AIExecuteSystem>();
        // Scene for the first run: rival sits about 2.2 units from attacker and faces it, and
        // avoider has attacker's body collider about 1.4 units away at (21, 1). ahead faces a bot
        // 2 units off at (-18, 0) that faces it back, yet ahead is expected to search food; that
        // last bot is never asserted on.
        var attacker = Bot(0f, 0f);
        var rival = Bot(2f, 1f, -1f, 0f);
        var avoider = Bot(20f, 0f);
        var collider = BodyCollider(attacker, 21f, 1f);
        var ahead = Bot(-20f, 0f);
        Bot(-18f, 0f, -1f, 0f);
        systems.Execute();

        Assert.True(attacker.isAttacking && attacker.isAccelerating && rival.isAttacking);
        Assert.Equal(2f, attacker.aI.ChangeBehaviourAfter);
        Assert.True(avoider.isAvoidingCollision && !avoider.isAttacking);
        Assert.True(ahead.hasSearchingFood && !ahead.isAttacking && !ahead.isAvoidingCollision);
        Assert.Null(ahead.searchingFood.TargetFood);
        Assert.False(attacker.hasSearchingFood || attacker.isAvoidingCollision);

        // Second run: the rival moves 30 units from attacker and the collider 20 units from
        // avoider. Both timers go back to -10, the value Bot starts them at, and both bots are
        // then expected to switch to food search.
        rival.position.Position = new Vector2(0f, 30f);
        collider.view.Rigid.position = new Vector2(40f, 0f);
        attacker.aI.LastChangedBehaviour = avoider.aI.LastChangedBehaviour = -10f;
        systems.Execute();

        Assert.True(attacker.hasSearchingFood && !attacker.isAttacking && !attacker.isAccelerating);
        Assert.True(avoider.hasSearchingFood && !avoider.isAvoidingCollision);
    }

    [Fact]
    public void AvoidingTurnsAwayFromNearCollidersAndTheBorder()
    {
        var systems = Join<AvoidCollisionExecuteSystem>();
        var bot = Head(0f, 0f).IsAvoidingCollision(true);
        var other = Head(10f, 10f);
        BodyCollider(other, 1f, 0f);
        BodyCollider(other, 0f, 1f);
        BodyCollider(other, 5f, 5f);
        BodyCollider(bot, -1f, 0f);
        var nearBorder = Head(0f, -48f).IsAvoidingCollision(true);
        var alone = Head(-20f, 0f, 0f, 1f).IsAvoidingCollision(true);
        systems.Execute();

        // The other head's colliders at (1, 0) and (0, 1) lie on either side of the expected
        // (-0.5, -0.5), which points away from both; the bot's own collider at (-1, 0) and the one
        // at (5, 5) are also in the scene.
        AssertNear(-0.5f, -0.5f, bot.target.Direction);
        // This bot at (0, -48) has no collider near it and is expected to head straight up, away
        // from the border below.
        AssertNear(0f, 1f, nearBorder.target.Direction);
        // The lone bot already faces (0, 1) and is expected to keep that as its target.
        AssertNear(0f, 1f, alone.target.Direction);
    }

    [Fact]
    public void FoodSearchAimsAtTheNearestFoodAndReplacesAnEatenOne()
    {
        var systems = Join<SearchingFoodExecuteSystem>();
        var bot = Head(0f, 0f).AddSearchingFood(null);
        var near = Pool.CreateEntity().IsFood(true).AddPosition(new Vector2(3f, 4f));
        var far = Pool.CreateEntity().IsFood(true).AddPosition(new Vector2(30f, 0f));
        systems.Execute();
        systems.Execute();

        // The target direction is the food's offset from the bot at the origin, not a unit vector:
        // (3, 4) has length 5.
        Assert.Same(near, bot.searchingFood.TargetFood);
        AssertNear(3f, 4f, bot.target.Direction);

        Pool.DestroyEntity(near);
        systems.Execute();
        AssertNear(30f, 0f, bot.target.Direction);

        Pool.DestroyEntity(far);
        systems.Execute();
        // With no food left, the last target direction is expected to stay as it was.
        AssertNear(30f, 0f, bot.target.Direction);
    }
}
