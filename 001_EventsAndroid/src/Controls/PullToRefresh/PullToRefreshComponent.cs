using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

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
}
