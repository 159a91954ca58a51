/*
 * Handles a downward drag from the top of the list. It remembers where the touch started, and on
 * each move it has the component offset the list by the drag and report whether the release height
 * has been passed.
 */
using Android.Views;

namespace Events.Android.Controls.PullToRefresh
{
    public class PullingDownState : IScrollingState
    {
        private readonly float _firstY;

        public PullingDownState (MotionEvent motionEvent)
        {
            _firstY = motionEvent.GetY ();
        }

        public bool TouchStopped (MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent)
        {
            // On release, a list top beyond MinPullElementHeight starts the upper refresh. A
            // shorter pull calls RefreshFinished with the upper refresh action.
            if (pullToRefreshComponent.GetListTop () > PullToRefreshComponent.MinPullElementHeight)
                pullToRefreshComponent.BeginPullDownRefresh ();
            else
                pullToRefreshComponent.RefreshFinished (pullToRefreshComponent.GetOnUpperRefreshAction ());
            // Both handlers return true, so the component treats the event as consumed.
            return true;
        }

        public bool HandleMovement (MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent)
        {
            pullToRefreshComponent.UpdateEventStates (motionEvent);
            pullToRefreshComponent.PullDown (motionEvent, _firstY);
            // Recomputed on every move, so the ready flag follows the finger both up and down.
            pullToRefreshComponent.ReadyToReleaseUpper (pullToRefreshComponent.GetListTop () > PullToRefreshComponent.MinPullElementHeight);
            return true;
        }
    }

}
