/*
 * Checks the start-up wiring by running the built scene, or single systems, through the engine
 * loop. It expects one named player head, the configured number of bots and food, and views whose
 * components point back to their entities. It also expects a camera that follows the player and
 * object pools filled up front with views taken from them. Scene objects are looked up by name
 * through the built scene.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TheSceneStartsThePlayerBotsFoodCameraAndScoreboard()
    {
        var scene = Scene.Build("Ann");
        EngineLoop.Run(90);

        var player = Pool.GetEntities(Matcher.Player).Single();
        Assert.Equal("Ann", player.info.Name);
        var camera = Camera.main.transform.position;
        AssertNear(camera.x, camera.y, player.view.Trans.position);
        Assert.Same(player, player.view.Trans.GetComponent<HeadView>().Entity);

        var bots = Pool.GetEntities(Matcher.AI);
        Assert.Equal(Scene.BotsCount, bots.Length);
        Assert.All(bots, bot => Assert.Same(bot, bot.view.Trans.GetComponent<HeadView>().Entity));

        var food = Pool.GetEntities(Matcher.Food);
        Assert.Equal(Consts.FoodAmount, food.Length);
        Assert.All(food, f => Assert.Same(f, f.view.Trans.GetComponent<FoodView>().Entity));

        var rows = scene["Scoreboard"].GetComponent<ScoreboardView>().Rows;
        // Every row shows 7 at start, and with all scores tied, Ann ranks first because her id is
        // 0.
        Assert.All(rows, row => Assert.Equal("7", row.Score.text));
        Assert.Equal("Ann", rows[0].Name.text);
    }

    [Fact]
    public void TheCameraFollowsThePlayerOnceItHasAView()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();
        camera.transform.position = new Vector3(0f, 0f, -10f);
        var systems = Join<AttachCameraReactiveSystem>();
        var player = Head(3f, 4f).IsPlayer(true);
        systems.Execute();
        // Without a view the player has no transform to follow, so the camera keeps x at 0.
        EngineLoop.Run(1);
        Assert.Equal(0f, camera.transform.position.x);

        var view = new GameObject("Head");
        var rigid = view.AddComponent<Rigidbody2D>();
        rigid.position = new Vector2(3f, 4f);
        player.AddView(rigid, view.transform);
        systems.Execute();
        EngineLoop.Run(1);
        var position = camera.transform.position;
        // The camera takes the rigid body's x and y and keeps its own z of -10.
        Assert.Equal(new Vector3(3f, 4f, -10f), position);
    }

    [Fact]
    public void PoolsFillOnStartAndViewsAreTakenFromThem()
    {
        var scene = Scene.Build("Ann");
        EngineLoop.Run(1);
        var objectPool = scene["Game"].GetComponent<MyObjectPool>();
        var copies = Enumerable.Range(0, objectPool.transform.childCount).Select(i => objectPool.transform.GetChild(i).gameObject).ToList();
        var prefabs = new[] { objectPool.BodyPartPrefab, objectPool.BodyColliderPrefab, objectPool.HeadPrefab }.Concat(objectPool.FoodPrefabs);
        // The counts per prefab follow this order: body part, body collider, head, then each food
        // prefab. The five expected counts mean FoodPrefabs holds two entries.
        Assert.Equal(new[] { 500, 200, 20, 500, 500 }, prefabs.Select(p => copies.Count(c => c.GetComponent<IPoolObject>().Prefab == p)));
        var taken = copies.Where(c => c.activeSelf).ToList();
        // Only copies that were handed out are active: one for the player, one for each bot and
        // one for each food item. This matches the number of entities with a view.
        Assert.Equal(1 + Scene.BotsCount + Consts.FoodAmount, taken.Count);
        Assert.Equal(taken.Count, Pool.GetEntities(Matcher.View).Length);

        var head = Pool.GetEntities(Matcher.Player).Single();
        // A collider and a body segment created after start must also receive pooled views within
        // one frame. The collider is parented under the pool and placed at its position. Segment
        // index 4 selects the body sprite checked below.
        var collider = Pool.CreateEntity().AddBodyCollider(head, 0).AddPosition(new Vector2(1f, 2f));
        var body = Pool.CreateEntity().AddBody(head, 4);
        EngineLoop.Run(1);
        Assert.Same(head, collider.view.Trans.GetComponent<BodyColliderView>().HeadEntity);
        Assert.Same(objectPool.transform, collider.view.Trans.parent);
        AssertNear(1f, 2f, collider.view.Rigid.position);
        var skinManager = scene["Game"].GetComponent<SkinManager>();
        Assert.Same(skinManager.GetBodySprite(head.skin.SkinId, 4), body.view.Trans.GetComponent<SpriteRenderer>().sprite);
    }
}
