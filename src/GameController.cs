using Entitas;
using UnityEngine;

/// <summary>
/// Starts the game: joins the systems on the shared pool, asks for the player and the bots, lays
/// out the food, and runs the systems every frame.
/// </summary>
public class GameController : MonoBehaviour
{
    public string PlayerName;
    public int BotsCount;
    public MyObjectPool MyObjectPool;
    public SkinManager SkinManager;

    Systems _systems;

    void Start()
    {
        var pool = Pools.pool;
        _systems = new Systems()
            .Add(pool.CreateSystem<CreatePlayerReactiveSystem>())
            .Add(pool.CreateSystem<CreateRandomBotReactiveSystem>())
            .Add(pool.CreateSystem(new AddViewReactiveSystem(MyObjectPool, SkinManager)))
            .Add(pool.CreateSystem<AttachCameraReactiveSystem>())
            .Add(pool.CreateSystem<AIExecuteSystem>())
            .Add(pool.CreateSystem<SearchingFoodExecuteSystem>())
            .Add(pool.CreateSystem<AvoidCollisionExecuteSystem>())
            .Add(pool.CreateSystem<BorderCollisionSystem>());

        pool.CreateEntity().AddCreatePlayerAction(PlayerName);
        for (var i = 0; i < BotsCount; i++)
        {
            pool.CreateEntity().IsCreateRandomBotAction(true);
        }
        for (var i = 0; i < Consts.FoodAmount; i++)
        {
            pool.CreateEntity().IsFood(true).AddPosition(Random.insideUnitCircle * Consts.WorldRadius);
        }
    }

    void Update()
    {
        _systems.Execute();
    }
}
