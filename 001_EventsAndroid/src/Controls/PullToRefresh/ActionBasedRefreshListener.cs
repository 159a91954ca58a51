/*
 * Adapts a delegate to IRefreshListener: DoRefresh invokes the action, and RefreshFinished does
 * nothing.
 */
using System;

namespace Events.Android.Controls.PullToRefresh
{

    public class ActionBasedRefreshListener : IRefreshListener
    {

        private readonly Action _action;

        public ActionBasedRefreshListener (Action action)
        {
            _action = action;
        }

        public void DoRefresh ()
        {
            _action.Invoke ();
        }

        public void RefreshFinished ()
        {
        }

    }
}
