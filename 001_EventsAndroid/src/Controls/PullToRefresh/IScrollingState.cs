/*
 * Pull gesture state contract: each method gets the motion event and the owning
 * PullToRefreshComponent and returns a bool.
 */
using Android.Graphics;
using Android.Views;

namespace Events.Android.Controls.PullToRefresh
{
    public interface IScrollingState
    {
        bool TouchStopped(MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent);
        bool HandleMovement(MotionEvent motionEvent, PullToRefreshComponent pullToRefreshComponent);
    }
}
