using System;
using UnityEngine;

/// <summary>
/// On the main camera: follows the transform that the "CameraFollow" event names, keeping its own
/// depth.
/// </summary>
public class CameraFollow : MonoBehaviour, IEventListener
{
    Transform _target;

    void OnEnable()
    {
        AddEventHandlers();
    }

    void OnDisable()
    {
        RemoveEventHandlers();
    }

    public void AddEventHandlers()
    {
        EventDispatcher.Instance.AddListener("CameraFollow", OnCameraFollow);
    }

    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveListener("CameraFollow", OnCameraFollow);
    }

    void OnCameraFollow(EventArgs args)
    {
        _target = ((TargetArgs)args).Target;
    }

    void LateUpdate()
    {
        if (_target != null)
        {
            var position = _target.position;
            transform.position = new Vector3(position.x, position.y, transform.position.z);
        }
    }
}
