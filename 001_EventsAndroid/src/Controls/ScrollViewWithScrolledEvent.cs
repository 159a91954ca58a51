/*
 * Republishes a ScrollView's scroll changes, flings, touch state and end of scrolling as .NET
 * events, and can stop intercepting touches. The public events forward subscriptions to private
 * backing delegates, which the debug printer also counts. When a finger lifts, a poller compares
 * ScrollY every 100 ms until two readings match, then raises ScrollStopped. Touch state is
 * reported from both the intercept path and the touch path, so one gesture can raise Touched
 * several times.
 */
using System;
using Android.Content;
using Android.Text.Method;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using Events.Android.Utils;

namespace Events.Android.Controls
{
    public class ScrollViewWithScrolledEvent : ScrollView, IDebuggable
    {
        /// <summary>
        /// Each raise copies the delegate to a local and null-checks it, so no handler runs when
        /// nothing is subscribed.
        /// </summary>
        event EventHandler<ScrollChangedEventArgs> ScrolledEvent;
        event EventHandler<TouchEventArgs> TouchedEvent;
        event EventHandler<FlingEventArgs> FlingerEvent;
        event EventHandler ScrollStoppedEvent;

        /// <summary>
        /// The ScrollY seen at the previous poll of the scroll-stop check.
        /// </summary>
        int initialPosition;

        /// <summary>
        /// Delay between scroll-stop polls, in milliseconds.
        /// </summary>
        const int checkDelay = 100;

        /// <summary>
        /// Read only in OnInterceptTouchEvent. Touches that land on this view itself still reach
        /// OnTouchEvent when this is false.
        /// </summary>
        bool _enableScrolling = true;

        public ScrollViewWithScrolledEvent (Context context) : base (context)
        {
            Initialize ();
        }

        public ScrollViewWithScrolledEvent (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Initialize ();
        }

        public ScrollViewWithScrolledEvent (Context context, IAttributeSet attrs, int defStyle)
            : base (context, attrs, defStyle)
        {
            Initialize ();
        }

        public event EventHandler<ScrollChangedEventArgs> Scrolled
        {
            add { ScrolledEvent += value; }
            remove { ScrolledEvent -= value; }
        }

        public event EventHandler<TouchEventArgs> Touched
        {
            add { TouchedEvent += value; }
            remove { TouchedEvent -= value; }
        }

        public event EventHandler<FlingEventArgs> FlingEvent
        {
            add { FlingerEvent += value; }
            remove { FlingerEvent -= value; }
        }

        public event EventHandler ScrollStopped
        {
            add { ScrollStoppedEvent += value; }
            remove { ScrollStoppedEvent -= value; }
        }

        void Initialize ()
        {
            
        }

        public bool EnableScrolling
        {
            set { _enableScrolling = value; }
            get { return _enableScrolling; }
        }

        protected override void OnScrollChanged (int l, int t, int oldl, int oldt)
        {
            // The base call runs first, then handlers get the new left/top followed by the old
            // left/top.
            base.OnScrollChanged (l, t, oldl, oldt);
            var handler = ScrolledEvent;
            if (handler != null)
                handler (this, new ScrollChangedEventArgs (l, t, oldl, oldt));
        }

        public override void Fling (int velocityY)
        {
            // The handler is raised after the base view has started the fling, carrying the same
            // vertical velocity.
            base.Fling (velocityY);
            var handler = FlingerEvent;
            if(handler != null)
                handler (this, new FlingEventArgs (velocityY));
        }

        void ScrollerTask ()
        {
            var newPosition = ScrollY;
            // A fling that is still moving changes ScrollY between polls. For example, 300 then
            // 420 reschedules, and 420 then 420 raises ScrollStopped. If nothing moved after the
            // finger lifted, the first poll raises it 100 ms after Up.
            if (initialPosition - newPosition == 0) {
                // has stopped
                var handler = ScrollStoppedEvent;
                if (handler != null)
                    handler (this, System.EventArgs.Empty);
            } else {
                initialPosition = ScrollY;
                PostDelayed (() => {
                    ScrollerTask ();
                }, checkDelay);
            }
        }

