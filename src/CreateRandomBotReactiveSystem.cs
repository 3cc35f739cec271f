/*
 * Replaces each entity that gains a CreateRandomBotAction with a new AI snake entity placed at
 * random within the world radius, then destroys the request entity. SetPool must run before
 * Execute.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public class CreateRandomBotReactiveSystem : ISetPool, IReactiveSystem
{
    private Pool _pool;

    public TriggerOnEvent trigger
    {
        get
        {
            return Matcher.CreateRandomBotAction.OnEntityAdded();
        }
    }

    /// <summary>
    /// Post-incremented once per bot, giving ids 1, 2, 3 in creation order.
    /// </summary>
    private int _id = 1;

    public void Execute(List<Entity> entities)
    {
        foreach (var entity in entities)
        {
            // A random heading from the rotated (1,1) vector, about 1.41 long, used as both
            // direction and target.
            Vector3 start = Quaternion.Euler(0, 0, Random.Range(0f, 360f)) * Vector2.one;
            _pool.CreateEntity()
                .AddHead(new List<Vector2>(), Vector2.zero)
                .AddInfo(Names.Generate(), _id++)
                .AddSkin(Random.Range(0, Consts.SkinsCount))
                .AddVisibleSegmentsCount(Consts.InitialSnakeLength)
                .AddPosition(RandomPos())
                .AddDirection(start)
                .AddTarget(start)
                .IsVisible(true)
                .AddAI(Time.time, 1);

            _pool.DestroyEntity(entity);
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }

    private Vector2 RandomPos()
    {
        Vector3 start = Quaternion.Euler(0, 0, Random.Range(0f, 360f)) * Vector2.one;
        // Normalizing drops that 1.41 length before scaling to a random distance from the centre.
        start = start.normalized * Random.Range(0f, Consts.WorldRadius);

        return start;
    }
}
