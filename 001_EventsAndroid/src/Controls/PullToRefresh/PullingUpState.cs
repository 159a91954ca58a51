/*
 * Handles an upward drag at the bottom of the list. It remembers where the touch started, and on
 * each move it has the component grow the bottom view by the drag and report whether the release
 * height has been passed.
 */
using Android.Views;

namespace Events.Android.Controls.PullToRefresh
{
    public class PullingUpState : IScrollingState
    {
        private readonly float _firstY;

        public PullingUpState (MotionEvent motionEvent)
        {
            _firstY = motionEvent.GetY ();
        }


        public bool TouchStopped (MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent)
        {
            // On release, a bottom view taller than MinPullElementHeight starts the lower refresh.
            // A shorter pull calls RefreshFinished with the lower refresh action.
            if (pullToRefreshComponent.GetBottomViewHeight () > PullToRefreshComponent.MinPullElementHeight)
                pullToRefreshComponent.BeginPullUpRefresh ();
            else
                pullToRefreshComponent.RefreshFinished (pullToRefreshComponent.GetOnLowerRefreshAction ());
            // Returning true tells the component the event was consumed.
            return true;
        }


        public bool HandleMovement (MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent)
        {
            pullToRefreshComponent.UpdateEventStates (motionEvent);
            pullToRefreshComponent.PullUp (motionEvent, _firstY);
            // Recomputed on every move, so the ready flag can switch back when the drag shrinks.
            pullToRefreshComponent.ReadyToReleaseLower (pullToRefreshComponent.GetBottomViewHeight () > PullToRefreshComponent.MinPullElementHeight);
            return true;
        }
    }
}
