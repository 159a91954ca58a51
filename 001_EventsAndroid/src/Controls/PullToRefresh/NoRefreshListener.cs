/*
 * An IRefreshListener whose two callbacks both do nothing.
 */
namespace Events.Android.Controls.PullToRefresh
{
    public class NoRefreshListener : IRefreshListener
    {
        public void DoRefresh ()
        {
        }

        public void RefreshFinished ()
        {
        }
    }
}
