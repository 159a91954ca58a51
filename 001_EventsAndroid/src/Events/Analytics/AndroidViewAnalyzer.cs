/*
 * Reports a view's appearance and disappearance as timed screen events. The analytics name is
 * looked up once, from the view's runtime type name.
 */
using Cirrious.CrossCore;
using Events.Android.Views;
using Events.Flurry;

namespace Events.Analytics
{
	public class AndroidViewAnalyzer
	{
		private string eventName;

		public AndroidViewAnalyzer(BaseView view)
		{
			eventName = ViewEventNamesMap.GetEventName(view.GetType().Name);
		}

		public void TrackViewControllerBecomeActive()
		{
			// A null name means the view type has no mapping, so nothing is tracked.
			if (eventName != null)
				Mvx.Resolve<IAnalyticsService>().TrackScreenBecomeActive(eventName);
		}

		public void TrackViewControllerBecomeInactive()
		{
			if (eventName != null)
				Mvx.Resolve<IAnalyticsService>().TrackScreenBecomeInactive(eventName);
		}
	}
}
