/*
 * Favorites list fragment that keeps its scroll position across pauses. OnPause stores the first
 * visible row and its pixel offset in the preferences provider. OnResume restores them, unless
 * SetShouldScrollToCurrentTime has set a flag. In that case it clears the flag and jumps to the
 * row CalculateEventForCurrentTime picks, with no offset.
 */
using Android.OS;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Controls.Adapters;
using Events.ViewModels;
using Events.Utils;
using Events.PlatformBridge;
using Cirrious.CrossCore;
using Events.DataBindings;
using System;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;

namespace Events.Android.Views
{
    public class FavoritesListView : SingletonBaseFragment<FavoritesListViewModel>
    {
        const string LTAG = "FavoritesListView";

        /// <summary>
        /// These keys are fixed strings, so all instances share one saved position.
        /// </summary>
        private const string KeyListPosition = "Events.Android.Views.FavoritesListView#listPosition";
        private const string KeyListTop = "Events.Android.Views.FavoritesListView#listTop";
        private const string KeyShouldScrollToCurrentTimeItem = "Events.Android.Views.FavoritesListView#shouldScrollToCurrentTimeItem";

        protected override View InflateView()
        {
            var view = this.BindingInflate(Resource.Layout.FavoritesListView);
            var listView = view.FindViewById<MvxListView>(Resource.Id.favoritesList);

            // The list gets a grouped adapter built from this fragment's binding context and view
            // model.
            listView.Adapter = new FavoriteGroupedListAdapter(view.Context, BindingContext, ViewModel);
            return view;
        }


        public override void OnPause()
        {
            base.OnPause();

            var lv = this.View.FindViewById<MvxListView>(Resource.Id.favoritesList);
            var position = lv.FirstVisiblePosition;
            var firstListItem = lv.GetChildAt(0);
            // The first on-screen child's Top is its pixel offset inside the list, so the restore
            // lands on the same partly hidden row. With no rows on screen it is 0.
            int top = firstListItem == null ? 0 : firstListItem.Top;

            var provider = Mvx.Resolve<AbstractPreferencesProvider>();
            provider.PutPreference(new Preference(KeyListPosition, position));
            provider.PutPreference(new Preference(KeyListTop, top));
        }

        /// <summary>
        /// Finds the first report that has not started or is still running, then moves one past it
        /// unless it is the last. Example: [ended, running, upcoming] matches index 1 and returns
        /// 2. If nothing matches, the loop ends at reports.Count, and null reports give 0.
        /// </summary>
        int CalculateEventForCurrentTime()
        {
            int i;
            var reports = this.ViewModel.Reports;
            if (reports != null)
            {
                DateTime dt = DateTime.Now;
                for (i = 0; i < reports.Count; i++)
                {
                    var r = reports[i];
                    if (r.base_StartTime > dt || (r.base_StartTime < dt && r.base_EndTime > dt))
                    {
                        if (i < reports.Count - 1)
                        {
                            i++;
                        }
                        break;
                    }
                }
            }
            else
                i = 0;
        
            return i;
        }

        public override void OnResume()
        {
            base.OnResume();

            var provider = Mvx.Resolve<AbstractPreferencesProvider>();
            int position;
            int top;
            // The flag is consumed here, so after one jump to the current time the next resume
            // restores the saved position again.
            if (!(bool)provider.GetPreference(KeyShouldScrollToCurrentTimeItem))
            {
                position = (int)provider.GetPreference(KeyListPosition);
                top = (int)provider.GetPreference(KeyListTop);
            }
            else
            {
                provider.PutPreference(KeyShouldScrollToCurrentTimeItem, false);
                position = CalculateEventForCurrentTime();
                top = 0;
            }

            var listView = this.View.FindViewById<MvxListView>(Resource.Id.favoritesList);
            listView.SetSelectionFromTop(position, top);
        }

        /// <summary>
        /// Static, so it can be called before the fragment is shown. The flag stays in preferences
        /// until the next OnResume reads it.
        /// </summary>
        public static void SetShouldScrollToCurrentTime()
        {
            Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeyShouldScrollToCurrentTimeItem, true);
        }
    }
}
