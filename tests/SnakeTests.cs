/*
 * Checks the snake creation and border systems. Each test joins one system, adds action or head
 * entities to the pool, runs the systems by hand, and reads the resulting entities back through
 * matchers. Consumed action entities are expected to end up disabled.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

public class SnakeTests : GameTest
{
    [Fact]
    public void ACreatePlayerActionGivesOnePlayerHead()
    {
        // The control choice is stored in PlayerPrefs before the player exists, so the new head is
        // expected to copy it into its controlType component.
        PlayerPrefs.SetInt("ControlType", (int)ControlType.Joystick);
        var systems = Join<CreatePlayerReactiveSystem>();
        var action = Pool.CreateEntity().AddCreatePlayerAction("Ann");
        systems.Execute();

        var player = Pool.GetEntities(Matcher.Head).Single();
        Assert.True(player.isPlayer && player.isVisible);
        Assert.Equal("Ann", player.info.Name);
        // The player takes id 0, so the three bots in the next test are expected to take ids 1 to
        // 3.
        Assert.Equal(0, player.info.Id);
        Assert.InRange(player.skin.SkinId, 0, Consts.SkinsCount - 1);
        Assert.Equal(Consts.InitialSnakeLength, player.visibleSegmentsCount.Count);
        Assert.InRange(player.position.Position.sqrMagnitude, 0f, Consts.WorldRadiusSquared);
        Assert.Equal(player.direction.Direction, player.target.Direction);
        Assert.Equal(ControlType.Joystick, player.controlType.ControlType);
        Assert.False(action.isEnabled);
    }

    [Fact]
    public void EachCreateRandomBotActionGivesOneNamedBotWithItsOwnId()
    {
        var systems = Join<CreateRandomBotReactiveSystem>();
        var actions = Enumerable.Range(0, 3).Select(i => Pool.CreateEntity().IsCreateRandomBotAction(true)).ToList();
        systems.Execute();

        var bots = Pool.GetEntities(Matcher.AI).OrderBy(bot => bot.info.Id).ToList();
        Assert.Equal(new[] { 1, 2, 3 }, bots.Select(bot => bot.info.Id));
        Assert.All(bots, bot => Assert.False(string.IsNullOrEmpty(bot.info.Name)));
        Assert.All(bots, bot => Assert.True(bot.hasHead && bot.isVisible && !bot.isPlayer));
        Assert.All(actions, action => Assert.False(action.isEnabled));
    }

    [Fact]
    public void AHeadBeyondTheBorderCollidesOnEachRun()
    {
        var systems = Join<BorderCollisionSystem>();
        // Squared distances of 3200 and 1800 put these heads on either side of the border the
        // system checks, so only the first should collide.
        var outside = Head(40f, 40f);
        Head(30f, 30f);
        systems.Execute();
        // Two runs without clearing give two collision entities, so the system reports a head
        // beyond the border on each run rather than once.
        systems.Execute();

        var collisions = Pool.GetEntities(Matcher.HeadCollision);
        Assert.Equal(2, collisions.Length);
        Assert.All(collisions, collision => Assert.Same(outside, collision.headCollision.HeadEntity));
    }
}
