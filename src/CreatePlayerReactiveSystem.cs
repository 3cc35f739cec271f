/*
 * Turns each CreatePlayerAction request into one new player snake entity and then destroys the
 * request. The player gets an empty path, a random skin, the initial length, and a random position
 * inside the world circle. It also gets one random heading, used as both direction and target, and
 * the control scheme saved in PlayerPrefs.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;
using System;

public class CreatePlayerReactiveSystem : IReactiveSystem, ISetPool
{
    Pool _pool;
    public TriggerOnEvent trigger
    {
        get
        {
            return Matcher.CreatePlayerAction.OnEntityAdded();
        }
    }

    public void Execute(List<Entity> entities)
    {
        foreach (var e in entities)
        {
            CreatePlayer(e.createPlayerAction.Name);
            _pool.DestroyEntity(e);
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }

    void CreatePlayer(string name)
    {
        // Rotating Vector2.one by a random angle gives a heading of length √2 ≈ 1.41, not a unit
        // vector.
        var randomRotation = Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)) * Vector2.one;

        _pool.CreateEntity()
            .AddHead(new List<Vector2>(), Vector2.zero)
            .AddInfo(name, 0)
            .AddSkin(UnityEngine.Random.Range(0, Consts.SkinsCount))
            .AddVisibleSegmentsCount(Consts.InitialSnakeLength)
            .AddPosition(RandomPos())
            .AddDirection(randomRotation)
            .AddTarget(randomRotation)
            .IsVisible(true)
            .IsPlayer(true)
            .AddControlType(GetControlType());
    }

    Vector2 RandomPos()
    {
        var v = Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)) * Vector2.one;
        // The distance is drawn uniformly from 0 to WorldRadius, so spawns cluster toward the
        // centre more than an even spread over the area would.
        v = v.normalized * UnityEngine.Random.Range(0f, Consts.WorldRadius);
        return v;
    }

    ControlType GetControlType()
    {
        // Falls back to Point when no scheme has been saved.
        return (ControlType)PlayerPrefs.GetInt("ControlType", (int)ControlType.Point);
    }
}
