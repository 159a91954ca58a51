/*
 * Adapts a QBAction delegate to the IQBCallback interface so that completion calls reach managed
 * code; both OnComplete overloads pass only the Result to the delegate.
 */
using System;
using Com.Quickblox.Core;
using Com.Quickblox.Core.Result;
using QuickBlox.Core;

namespace Events.Android.Services.Chat
{
    internal class QBActionCallback : Java.Lang.Object, IQBCallback
    {
        private readonly QBAction _action;

        public QBActionCallback(QBAction action)
        {
            // Rejecting null here means OnComplete never invokes a missing delegate.
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            _action = action;
        }

        public void OnComplete(Result result, Java.Lang.Object p1)
        {
            OnComplete(result);
        }

        public void OnComplete(Result result)
        {
            _action(result);
        }

        public static explicit operator QBActionCallback(QBAction action)
        {
            return new QBActionCallback(action);
        }
    }
}
