/*
 * Adds item-based paging to Android's horizontal scroll view. OnTouch moves ActiveItem, whose
 * setter raises Snapped, and SmoothScrollTo then turns the item index into a pixel offset through
 * OffsetForItem and scrolls there. ScrollFactor, ActiveItemForFactor and ScrollFactorForHighlight
 * read the current ScrollX back into item terms. OnInterceptTouchEvent and OnScrollChanged report
 * raw touch and scroll activity through the Touched and Scrolled events. The fields activeItem,
 * scrollTo and start are shared by these paths, so an index written by ScrollTo or SmoothScrollTo
 * changes what the next swipe steps from.
 */
using System;
using Events.Android.Controls;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Graphics;
using Java.Lang;
using Android.Animation;

namespace Events.Android
{
    /// <summary>
    /// Horizontal scroll view that snaps to fixed-width items: on touch up it compares the raw X at
    /// the first move (at the press, for a gesture without a move) with the raw X at release and
    /// steps ActiveItem by at most one.
    /// </summary>
    public class SnappingHorizontalScrollView
        : HorizontalScrollView
            , View.IOnTouchListener
            , GestureDetector.IOnGestureListener
            , Utils.IDebuggable
    {
        private event EventHandler<ScrollChangedEventArgs> scrolledHandler;
        public event EventHandler<ScrollChangedEventArgs> Scrolled
        {
            add { scrolledHandler += value; }
            remove { scrolledHandler -= value; }
        }

        private event EventHandler<Events.Android.Controls.ScrollViewWithScrolledEvent.TouchEventArgs> touchedHandler;
        public event EventHandler<Events.Android.Controls.ScrollViewWithScrolledEvent.TouchEventArgs> Touched
        {
            add { touchedHandler += value; }
            remove { touchedHandler -= value; }
        }

        private event EventHandler<SnappedEventArgs> snappedHandler;
        public event EventHandler<SnappedEventArgs> Snapped
        {
            add { snappedHandler += value; }
            remove { snappedHandler -= value; }
        }

        private static int SWIPE_MIN_DISTANCE = 70;
        private static int SWIPE_THRESHOLD_VELOCITY = 80;
        /// <summary>
        /// Divides ItemWidth to give the swipe threshold in OnTouch. For example, an ItemWidth of
        /// 400 gives 400 / 40 = 10 px of finger travel, and an ItemWidth under 40 gives 0, so any
        /// travel at all counts.
        /// </summary>
        private static int SWIPE_PAGE_ON_FACTOR = 40;
        /// <summary>
        /// True between gestures. The first Move of a gesture clears it after recording the
        /// reference X, and a snapping Up sets it back.
        /// </summary>
        private bool start = true;
        private GestureDetector gestureDetector;

        private int scrollTo;
        private int activeItem;
        private float prevScrollX;
        private int itemWidth;
        private float currentScrollX;
        /// <summary>
        /// Lets the Up handler tell whether the ActiveItem setter already ran, and so already
        /// raised Snapped, during this release.
        /// </summary>
        private bool activeItemChanged = false;
        private bool _isSmoothingRightNow;
        private int _x;
        private float _factor;

        private bool isScrollingEnabled = true;

        public sealed class SnappedEventArgs : EventArgs
        {
            public SnappedEventArgs(int index)
            {
                ActiveIndex = index;
            }

            public int ActiveIndex { get; private set; }
        }

        public SnappingHorizontalScrollView(Context context)
            : base(context)
        {
            Initialize();
        }

        public SnappingHorizontalScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public SnappingHorizontalScrollView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public SnappingHorizontalScrollView(Context context, int maxItem, int itemWidth)
            : base(context)
        {
            // Both are stored before Initialize, which resets ActiveItem to 0.
            this.MaxItem = maxItem;
            this.ItemWidth = itemWidth;

            Initialize();
        }

        public bool SnappingEnabled { get; set; }
        public bool FixedX { get; set; }
        public int MaxItem { get; set; }
        public int Margin { get; set; }

        public int ActiveItem
        {
            get
            {
                return activeItem;
            }
            // Every assignment raises Snapped with the new index, even when the index is
            // unchanged. ScrollTo and SmoothScrollTo write the backing field instead and raise
            // nothing.
            private set
            {
                activeItemChanged = true;
                activeItem = value;
                EventHandler<SnappedEventArgs> handler = snappedHandler;
                if (handler != null)
                    handler(this, new SnappedEventArgs(activeItem));
            }
        }

        public int ItemWidth
        {
            get { return itemWidth; }
            set { itemWidth = value; }
        }

        public bool ScrollingEnabled
        {
            get { return isScrollingEnabled; }
            set { isScrollingEnabled = value; }
        }

        private void Initialize()
        {
            gestureDetector = new GestureDetector(this);
            this.SetOnTouchListener(this);
            // Runs during construction, before any Snapped subscriber can attach, so it only sets
            // the index to 0 and marks it changed.
            ActiveItem = 0;
        }

        public bool TouchEventsDisabled
        {
            get;
            set;
        }

        #region IOnTouchListener implementation
        public bool OnTouch(View v, MotionEvent e)
        {
            // Returning false leaves the touch to the base scroll view, so there is no snapping
            // and this method raises no Touched events.
            if (TouchEventsDisabled)
                return false;
            // If the user swipes
            bool consumed = false;
            // RawX is in screen coordinates, so the comparison at Up measures finger travel rather
            // than content scrolling.
            int x = (int)e.RawX;

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    SmoothingRightNow = false;
                    this.prevScrollX = x;
                    InvokeTouched(true);
                    break;
                case MotionEventActions.Move:
                    SmoothingRightNow = false;
                    InvokeTouched(true);

                    // Only the first Move overwrites the X recorded at Down, so the swipe is
                    // measured from where dragging began.
                    if (this.start)
                    {
                        this.prevScrollX = x;
                        this.start = false;
                    }
                    break;
                case MotionEventActions.Cancel:
                    InvokeTouched(false);
                    break;
                case MotionEventActions.Up:
                    activeItemChanged = false;
                    InvokeTouched(false);
                    if (SnappingEnabled)
                    {
                        this.start = true;
                        this.currentScrollX = x;

                        // Worked case: with ItemWidth 400 the threshold is 10. A finger going from
                        // 300 to 250 gives 300 - 250 = 50 > 10, so ActiveItem steps up unless it
                        // is already MaxItem - 1. A 5 px move either way keeps the index and just
                        // scrolls back to it.
                        int threshold = ItemWidth / SWIPE_PAGE_ON_FACTOR;
                        // X decreasing means the finger moved left, which selects the next item. X
                        // increasing selects the previous item. At either end the index stays
                        // where it is.
                        if (prevScrollX - currentScrollX > threshold)
                        {
                            if (ActiveItem < MaxItem - 1)
                                ActiveItem += 1;
                        }
                        else if (currentScrollX - prevScrollX > threshold)
                        {
                            if (ActiveItem > 0)
                                ActiveItem -= 1;
                        }
                        else
                        {
                            SmoothScrollTo(activeItem);
                        }

                        global::Android.Util.Log.Debug("Swipe", "ActiveItem = {0}", ActiveItem);

                        // Passing no factor animates to the item's offset and sets
                        // SmoothingRightNow.
                        SmoothScrollTo(activeItem);
                        // If neither branch changed the index, assigning it to itself still raises
                        // Snapped. This way subscribers get exactly one Snapped per snapping
                        // release.
                        if (!this.activeItemChanged)
                        {
                            ActiveItem = activeItem;
                        }
                        // Returning true consumes the release, so the base view's own touch
                        // handling does not run for it.
                        return true;
                    }
                    break;
            }
            // Every other event returns false, so the base HorizontalScrollView still drags the
            // content while the finger moves.
            return false;
        }

