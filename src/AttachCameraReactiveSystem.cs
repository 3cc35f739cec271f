/*
 * Whenever an entity gains both the Player and View components, dispatches a "CameraFollow" event
 * whose target is the transform of that entity's rigidbody.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;

public class AttachCameraReactiveSystem : IReactiveSystem, ISetPool
{
    Pool _pool;
    public TriggerOnEvent trigger
    {
        get
        {
            return Matcher.AllOf(Matcher.Player, Matcher.View).OnEntityAdded();
        }
    }

    public void Execute(List<Entity> entities)
    {
        foreach (var e in entities)
        {
            EventDispatcher.Instance.Dispatch("CameraFollow", new TargetArgs(e.view.Rigid.transform));
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }
}
