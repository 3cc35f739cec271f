/*
 * Entitas components that the systems read and write. Empty classes act as flags; the others carry
 * data. CreatePlayerAction is a request that CreatePlayerReactiveSystem consumes and destroys.
 */
using System.Collections.Generic;
using System;
using Entitas;
using UnityEngine;

public class AIComponent : IComponent
{
    /// <summary>
    /// This is the game time in seconds of the last behaviour change. AIExecuteSystem compares the
    /// time since then with ChangeBehaviourAfter, a wait in seconds.
    /// </summary>
    public float LastChangedBehaviour;
    public float ChangeBehaviourAfter = 1f;
}

public class AttackingComponent : IComponent
{
}

public class AvoidingCollisionComponent : IComponent
{
}

public class SearchingFoodComponent : IComponent
{
    /// <summary>
    /// Null until SearchingFoodExecuteSystem picks a food entity; that system also replaces it once
    /// the entity is disabled.
    /// </summary>
    public Entity TargetFood;
}

public class AcceleratingComponent : IComponent
{
}

public class AccelerateAction : IComponent
{
}

public class CreatePlayerAction : IComponent
{
    public string Name;
}

public class CreateRandomBotAction : IComponent
{
}

public class StopAccelerateAction : IComponent
{
}

public class BodyColliderComponent : IComponent
{
    /// <summary>
    /// Lets the AI and avoidance systems skip colliders that belong to a bot's own head.
    /// </summary>
    public Entity HeadEntity;
    public int Index;
}

public class BodyComponent : IComponent
{
    public Entity HeadEntity;
    public int Index;
}

public class ColliderSegmentsCountComponent : IComponent
{
    public int Count;
}

public class ControlTypeComponent : IComponent
{
    public ControlType ControlType;
}

public class DirectionComponent : IComponent
{
    public Vector2 Direction;
}

public class FoodComponent : IComponent
{
}

public class FoodHeadCollision : IComponent
{
    public Entity FoodEntity;
    public Entity HeadEntity;
}

public class HeadCollisionComponent : IComponent
{
    public Entity HeadEntity;
}

public class HeadComponent : IComponent
{
    public List<Vector2> Path;
    public Vector2 PreviousPoint;
}

public class InfoComponent : IComponent
{
    public string Name;
    public int Id;
}

public class PlayerComponent : IComponent
{
}

public class PositionComponent : IComponent
{
    public Vector2 Position;
}

public class SkinComponent : IComponent
{
    public int SkinId;
}

public class TargetComponent : IComponent
{
    /// <summary>
    /// This is the desired heading written by the AI systems. For food search it is the raw vector
    /// to the food, not a unit vector.
    /// </summary>
    public Vector2 Direction;
}

public class ViewComponent : IComponent
{
    public Rigidbody2D Rigid;
    public Transform Trans;
}

public class VisibleComponent : IComponent
{
}

public class VisibleSegmentsCountComponent : IComponent
{
    public int Count;
}
