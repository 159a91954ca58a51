/*
 * Lays the bar out as segments added to the root in this order: the action icon in a clickable
 * container, the action content in a container, the view from CreatePlaceHolderView, and the
 * additional view.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls.Navigation
{
    internal class SegmentedNavigationBuildStrategy : BaseNavigationBuildStrategyHelper
	{
	    private Context _context;

	    public SegmentedNavigationBuildStrategy(Context context)
		{
		    _context = context;
		}

	    #region INavigationHierarchyBuildStrategy member

		public override void Apply(ViewGroup root)
		{
			var iconContainer = new LinearLayout(_context)
			{
				LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent),
				Background = root.Resources.GetDrawable(Resource.Drawable.toaster_0001_bb)
			};

			iconContainer.AddView(_actionIconView);

			if (_actionClickCommand != null)
			{
				// Executes the command directly, without a CanExecute check.
				iconContainer.Click += delegate { _actionClickCommand.Execute(null); };
			}

			root.AddView(iconContainer);

			var actionContentContainer = new FrameLayout(_context)
			{
				LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent),
				Background = root.Resources.GetDrawable(Resource.Drawable.toaster_0001_bb),
			};

		    // Lets the container take on its child's drawable states such as pressed, so the
		    // shared background reacts when the content is touched.
		    actionContentContainer.SetAddStatesFromChildren(true);
			actionContentContainer.AddView(_actionContentView);

			root.AddView(actionContentContainer);

            root.AddView(CreatePlaceHolderView(_context));

			root.AddView(_additionalView);
		}
		#endregion
	}
}
