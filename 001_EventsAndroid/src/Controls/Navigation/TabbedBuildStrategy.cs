/*
 * Adds only two views to the root: the action icon inside a clickable FrameLayout, and then the
 * action content as given. The additional view that the builder hands over is not placed by this
 * strategy.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls.Navigation
{
    internal sealed class TabbedBuildStrategy : BaseNavigationBuildStrategyHelper
    {
        private Context _context;

        public TabbedBuildStrategy(Context context)
        {
            _context = context;
        }

        #region INavigationHierarchyBuildStrategy member

        public override void Apply(ViewGroup root)
        {
            var iconContainer = new FrameLayout(_context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent),
                Background = root.Resources.GetDrawable(Resource.Drawable.toaster_0001_bb)
            };

            iconContainer.AddView(_actionIconView);

            if (_actionClickCommand != null)
            {
                iconContainer.Click += delegate { _actionClickCommand.Execute(null); };
            }

            root.AddView(iconContainer);

            root.AddView(_actionContentView);
        }

        #endregion
    }
}
