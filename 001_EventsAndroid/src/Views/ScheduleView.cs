/*
 * Schedule screen made of segments. Before a segment is shown, it asks the favorites list to
 * scroll to the current time when that segment is selected directly rather than reached by popping
 * back.
 */
using Android.OS;
using Android.Views;

namespace Events.Android.Views
{
	public class ScheduleView : SegmentedView<ViewModels.ScheduleViewModel>
	{
		public ScheduleView()
		{
			
		}

		protected override View InflateView ()
		{
			return base.InflateView ();
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
		}

		public override void OnViewStateRestored (Bundle savedInstanceState)
		{
			base.OnViewStateRestored (savedInstanceState);
		}

		protected override void Show (ViewModels.SegmentItemViewModel item, bool fromPopRequest)
		{
			// A pop request or a null item skips the scroll flag, so returning to favorites keeps
			// its earlier position. Only the favorites view model type sets the flag.
			if (!fromPopRequest && item!=null && item.ViewModelType.Equals(typeof(ViewModels.FavoritesListViewModel)))
			{
				FavoritesListView.SetShouldScrollToCurrentTime();
			}
			base.Show (item, fromPopRequest);
		}
	}
}
