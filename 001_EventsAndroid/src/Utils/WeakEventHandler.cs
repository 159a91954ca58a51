/*
 * Wraps an instance event handler so that the event source holds only a weak reference to the
 * handler's target object. MakeWeak builds a WeakEventHandler typed on the handler's declaring
 * type, which splits the delegate into a weakly held target and an open delegate that takes the
 * target as its first argument. The returned EventHandler points at Invoke. Once the target has
 * been collected, Invoke passes that same handler to the unregister callback so it can be removed
 * from the event.
 */
namespace Events.Android.Utils
{
    //obviously the delegate turns back into a StrongReference when called
    //but there is no way to store an EventHandler in a WeakReference

    using System;
    using System.Reflection;

    public class WeakEventHandler<T, E> : IWeakEventHandler<E>
        where T : class where E : EventArgs
    {
        private delegate void OpenEventHandler(T @this, object sender, E e);

        private WeakReference _target;

        private OpenEventHandler _openHandler;

        private EventHandler<E> _handler;

        private UnregisterCallback<E> _unsibscriber;

        public WeakEventHandler(EventHandler<E> eventHandler, UnregisterCallback<E> unsibscriber)
        {
            _target = new WeakReference(eventHandler.Target);
            // An open delegate with no bound target, so each call supplies the target from the
            // weak reference instead of capturing it.
            _openHandler = (OpenEventHandler)Delegate.CreateDelegate(typeof(OpenEventHandler), null, eventHandler.Method);
            // Stored once, so the same delegate instance is handed out and later given to the
            // unregister callback, which lets removal match the subscribed delegate.
            _handler = Invoke;
            _unsibscriber = unsibscriber;
        }

        public void Invoke(object sender, E args)
        {
            T target = (T)_target.Target;

            if (target != null)
            {
                _openHandler.Invoke(target, sender, args);
            }
            else if (_unsibscriber != null)
            {
                _unsibscriber.Invoke(_handler);
                // Cleared so that the unregister callback runs at most once.
                _unsibscriber = null;
            }
        }

        EventHandler<E> IWeakEventHandler<E>.Handler
        {
            get { return _handler; }
        }

        public static implicit operator EventHandler<E>(WeakEventHandler<T, E> @this)
        {
            return @this._handler;
        }
    }

    public static class EventHandlerUtils
    {
        public static EventHandler<E> MakeWeak<E>(EventHandler<E> eventHandler, UnregisterCallback<E> unregister) where E : EventArgs
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }

            // Static methods and target-less delegates have nothing to hold weakly, so they are
            // rejected.
            if (eventHandler.Method.IsStatic || eventHandler.Target == null)
            {
                throw new ArgumentException("Only instance methods are supported.", "eventHandler");
            }

            // Built at run time because T must be the method's declaring type for the open
            // delegate to bind.
            var wehType = typeof(WeakEventHandler<,>).MakeGenericType(eventHandler.Method.DeclaringType, typeof(E));
            var wehCtor = wehType.GetConstructor(new[] { typeof(EventHandler<E>), typeof(UnregisterCallback<E>) });
            var weh = (IWeakEventHandler<E>)wehCtor.Invoke(new object[] { eventHandler, unregister });
            return weh.Handler;
        }
    }

}
