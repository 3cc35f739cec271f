using UnityEngine;

/// <summary>
/// Pairs the attaching and detaching of event handlers.
/// </summary>
public interface IEventListener
{
    void AddEventHandlers();

    void RemoveEventHandlers();
}
