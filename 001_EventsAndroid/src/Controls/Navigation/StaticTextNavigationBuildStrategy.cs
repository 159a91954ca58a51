/*
 * Places the action icon in a clickable, vertically centred container. The action content goes
 * directly into the root, vertically centred and offset 72 dp from the left, followed by the
 * additional view.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls.Navigation
{
	internal class StaticTextNavigationBuildStrategy : BaseNavigationBuildStrategyHelper
	{
		/// <summary>
		/// Converted to pixels once per process from the application's display metrics; at density
		/// 2.0 the 72 dp margin becomes 144 px.
		/// </summary>
		private readonly static int _textMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 72, Application.Context.Resources.DisplayMetrics);
		private readonly Context _context;

		public StaticTextNavigationBuildStrategy (Context context)
		{
			_context = context;
		}

		#region INavigationHierarchyBuildStrategy implementation

		public override void Apply(ViewGroup root)
		{
			var iconLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
			iconLayoutParams.AddRule(LayoutRules.CenterVertical);

			var iconContainer = new LinearLayout(_context)
			{
				LayoutParameters = iconLayoutParams,
				Orientation = Orientation.Horizontal,
				Background = root.Resources.GetDrawable(Resource.Drawable.toaster_0001_bb)
			};

			if (_actionClickCommand != null)
			{
				iconContainer.Click += delegate { _actionClickCommand.Execute(null); };
			}

            var contentLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            contentLayoutParams.AddRule(LayoutRules.CenterVertical);
            contentLayoutParams.LeftMargin = _textMargin;
            // Replaces whatever layout parameters the content view had, since it must carry
            // RelativeLayout rules to sit inside the root.
            _actionContentView.LayoutParameters = contentLayoutParams;

            iconContainer.AddView(_actionIconView);

		    root.AddView(iconContainer);
            // The content is a direct child of the root rather than of the icon container, so its
            // left margin is measured from the root's left edge.
            root.AddView(_actionContentView);

			root.AddView(_additionalView);
		}

		#endregion

		/// <summary>
		/// Rounds to the nearest pixel by adding 0.5 before truncating; 7 dp at density 1.5 gives
		/// 10.5 + 0.5 = 11 px.
		/// </summary>
		private static int PixelsFromDp(float dps)
		{
			return (int)(dps * Application.Context.Resources.DisplayMetrics.Density + 0.5f);
		}
	}
}
