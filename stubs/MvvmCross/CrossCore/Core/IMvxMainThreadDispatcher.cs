// Stand-in of MvvmCross's main-thread dispatching: runs an action through a registered IMvxMainThreadDispatcher, else at once.
using System;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    public abstract class MvxMainThreadDispatchingObject
    {
        protected IMvxMainThreadDispatcher Dispatcher
        {
            get
            {
                var provider = MvxSingleton<IMvxIoCProvider>.Instance;
                object dispatcher;
                if (provider != null && provider.TryResolve(typeof(IMvxMainThreadDispatcher), out dispatcher))
                    return (IMvxMainThreadDispatcher)dispatcher;
                return null;
            }
        }

        protected void InvokeOnMainThread(Action action)
        {
            var dispatcher = Dispatcher;
            // With no dispatcher, this stub runs the action at once on the calling thread;
            // MvvmCross skips the action.
            if (dispatcher != null)
                dispatcher.RequestMainThreadAction(action);
            else
                action();
        }
    }
}
