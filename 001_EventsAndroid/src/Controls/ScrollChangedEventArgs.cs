/*
 * Carries one scroll change as two ScrollOrigin values, current and previous, built from the
 * constructor's arguments in the order left, top, oldLeft, oldTop.
 */
using System;
using Events.Android.Utils;

namespace Events.Android.Controls
{
    public sealed class ScrollChangedEventArgs : EventArgs
    {
        public ScrollChangedEventArgs(int left, int top, int oldLeft, int oldTop)
        {
            CurrentOrigin = new ScrollOrigin {Horizontal = left, Vertical = top};
            PreviousOrigin = new ScrollOrigin {Horizontal = oldLeft, Vertical = oldTop};
        }
        
        public ScrollOrigin CurrentOrigin { get; private set; }
        public ScrollOrigin PreviousOrigin { get; private set; }

        /// <summary>
        /// Shared instance with every coordinate at zero.
        /// </summary>
        public static readonly ScrollChangedEventArgs Empty = new ScrollChangedEventArgs(0,0,0,0);
    }
}
