/*
 * Holds a fixed table from view class names to analytics event names. The static constructor
 * builds it once, and it is only read afterwards.
 */
using System.Collections.Generic;
using Events.Android.Views;

namespace Events.Analytics
{
	public static class ViewEventNamesMap
	{
		private static IDictionary<string, string> viewEventNamesMap;

		static ViewEventNamesMap()
		{
			// Keys are simple type names without namespace, so two view classes sharing a name
			// would collide. A duplicate key here would make Add throw during type initialisation.
			viewEventNamesMap = new Dictionary<string, string>
			{
				{ typeof(NewTimeTableView).Name, "Schedule Viewed" },
				{ typeof(FavoritesListView).Name, "Favorites Viewed" },
				{ typeof(SpeakerListView).Name, "Speakers List Viewed" },
				{ typeof(AboutDescriptionView).Name, "About Viewed" },
				{ typeof(MapView).Name, "Map Viewed" },
				{ typeof(ImagesListView).Name, "Gallery Viewed" },
				{ typeof(DocumentListView).Name, "Documents List Viewed" },
				{ typeof(SignUpView).Name, "Autorization Screen Viewed" }
			};
		}

		public static string GetEventName(string viewName)
		{
			string name = null;
			var found = viewEventNamesMap.TryGetValue(viewName, out name);
			// Unmapped views yield null, which callers read as "do not track".
			return found ? name : null;
		}
	}
}