        /// <summary>
        /// Carries the vertical velocity passed to Fling.
        /// </summary>
        public sealed class FlingEventArgs : System.EventArgs
        {
            public FlingEventArgs (int velocityY)
            {
                VelocityY = velocityY;
            }

            public int VelocityY { get; private set; }
        }

        /// <summary>
        /// IsTouched is true for Down and Move and false for Up and Cancel.
        /// </summary>
        public sealed class TouchEventArgs : System.EventArgs
        {
            public TouchEventArgs (bool isTouched)
            {
                IsTouched = isTouched;
            }

            public bool IsTouched { get; private set; }
        }

        private void StartScrollerTask ()
        {
            // Records the starting position and schedules the first poll. Each Up starts its own
            // polling chain.
            initialPosition = ScrollY;
            PostDelayed (() => {
                ScrollerTask ();
            }, checkDelay);
        }

        public override bool OnTouchEvent (global::Android.Views.MotionEvent e)
        {
            // Up is handled before the switch, so polling starts even though Up also reports
            // IsTouched false.
            if (e.Action == global::Android.Views.MotionEventActions.Up)
                StartScrollerTask ();
            switch (e.Action) {
            case global::Android.Views.MotionEventActions.Down:
            case global::Android.Views.MotionEventActions.Move:
                InvokeTouched (true);
                break;
            case global::Android.Views.MotionEventActions.Up:
            case global::Android.Views.MotionEventActions.Cancel:
                InvokeTouched (false);
                break;
            }
            // Scrolling itself is left to the base ScrollView, and its result is returned.
            return base.OnTouchEvent (e);
        }

        private void InvokeTouched (bool touched)
        {
            var handler = TouchedEvent;
            if (handler != null)
                handler (this, new TouchEventArgs (touched));
        }

        public override bool OnInterceptTouchEvent (global::Android.Views.MotionEvent ev)
        {
            // When scrolling is disabled, returning false leaves the gesture with the children and
            // raises no Touched event.
            if (!EnableScrolling)
                return false;
            switch (ev.Action) {
            case global::Android.Views.MotionEventActions.Down:
            case global::Android.Views.MotionEventActions.Move:
                InvokeTouched (true);
                break;
            case global::Android.Views.MotionEventActions.Up:
            case global::Android.Views.MotionEventActions.Cancel:
                InvokeTouched (false);
                break;
            }
            var result = base.OnInterceptTouchEvent (ev);
            // Once the base view claims the drag, ancestors are told not to intercept, so an outer
            // scrolling container cannot take the gesture back.
            if (result)
                //Steal it
                Parent.RequestDisallowInterceptTouchEvent (true);
            return result;
        }

        void IDebuggable.PrintDebugInfo (IDebugBuffer builder)
        {
            // A count of -1 means the backing delegate is null, that is, no subscribers. After the
            // four counts, each Touched subscriber's target and method name are listed.
            builder.AddDebugEntry (string.Format ("{0}: Scrolled count = {1}", "ScrollViewWithScrolledEvent",
                ScrolledEvent == null ? -1 : ScrolledEvent.GetInvocationList ().Length));
            builder.AddDebugEntry (string.Format ("{0}: Touched count = {1}", "ScrollViewWithScrolledEvent",
                TouchedEvent == null ? -1 : TouchedEvent.GetInvocationList ().Length));
            builder.AddDebugEntry (string.Format ("{0}: FlingEvent count = {1}", "ScrollViewWithScrolledEvent",
                FlingerEvent == null ? -1 : FlingerEvent.GetInvocationList ().Length));
            builder.AddDebugEntry (string.Format ("{0}: ScrollStopped count = {1}", "ScrollViewWithScrolledEvent",
                ScrollStoppedEvent == null ? -1 : ScrollStoppedEvent.GetInvocationList ().Length));
            if (TouchedEvent != null)
                foreach (var item in TouchedEvent.GetInvocationList()) {
                    builder.AddDebugEntry (string.Format ("Touched delegate: target={0}, method={1}",
                        item.Target,
                        item.Method.Name));
                }
        }
    }
}
