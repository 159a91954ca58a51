/*
 * Tracks at most one pull gesture at a time over a ListView. OnTouchEvent remembers the Y of the
 * last event that no pull took. On a Move that goes down while the first item is visible, or up
 * while the last is visible, it creates a PullingDownState or PullingUpState. That state gets
 * every later Move, and TouchStopped on Up or Cancel, and is then dropped. The public PullDown,
 * PullUp, height, ready and Begin...Refresh methods resize the two pull views and call the
 * listeners. While a refresh runs, no new pull starts.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Events.Android.Controls.PullToRefresh
{
    public interface IOnPullingAction
    {
        void HandlePull(bool down, int height);
    }

    public interface IOnReleaseReady
    {
        void ReleaseReady(bool ready);
    }

    public interface IRefreshListener
    {
        void DoRefresh();
        void RefreshFinished();
    }

    /// <summary>
    /// Pull-to-refresh for a list: pulling down at its top grows the upper view, pulling up at its
    /// bottom grows the lower view; a release past MinPullElementHeight runs that side's listener.
    /// </summary>
    public class PullToRefreshComponent
    {
        private const int MinPullElementHeightDp = 60;

        private readonly View _upperView;
        private readonly View _lowerView;
        private readonly ListView _listView;
        /// <summary>
        /// Defaults to a NoRefreshListener so Begin...Refresh can call DoRefresh without a null
        /// check when no listener was set.
        /// </summary>
        private IRefreshListener _onUpperRefreshAction = new NoRefreshListener ();
        private IRefreshListener _onLowerRefreshAction = new NoRefreshListener ();
        /// <summary>
        /// May stay null; every use of this and of the two release-ready listeners is guarded by a
        /// null check.
        /// </summary>
        private IOnPullingAction _onPullingAction;
        private IOnReleaseReady _onUpperReleaseReady;
        private IOnReleaseReady _onLowerReleaseReady;
        private IScrollingState _state;
        /// <summary>
        /// Y of the last Down, or of the last Move that no pull took; the next Move compares
        /// against it to find the direction.
        /// </summary>
        private float _lastY;
        private bool _refreshing;

        public PullToRefreshComponent (View upperView, View lowerView, ListView listView)
        {
            _upperView = upperView;
            _lowerView = lowerView;
            _listView = listView;
            // MinPullElementHeight is static, so each new component overwrites the value every
            // instance reads.
            MinPullElementHeight = new Pixel (MinPullElementHeightDp, listView.Resources).ToDp ();
        }

        public static float MinPullElementHeight { get; private set; }

        public void SetOnPullDownRefreshAction (IRefreshListener listener)
        {
            _onUpperRefreshAction = listener;
        }

        public void SetOnPullUpRefreshAction (IRefreshListener listener)
        {
            _onLowerRefreshAction = listener;
        }

        public void SetOnPullingAction (IOnPullingAction onPullingAction)
        {
            _onPullingAction = onPullingAction;
        }

        public void SetOnReleaseUpperReady (IOnReleaseReady onReleaseReady)
        {
            _onUpperReleaseReady = onReleaseReady;
        }

        public void SetOnReleaseLowerReady (IOnReleaseReady onReleaseReady)
        {
            _onLowerReleaseReady = onReleaseReady;
        }

        public IRefreshListener GetOnUpperRefreshAction ()
        {
            return _onUpperRefreshAction;
        }

        public IRefreshListener GetOnLowerRefreshAction ()
        {
            return _onLowerRefreshAction;
        }

        /// <summary>
        /// Returns true when the event was taken by a pull, so the list does not scroll with it.
        /// </summary>
        public bool OnTouchEvent (MotionEvent motionEvent)
        {
            switch (motionEvent.Action) {
            case MotionEventActions.Down:
                UpdateEventStates (motionEvent);
                return false;
            case MotionEventActions.Move:
                // A pull starts only from a Move with a direction. E.g. last Y 100 and this Y 120
                // with the first item visible gives a pull down; an equal Y starts nothing.
                if (_state == null && !_refreshing) {
                    if (motionEvent.GetY () > _lastY && IsListAtTop ())
                        _state = new PullingDownState (motionEvent);
                    else if (motionEvent.GetY () < _lastY && IsListAtBottom ())
                        _state = new PullingUpState (motionEvent);
                }
                // No pull: track this Y so the next Move is compared with the newest position, and
                // let the list scroll.
                if (_state == null) {
                    UpdateEventStates (motionEvent);
                    return false;
                }
                return _state.HandleMovement (motionEvent, this);
            case MotionEventActions.Up:
            case MotionEventActions.Cancel:
                // The state is cleared before TouchStopped runs, so the next gesture starts
                // without one; a touch that never became a pull returns false.
                var state = _state;
                _state = null;
                return state != null && state.TouchStopped (motionEvent, this);
            }
            return false;
        }

        public void UpdateEventStates (MotionEvent motionEvent)
        {
            _lastY = motionEvent.GetY ();
        }

        public void PullDown (MotionEvent motionEvent, float firstY)
        {
            // Height is the distance moved below firstY, floored at zero and truncated: firstY 200
            // and Y 260.7 give 60, and Y 180 gives 0.
            var height = Math.Max (0, (int)(motionEvent.GetY () - firstY));
            SetHeight (_upperView, height);
            if (_onPullingAction != null)
                _onPullingAction.HandlePull (true, height);
        }

        public void PullUp (MotionEvent motionEvent, float firstY)
        {
            // Mirror of PullDown: firstY 500 and Y 430 give 70, and moving below firstY gives 0.
            var height = Math.Max (0, (int)(firstY - motionEvent.GetY ()));
            SetHeight (_lowerView, height);
            if (_onPullingAction != null)
                _onPullingAction.HandlePull (false, height);
        }

        public int GetListTop ()
        {
            return GetHeight (_upperView);
        }

        public int GetBottomViewHeight ()
        {
            return GetHeight (_lowerView);
        }

        public void ReadyToReleaseUpper (bool ready)
        {
            if (_onUpperReleaseReady != null)
                _onUpperReleaseReady.ReleaseReady (ready);
        }

        public void ReadyToReleaseLower (bool ready)
        {
            if (_onLowerReleaseReady != null)
                _onLowerReleaseReady.ReleaseReady (ready);
        }

        public void BeginPullDownRefresh ()
        {
            // Set first so that moves during the refresh start no new pull. The upper view stays
            // at the minimum height, cast to int, until RefreshFinished.
            _refreshing = true;
            SetHeight (_upperView, (int)MinPullElementHeight);
            ReadyToReleaseUpper (false);
            _onUpperRefreshAction.DoRefresh ();
        }

        public void BeginPullUpRefresh ()
        {
            _refreshing = true;
            SetHeight (_lowerView, (int)MinPullElementHeight);
            ReadyToReleaseLower (false);
            _onLowerRefreshAction.DoRefresh ();
        }

        /// <summary>
        /// Collapses both pull views and tells the listener; also called when a pull was too short.
        /// </summary>
        public void RefreshFinished (IRefreshListener refreshListener)
        {
            // Both views and both indicators are reset whichever side refreshed, and the listener
            // passed in, not a stored one, is told.
            _refreshing = false;
            SetHeight (_upperView, 0);
            SetHeight (_lowerView, 0);
            ReadyToReleaseUpper (false);
            ReadyToReleaseLower (false);
            refreshListener.RefreshFinished ();
        }

        private bool IsListAtTop ()
        {
            return _listView.FirstVisiblePosition == 0;
        }

        private bool IsListAtBottom ()
        {
            // E.g. 20 items with position 19 visible counts as the bottom; with an empty list,
            // Count - 1 is -1.
            return _listView.LastVisiblePosition >= _listView.Count - 1;
        }

        private static int GetHeight (View view)
        {
            // Returns the raw layout height, so params holding MatchParent or WrapContent give
            // their negative constants.
            return view.LayoutParameters == null ? 0 : view.LayoutParameters.Height;
        }

        private static void SetHeight (View view, int height)
        {
            // Replaces the params with plain full-width ViewGroup.LayoutParams, dropping any
            // margins or weights the old ones held, then requests a layout so the new height
            // shows.
            view.LayoutParameters = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, height);
            view.RequestLayout ();
        }
    }
}
