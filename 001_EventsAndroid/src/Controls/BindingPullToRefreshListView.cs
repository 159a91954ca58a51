/*
 * Adds pull-to-refresh to an MvvmCross bound list. The constructor adds an empty header and an
 * empty footer view and hands them, together with the list, to PullToRefreshComponent, which sees
 * every touch first. A pull down or up runs the matching bound command. The pulled end then stays
 * open until RefreshFinished is called for it, either right after the command if the matching
 * IsRefreshing flag is still false, or later when the binding sets that flag back to false.
 */
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Controls.PullToRefresh;

namespace Events.Android.Controls
{
    /// <summary>
    /// Bound list whose pull down runs RefreshHeadCommand and pull up runs RefreshTailCommand; the
    /// pulled view stays open until the bound IsRefreshingHead/IsRefreshingTail turns false, or
    /// closes at once when the command started no refresh (as when offline).
    /// </summary>
    public class BindingPullToRefreshListView : MvxListView
    {
        private readonly PullToRefreshComponent _pullToRefreshComponent;
        private bool _isRefreshingHead;
        private bool _isRefreshingTail;

        public BindingPullToRefreshListView (Context context, IAttributeSet attrs)
            : base (context, attrs)
        {
            // The empty header and footer views are the upper and lower areas that the component
            // pulls open and closes.
            var upperView = new View (context);
            var lowerView = new View (context);
            AddHeaderView (upperView);
            AddFooterView (lowerView);
            _pullToRefreshComponent = new PullToRefreshComponent (upperView, lowerView, this);
            _pullToRefreshComponent.SetOnPullDownRefreshAction (new ActionBasedRefreshListener (() => {
                Execute (RefreshHeadCommand);
                // The flag is read only after the command returns, so a command that set
                // IsRefreshingHead to true in the meantime keeps the header open.
                if (!IsRefreshingHead)
                    _pullToRefreshComponent.RefreshFinished (_pullToRefreshComponent.GetOnUpperRefreshAction ());
            }));
            _pullToRefreshComponent.SetOnPullUpRefreshAction (new ActionBasedRefreshListener (() => {
                Execute (RefreshTailCommand);
                if (!IsRefreshingTail)
                    _pullToRefreshComponent.RefreshFinished (_pullToRefreshComponent.GetOnLowerRefreshAction ());
            }));
        }

        public ICommand RefreshHeadCommand { get; set; }

        public ICommand RefreshTailCommand { get; set; }

        public bool IsRefreshingHead
        {
            get { return _isRefreshingHead; }
            set
            {
                _isRefreshingHead = value;
                // Only a change to false closes the pulled header; setting true leaves it as it
                // is, and a repeated false calls RefreshFinished again.
                if (!value)
                    _pullToRefreshComponent.RefreshFinished (_pullToRefreshComponent.GetOnUpperRefreshAction ());
            }
        }

        public bool IsRefreshingTail
        {
            get { return _isRefreshingTail; }
            set
            {
                _isRefreshingTail = value;
                if (!value)
                    _pullToRefreshComponent.RefreshFinished (_pullToRefreshComponent.GetOnLowerRefreshAction ());
            }
        }

        public override bool OnTouchEvent (MotionEvent e)
        {
            // The component gets each touch first, and when it reports the touch as handled the
            // list's own scrolling never sees it.
            return _pullToRefreshComponent.OnTouchEvent (e) || base.OnTouchEvent (e);
        }

        private static void Execute (ICommand command)
        {
            if (command != null && command.CanExecute (null))
                command.Execute (null);
        }
    }
}
