/*
 * Data for a confirmation dialog: a title, a message, two button labels, and callbacks for success
 * and cancel.
 */
using System;

namespace Events.PlatformBridge
{
    public struct Confirmation
    {
        public string Title;
        public string Message;
        public string PositiveButtonText;
        public string NegativeButtonText;

        public Action SuccessCallback;
        public Action CancelCallback;
    }
}
