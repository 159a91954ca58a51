using System;

namespace Events.Android.Utils
{
    /// <summary>
    /// Provides the EventHandler to subscribe for events of type E.
    /// </summary>
    public interface IWeakEventHandler<E> where E : EventArgs
    {
        EventHandler<E> Handler { get; }
    }
    /// <summary>
    /// Callback that removes an event handler.
    /// </summary>
    public delegate void UnregisterCallback<E>(EventHandler<E> eventHandler) where E : EventArgs;
}
