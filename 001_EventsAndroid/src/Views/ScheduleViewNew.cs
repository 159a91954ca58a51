/*
 * ViewGroup that places schedule items at absolute positions taken from each node's Rect, creating
 * views only for nodes the adapter reports for the current Viewport. FillView asks the adapter for
 * nodes and recycles off-screen children into per-view-type stacks. It then binds views to the new
 * nodes and queues each render on a single-threaded task factory, posting the result back to the
 * UI thread. Each node's ViewState moves from None to Prerendering to Rendered. During a fling it
 * stops at Prerendered, and those nodes are rendered when the fling ends. OnLayout adds day
 * headers once per adapter. The owner must set Viewport and then call Update as scrolling
 * proceeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Events.Android.Views;
using Events.Services;
using ValueAnimator = Android.Animation.ValueAnimator;
using View = Android.Views.View;

namespace Events.Android.Views
{
    using Events.Android.Controls;
    using Events.Android.Controls.Adapters;
    using Events.Domain;

    public sealed class ScheduleViewNew : ViewGroup
    {
        private ScheduleAdapter _adapter;

        /// <summary>
        /// Visible area in content coordinates; it is compared directly against node rectangles
        /// when choosing items and recycling views.
        /// </summary>
        private Rect _viewport;

        private bool _isFlingActive;
        private bool _isTouched;

        public ScheduleViewNew (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        public ScheduleViewNew (Context context) : base(context)
        {
            Init();
        }

        public ScheduleViewNew (Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ScheduleViewNew (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }
        
        public global::Android.App.Activity Activity { get; set; }
        
        /// <summary>
        /// Used by OnLayout to inflate day headers inside a binding context, so it must be set
        /// before the first layout with an adapter.
        /// </summary>
        public IBindingInflater Infalter { get; set; }

        public void Init()
        {
            HeaderViews = new List<DayHeaderView>();
        }
        
        /// <summary>
        /// Read by queued render tasks, which wait 100 ms before rendering while this is true.
        /// </summary>
        public bool IsTouched
        {
            get
            {
                return _isTouched;
            }
            set
            {
                if (_isTouched != value)
                {
                    _isTouched = value;
                    if (!value)
                    {
                        return;
                    }
                }
            }
        }
        

        public void LoadAheadOfTime()
        {
        }
        
        /// <summary>
        /// A change from true to false renders every visible node that was left Prerendered during
        /// the fling.
        /// </summary>
        public bool IsFlingActive
        {
            get
            {
                return _isFlingActive;
            }
            set
            {
                if (value != _isFlingActive)
                {
                    _isFlingActive = value;
                    if (!_isFlingActive)
                    { // fling end?
                        RenderIncompleteViews();
                    }
                }
            }
        }
        
        /// <summary>
        /// With onlyPrerendered, FillView picks only nodes that already have views, so it queues
        /// their rendering without binding new views.
        /// </summary>
        private void RenderIncompleteViews()
        {
            FillView(onlyPrerendered: true);
        }
        
        #region Dispose & errorhandling
        
        /// <summary>
        /// The teardown runs only when an adapter is set: the adapter is reset and disposed, and
        /// the header and inflater references are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Adapter != null)
            {
                Adapter.Reset();
                Adapter.Dispose();
                Adapter = null;
                Headers = null;
                HeaderViews = null;
                Infalter = null;
            }
            base.Dispose(disposing);
        }
        
        #endregion
        
        #region Updating & viewport
        
        /// <summary>
        /// With no children, the view is filled and positioned at once. After that it refills only
        /// when the viewport has moved more than 10 px on either axis since the last refill, or its
        /// top is negative. For example, the first call with Top 0 compares against -500, so it
        /// refills and records 0.
        /// </summary>
        public void Update()
        {
            if (ChildCount == 0)
            {
                FillView(true);
                PositionItems(); // this will fill in items if needed
                this.RequestLayout();
            }

            if (Math.Abs(_viewport.Top - _oldY) > 10 || Math.Abs(_viewport.Left - _oldX) > 10 || _viewport.Top < 0)
            {
                if (ChildCount != 0)
                {
                    FillView();
                    _oldY = _viewport.Top;
                    _oldX = _viewport.Left;
                }
            }
        }
    
        /// <summary>
        /// The -500 starting values make the first movement check in Update pass.
        /// </summary>
        private int _oldY = -500;
        private int _oldX = -500;
        
        public Rect Viewport
        {
            get { return _viewport; }
            set { _viewport = value; }
        }

        public List<DayHeader> Headers
        {
            get; set;
        }

        public List<DayHeaderView> HeaderViews
        {
            get;
            set;
        }

        /// <summary>
        /// Assigning an adapter clears all children and headers, resets _tracksAdded so OnLayout
        /// re-adds headers, and builds one empty recycling stack per view type. Assigning null
        /// drops the stacks entirely.
        /// </summary>
        public ScheduleAdapter Adapter
        {
            get
            {
                return _adapter;
            }
            set
            {
                HeaderViews = new List<DayHeaderView>();
                _adapter = value;
                if (value == null)
                {
                    CachedViewsArray = null;
                    RemoveAllViews();
                    return;
                }

                _tracksAdded = false;

                CachedViewsArray = new Stack<View>[_adapter.ViewTypeCount];
                for (var i = 0; i < _adapter.ViewTypeCount; i++)
                {
                    CachedViewsArray[i] = new Stack<View>();
                }

                RemoveAllViews();
            }
        }

        #endregion
        
        #region Filling
        
        /// <summary>
        /// Picks children whose node rect misses the Viewport, skipping track titles and day
        /// headers. At most 75% of count are recycled: count 10 gives 7 after truncating 7.5, and
        /// the default 0 recycles none.
        /// </summary>
        private void ClearInvisbileViews(int count = 0)
        {
            Events.Services.Log.Debug("ScheduleViewNew", "ChildCount: {0}", ChildCount);
            var invisibleViews = new List<ScheduledEventView>();
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i) as ScheduledEventView;
                if (child is TrackTitleView || child is DayHeaderView)
                {
                    continue;
                }
                if (!Rect.Intersects(child.Node.Rect.ToRect(), Viewport))
                {
                    invisibleViews.Add(child);
                }
            }

            invisibleViews = invisibleViews.Take((int) (count*0.75f)).ToList();

            foreach (var child in invisibleViews)
            {
                // Detached rather than removed, so the view can be reattached from the stack
                // without being recreated.
                DetachViewFromParent(child);
                // The stack is chosen from the node's view type, so this must happen before
                // child.Node is cleared below.
                var stack = CachedViewsArray[_adapter.GetItemViewType(child.Node)];
                stack.Push(child);
                if (child.Node != null && child.Node.Model != null)
                {
                    // Clearing View and resetting to None lets FillView bind a fresh view when the
                    // node becomes visible again.
                    child.Node.Model.View = null;
                    child.Node.Model.ViewState = ViewState.None;
                }
                else
                {
                    Events.Services.Log.Debug("RR", "crash fixed");
                }
                child.Node = null;
            }
        }
        
        /// <summary>
        /// Returns true when at least one node was processed. cap, when positive, limits how many
        /// nodes are handled in one call.
        /// </summary>
        private bool FillView(bool layout = false, int cap = -1, bool onlyPrerendered = false, bool loadAhead = false)
        {
            if (_adapter == null)
            {
                return false;
            }

            IEnumerable<Node> newItems = null;
            if (loadAhead)
            {
                newItems = _adapter.ModelsToAddForRectNew(Viewport.ToNodeRect());
            }
            else
            {
                newItems = _adapter.ModelsToAddForRectNew(Viewport.ToNodeRect());
            }
            
            // Normally only nodes with no view (None) are taken. After a fling, only those left at
            // Prerendered are taken.
            if (onlyPrerendered)
            {
                newItems = newItems.Where(vm => vm.Model.ViewState == ViewState.Prerendered);
            }
            else
            {
                newItems = newItems.Where(vm => vm.Model.ViewState == ViewState.None);
            }
            if (cap > 0)
            {
                newItems = newItems.Take(cap);
            }

            if (!newItems.Any())
            {
                return false;
            }

            // newItems is a deferred query, so Any, Count and the foreach below each re-run the
            // adapter query and the state filter.
            ClearInvisbileViews(newItems.Count());

            foreach (var node in newItems)
            {
                // Only nodes without a view get one, reusing a recycled view of the same type when
                // the stack is not empty, or passing null otherwise.
                if (node.Model.ViewState == ViewState.None)
                {
                    var viewForThisType = CachedViewsArray[_adapter.GetItemViewType(node)];
                    var viewToReuse = !viewForThisType.Any() ? null : viewForThisType.Pop();
                    var newView = _adapter.ViewForItem(node, viewToReuse, this);
                    node.Model.View = newView;
                    AddAndMeasureChild(newView);
                }

                if (node.Model.ViewState != ViewState.Rendered)
                {
                    if (!IsFlingActive)
                    {
                        node.Model.ViewState = ViewState.Prerendering;
                        // The factory runs on a one-thread scheduler, so queued renders execute
                        // one at a time in queue order.
                        var task = _factory.StartNew(() =>
                        {
                            if (IsTouched)
                            {
                                Task.Delay(100).Wait();
                            }
                            var view = node.Model.View as ScheduledEventView;
                            // The view may have been recycled to another node, or the state reset,
                            // before this task runs. In that case the render is skipped.
                            if (view.Node == node && node.Model.ViewState == ViewState.Prerendering)
                            {
                                var render = view.Render(node.Model);
                                // Update changes widgets, so it is posted to the UI thread. The
                                // checks are repeated there because recycling can happen between
                                // the render and the post.
                                this.Post(new Action(() =>
                                {
                                    if (view.Node == node && node.Model != null && node.Model.ViewState == ViewState.Prerendering)
                                    {
                                        view.Update(render);
                                        node.Model.ViewState = ViewState.Rendered;
                                    }
                                }));
                            }
                        });
                    }
                    else
                    {
                        // During a fling nothing is queued. Marking the node Prerendered lets
                        // RenderIncompleteViews find it when IsFlingActive returns to false.
                        node.Model.ViewState = ViewState.Prerendered;
                    }
                }
                
            }
            RequestLayout();
            return true;
        }
        
        #endregion

        #region Layouts positioning

        /// <summary>
        /// Takes its size straight from its own layout parameters and ignores the measure specs
        /// passed in by the parent.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(LayoutParameters.Width, LayoutParameters.Height);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            if (_adapter == null)
            {
                return;
            }

            // Headers must be set before the first layout with an adapter. Each header becomes a
            // DayHeaderView prerendered with a node built from the header's rect, and is then
            // followed by the first fill.
            if (!_tracksAdded)
            {
                foreach (var header in Headers)
                {
                    DayHeaderView dayHeaderView = null;
                    using (Infalter.BindingContext())
                    {
                        dayHeaderView = Infalter.Inflate(Resource.Layout.DayHeaderView) as DayHeaderView;
                    }
                    dayHeaderView.Prerender(new Node(new RectExtension().FromModel(header), null));
                    dayHeaderView.DayHeaderTitle = header.Title;
                    AddAndMeasureChild(dayHeaderView);
                    HeaderViews.Add(dayHeaderView);
                }
                FillView();
                _tracksAdded = true;
            }
            PositionItems();
            Invalidate();
        }
        
        private bool _tracksAdded;
        
        /// <summary>
        /// One stack of detached views per adapter view type, indexed by GetItemViewType.
        /// </summary>
        private Stack<View>[] CachedViewsArray;
        
        /// <summary>
        /// ScheduledEventView children are sized exactly to their node rect and laid out at once.
        /// Other children keep their own layout parameters, or wrap content if they have none.
        /// AddViewInLayout is told not to request a layout for each added child.
        /// </summary>
        private void AddAndMeasureChild(View child)
        {
            var lp = child.LayoutParameters;

            var cView = child as ScheduledEventView;
            if (cView != null)
            {
                lp = new LayoutParams(cView.Node.Rect.Width(), cView.Node.Rect.Height());
            }
            else if (lp == null)
            {
                lp = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            }

            AddViewInLayout(child, -1, lp, true);
            child.Measure((int)MeasureSpecMode.Exactly | lp.Width, (int)MeasureSpecMode.Exactly | lp.Height);

            if (cView != null)
            {
                var top = cView.Node.Rect.Top;
                var width = cView.Node.Rect.Width();
                var height = cView.Node.Rect.Height();
                var left = cView.Node.Rect.Left;
                cView.Layout(left, top, left + width, top + height);
                cView.Layouted = true;
            }
        }

        /// <summary>
        /// Lays out only children not yet marked Layouted, at the left and top of their node rect
        /// with its width and height.
        /// </summary>
        private void PositionItems()
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i) as ScheduledEventView;
                if (child != null)
                {
                    if (!child.Layouted)
                    {
                        var top = child.Node.Rect.Top;
                        var width = child.Node.Rect.Width();
                        var height = child.Node.Rect.Height();
                        var left = child.Node.Rect.Left;
                        child.Layout(left, top, left + width, top + height);
                        child.Layouted = true;
                    }
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Passes the horizontal offset x to every day header so its title can be repositioned.
        /// </summary>
        public void UpdateDayHeadersPosition(float x)
        {
            foreach (DayHeaderView header in HeaderViews)
            {
                header.UpdateTitlePosition(x);
            }
        }
        
        /// <summary>
        /// A concurrency limit of 1 serializes all render tasks queued by FillView.
        /// </summary>
        readonly TaskFactory _factory = new TaskFactory(new LimitedConcurrencyLevelTaskScheduler(1));
    }
}
