/*
 * Routes touches between this layout's children and the hosting main menu activity. While the host
 * says the app is not loaded, every event is intercepted, so children receive nothing. A Down
 * inside the left edge strip, or a clear leftward drag seen in OnTouchEvent, marks the gesture as
 * a menu touch. From then on each event is forwarded to Host.HandleTouch until Up clears the
 * flags. _isMenuTouchEvent links interception to touch handling, and previousX/previousY carry the
 * last position from one event to the next.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Events.Android.Views;

namespace Events.Android.Controls
{
    public class MenuAnimatedFrameLayout : FrameLayout
    {
        /// <summary>
        /// Set by a Down in GestureHandlingRegion or by a leftward swipe, and cleared only on Up in
        /// OnTouchEvent.
        /// </summary>
        private volatile bool _isMenuTouchEvent;
        private bool _isSwipeToLeft;
        /// <summary>
        /// Minimum horizontal movement between two events, in raw pixels rather than dp, that
        /// counts as a swipe.
        /// </summary>
        private const int SWIPE_THRESHOLD = 10;
        /// <summary>
        /// float.MinValue means there is no previous point yet in the current gesture.
        /// </summary>
        float previousX = float.MinValue;
        float previousY = float.MinValue;


        public MenuAnimatedFrameLayout (Context context) : base (context)
        {
            Initioalize ();
        }
        
        public MenuAnimatedFrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Initioalize ();
        }
        
        public MenuAnimatedFrameLayout (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            Initioalize ();
        }

        private void Initioalize ()
        {
            // Covers the left 12 dp of the layout over its full height, because the bottom is
            // float.MaxValue.
            GestureHandlingRegion = new RectF (0, 0, DimensionCalculator.Instance.PixelsFromDP (12), float.MaxValue);
        }

        MainMenuView Host
        {
            // The context must be a MainMenuView, or this cast throws.
            get{ return (MainMenuView)Context; }
        }

        public RectF GestureHandlingRegion{ get; private set; }

        public override bool OnInterceptTouchEvent (MotionEvent ev)
        {
            if (!Host.IsAppLoaded)
                return true;
            
            switch (ev.Action) {
            case MotionEventActions.Down:
                var x = ev.GetX ();
                var y = ev.GetY ();
                if (GestureHandlingRegion.Contains (x, y))
                    _isMenuTouchEvent = true;
                break;
            }
            // Once the flag is set, returning true makes the rest of the gesture go to this
            // layout's OnTouchEvent instead of the children.
            return _isMenuTouchEvent || base.OnInterceptTouchEvent (ev);
        }

        private void setIsSwipeToLeft (MotionEvent ev)
        {
            
            // The first event of a gesture only records its position and returns, leaving
            // _isSwipeToLeft unchanged.
            if (previousX == float.MinValue || previousY == float.MinValue) {
                previousX = ev.GetX ();
                previousY = ev.GetY ();
                return;
            }
            
            var deltaY = ev.GetY () - previousY;
            var deltaX = ev.GetX () - previousX;
            previousX = ev.GetX ();
            previousY = ev.GetY ();

            // The swipe must be mostly horizontal and larger than the threshold. For example, a
            // delta of (-15, 4) sets the flag, and (8, 1) clears it.
            if (Math.Abs (deltaX) > Math.Abs (deltaY) && Math.Abs (deltaX) > SWIPE_THRESHOLD) {
                if (deltaX <= 0)
                    //COVERED CASE IN WHICH THE USER MAY UNLOCK THE PANE BY MOVING HIS FINGER TO THE RIGHT
                    _isSwipeToLeft = true;
                else
                    _isSwipeToLeft = false;
            } else {
                _isSwipeToLeft = false;
            }
            
            // On Up the sentinel is restored, so the next gesture starts without a previous point.
            switch (ev.Action) {
                case MotionEventActions.Up:
                    previousX = float.MinValue;
                    previousY = float.MinValue;
                    break;
            }
        }


        public override bool OnTouchEvent (MotionEvent ev)
        {
            // Called first so the swipe direction is known before deciding whether the host gets
            // this event.
            setIsSwipeToLeft (ev);

            if(_isSwipeToLeft)
                _isMenuTouchEvent = true;
            
            if (_isMenuTouchEvent)
                Host.HandleTouch (ev);                

            // This reset happens after the Up event itself has already been forwarded to the host.
            switch (ev.Action) {                
            case MotionEventActions.Up:
                _isMenuTouchEvent = false;
                _isSwipeToLeft = false;
                break;
            }

            // Non-menu touches still get the FrameLayout's default handling.
            if (!_isMenuTouchEvent)
                base.OnTouchEvent (ev);

            // Always claims the event so this layout keeps receiving the rest of the gesture.
            return true;
        }
    }
}