        public bool Snapping
        {
            get
            {
                // Mirrors start. With SnappingEnabled off, nothing resets it, so it stays false
                // after the first drag.
                return start;
            }
        }

        private void InvokeTouched(bool touched)
        {
            EventHandler<ScrollViewWithScrolledEvent.TouchEventArgs> handler = touchedHandler;
            if (handler != null)
                handler(this, new ScrollViewWithScrolledEvent.TouchEventArgs(touched));
        }

        #endregion

        #region IOnGestureListener implementation

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        #endregion

        #region **** IDebuggable ****

        void Events.Android.Utils.IDebuggable.PrintDebugInfo(Events.Android.Utils.IDebugBuffer builder)
        {
            // A count of -1 stands for no subscriber attached.
            builder.AddDebugEntry(string.Format("{0}: Scrolled count = {1}", "SnappingHorizontalScrollView", scrolledHandler == null ? -1 : scrolledHandler.GetInvocationList().Length));
            builder.AddDebugEntry(string.Format("{0}: Touched count = {1}", "SnappingHorizontalScrollView", touchedHandler == null ? -1 : touchedHandler.GetInvocationList().Length));
            builder.AddDebugEntry(string.Format("{0}: Snapped count = {1}", "SnappingHorizontalScrollView", snappedHandler == null ? -1 : snappedHandler.GetInvocationList().Length));
        }

