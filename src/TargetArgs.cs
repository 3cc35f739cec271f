using System;
using UnityEngine;

/// <summary>
/// The transform that an event's listeners turn to, such as the one the camera follows.
/// </summary>
public class TargetArgs : EventArgs
{
    public Transform Target;

    public TargetArgs(Transform target)
    {
        Target = target;
    }
}
