using System;
using System.Collections.Generic;

/// <summary>
/// Static string-keyed events. Each key holds one combined delegate of a single type; adding or
/// triggering with another type throws EventException.
/// </summary>
public static class EventDispatcher
{
    private static Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();

    public static void AddEventListener(string eventType, Action handler)
    {
        Add(eventType, handler);
    }

    public static void AddEventListener<T>(string eventType, Action<T> handler)
    {
        Add(eventType, handler);
    }

    public static void AddEventListener<T1, T2>(string eventType, Action<T1, T2> handler)
    {
        Add(eventType, handler);
    }

    public static void RemoveEventListener(string eventType, Action handler)
    {
        Remove(eventType, handler);
    }

    public static void RemoveEventListener<T>(string eventType, Action<T> handler)
    {
        Remove(eventType, handler);
    }

    public static void RemoveEventListener<T1, T2>(string eventType, Action<T1, T2> handler)
    {
        Remove(eventType, handler);
    }

    public static void TriggerEvent(string eventType)
    {
        Action callback = (Action)Get(eventType, typeof(Action));
        if (callback != null)
        {
            callback();
        }
    }

    public static void TriggerEvent<T>(string eventType, T arg)
    {
        Action<T> callback = (Action<T>)Get(eventType, typeof(Action<T>));
        if (callback != null)
        {
            callback(arg);
        }
    }

    public static void TriggerEvent<T1, T2>(string eventType, T1 arg1, T2 arg2)
    {
        Action<T1, T2> callback = (Action<T1, T2>)Get(eventType, typeof(Action<T1, T2>));
        if (callback != null)
        {
            callback(arg1, arg2);
        }
    }

    private static void Add(string eventType, Delegate handler)
    {
        if (handler == null)
        {
            return;
        }
        Delegate current = Get(eventType, handler.GetType());
        events[eventType] = Delegate.Combine(current, handler);
    }

    /// <summary>
    /// Removing a listener that is not registered, or of another type, does nothing. The key is
    /// dropped when its last listener goes.
    /// </summary>
    private static void Remove(string eventType, Delegate handler)
    {
        Delegate current;
        if (handler == null || !events.TryGetValue(eventType, out current) || current.GetType() != handler.GetType())
        {
            return;
        }
        Delegate rest = Delegate.Remove(current, handler);
        if (rest == null)
        {
            events.Remove(eventType);
        }
        else
        {
            events[eventType] = rest;
        }
    }

    /// <summary>
    /// The delegate under the key, or null when there is none; throws when its type is not type.
    /// </summary>
    private static Delegate Get(string eventType, Type type)
    {
        Delegate current;
        if (!events.TryGetValue(eventType, out current))
        {
            return null;
        }
        if (current.GetType() != type)
        {
            throw new EventException(string.Format("Event \"{0}\" has listeners of type {1}, not {2}.", eventType, current.GetType(), type));
        }
        return current;
    }
}
