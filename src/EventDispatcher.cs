/*
 * Keeps one multicast delegate per event name in a single shared instance, and invokes that
 * delegate when the event is dispatched.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Calls the handlers added under an event's name when that event is dispatched.
/// </summary>
public sealed class EventDispatcher
{
    #region Singleton

    private EventDispatcher() { }

    private static readonly EventDispatcher instance = new EventDispatcher();

    public static EventDispatcher Instance { get { return instance; } }

    #endregion

    private readonly Dictionary<string, Action<EventArgs>> _handlers = new Dictionary<string, Action<EventArgs>>();

    public void AddListener(string eventName, Action<EventArgs> handler)
    {
        Action<EventArgs> handlers;
        _handlers.TryGetValue(eventName, out handlers);
        // A first handler is added to null and so stands alone; adding the same handler again
        // makes it run twice per dispatch.
        _handlers[eventName] = handlers + handler;
    }

    public void RemoveListener(string eventName, Action<EventArgs> handler)
    {
        Action<EventArgs> handlers;
        if (_handlers.TryGetValue(eventName, out handlers))
        {
            // Removing the last handler leaves null under the name, which Dispatch skips.
            _handlers[eventName] = handlers - handler;
        }
    }

    public void Dispatch(string eventName, EventArgs args)
    {
        Action<EventArgs> handlers;
        if (_handlers.TryGetValue(eventName, out handlers) && handlers != null)
        {
            // Handlers run in the order they were added; one that throws stops those after it.
            handlers(args);
        }
    }
}