        #endregion

        public bool SmoothingRightNow
        {
            get { return _isSmoothingRightNow; }
            set 
            { 
                _isSmoothingRightNow = value;
            }
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            // The base runs first, so ScrollX already reflects l when Scrolled handlers call
            // ScrollFactor.
            base.OnScrollChanged(l, t, oldl, oldt);
            EventHandler<ScrollChangedEventArgs> handler = scrolledHandler;
            if (handler != null)
                handler(this, new ScrollChangedEventArgs(l, t, oldl, oldt));
        }

        #region IOnGestureListener implementation

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return false;
        }

        /// <summary>
        /// Pixel offset of item i. The first item is at 0, and every other item is at i * ItemWidth
        /// - Margin. With ItemWidth 300 and Margin 20, item 2 sits at 580.
        /// </summary>
        private int OffsetForItem(int i)
        {
            var x = scrollTo;
            if (i == 0) x = 0;
            else
            {
                x = i * ItemWidth;
                x -= Margin;
            }
            return x;
        }

        /// <summary>
        /// Like OffsetForItem but 2dp further left and without Margin. considerMargin adds Margin
        /// back, less another 2dp.
        /// </summary>
        private int OffsetForHighlight(int i, bool considerMargin = false)
        {
            var x = scrollTo;
            if (i == 0) x = -(int)Events.Android.Controls.DimensionCalculator.Instance.PixelsFromDP(2);
            else
            {
                x = i * ItemWidth - (int)Events.Android.Controls.DimensionCalculator.Instance.PixelsFromDP(2);
                if (considerMargin) x += Margin - (int)Events.Android.Controls.DimensionCalculator.Instance.PixelsFromDP(2);
            }
            return x;
        }

        /// <summary>
        /// Fraction of the way ScrollX has moved from the active item's highlight offset toward the
        /// next item's, and 0 when exactly on it. Example: ItemWidth 300, 2dp as 4 px, ActiveItem 1
        /// gives v = 296 and a next offset of 596, so ScrollX 446 gives 150 / 300 = 0.5. Positions
        /// left of v give negative values.
        /// </summary>
        public float ScrollFactorForHighlight()
        {
            var v = OffsetForHighlight(ActiveItem);
            var t = ScrollX;

            if (t != v)
            {
                if (ActiveItem < MaxItem)
                {
                    float x0 = OffsetForHighlight(ActiveItem + 1), dx = x0 - v;
                    if (dx == 0) return 0.0f;

                    // t - v is an int but dx is a float, so this is floating-point division.
                    return (t - v) / dx;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns the active item when ScrollX has reached its offset, and the item before it
        /// while the view sits left of that offset.
        /// </summary>
        public int ActiveItemForFactor()
        {
            var xOfSelectedItem = OffsetForItem(ActiveItem);
            var coord = ScrollX;

            if (coord >= xOfSelectedItem)
            {
                return ActiveItem;
            }
            // if coord < x
            return ActiveItem - 1;
        }

        /// <summary>
        /// Fraction of the way between two neighbouring item offsets. At or right of the active
        /// item it measures toward ActiveItem + 1. Left of it, it measures from ActiveItem - 1
        /// toward ActiveItem, matching the index ActiveItemForFactor returns.
        /// </summary>
        public float ScrollFactor()
        {
            var x = OffsetForItem(ActiveItem);
            var coord = ScrollX;

            // when we are going to next
            if (coord >= x)
            {
                if (ActiveItem < MaxItem)
                {
                    float x0 = OffsetForItem(ActiveItem + 1), dx = x0 - x;
                    if (dx == 0) return 0.0f;
                    return (coord - x) / dx;
                }
                return 0;
            }
                // when we return to init
            else if (coord < x)
            {
                // Example: ItemWidth 300, Margin 20, ActiveItem 2 at 580 and ScrollX 430. The base
                // is item 1 at 280 and the next is at 580, so (430 - 280) / 300 = 0.5.
                var activeItemNext = ActiveItem - 1;
                x = OffsetForItem(activeItemNext);

                if (activeItemNext < MaxItem)
                {
                    float x0 = OffsetForItem(activeItemNext + 1), dx = x0 - x;
                    if (dx == 0) return 0.0f;
                    return (coord - x) / dx;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Takes an item index, not pixels. It jumps at once to that item's offset, updates the
        /// index field without raising Snapped, and sets SmoothingRightNow.
        /// </summary>
        public void ScrollTo(int x)
        {
            activeItem = x;
            scrollTo = OffsetForItem(x);
            _x = x;
            SmoothingRightNow = true;
            base.ScrollTo(scrollTo, 0);
        }

        /// <summary>
        /// factor places the target between item x and x + 1. With ItemWidth 300 and Margin 20, x =
        /// 1 and factor 0.5 give 280 + 300 * 0.5 = 430.
        /// </summary>
        public void SmoothScrollTo(int x, float factor = 0)
        {
            activeItem = x;
            scrollTo = OffsetForItem(x);
            var nextItem = OffsetForItem(x+1);
            scrollTo = (int)((float)scrollTo+(nextItem - scrollTo)*factor);
            _x = x;
            _factor = factor;

            // Only an exact zero factor animates. Any other factor jumps immediately and leaves
            // SmoothingRightNow false.
            if (factor == 0.0f)
            {  
                SmoothingRightNow = true;
                base.SmoothScrollTo(scrollTo, 0);
            }
            else 
            {
                SmoothingRightNow = false;
                base.ScrollTo(scrollTo, 0);
                UpdateHighlightPosition(activeItem, factor, false, false);
            }
        }

        [Obsolete("Highlight removed")]
        public void UpdateHighlightPosition(int x, float factor, bool animate = false, bool smoothingRightNow = false)
        {

        }

        #endregion

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return false;
        }

        #region IOnGestureListener implementation

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            switch (ev.Action)
            {
                case MotionEventActions.Down:
                    {
                        // On press, asks the parent not to intercept the rest of this gesture, so
                        // an enclosing scrolling parent cannot take over the horizontal drag.
                        Parent.RequestDisallowInterceptTouchEvent(true);   
                        break;
                    }
                case MotionEventActions.Move:
                    {
                        // With scrolling disabled, a Move is never intercepted here, which leaves
                        // the drag to the child views.
                        if (!ScrollingEnabled) return false;
                        break;
                    }
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    {
                        // Up and Cancel passing through interception raise Touched(false) here as
                        // well, so a gesture handled by a child still reports its end.
                        InvokeTouched(false);
                        break;
                    }
            }
            var hsv = base.OnInterceptTouchEvent (ev);
            return hsv;
        }
        #endregion
    }
}
