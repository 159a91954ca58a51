/*
 * Speaker list fragment that puts a SpeakerIndexedAdapter on the bound MvxListView and keeps the
 * scroll position in preferences. The position is stored in OnPause as the first visible index
 * plus the first child's top offset, and restored in OnResume. It is reset to zero when the
 * fragment prepares to fade out. The image cache is reset on pause and when the fragment is
 * hidden.
 */
using Android.Content.Res;
using Android.OS;
using Android.Renderscripts;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Events.Android.Controls.Adapters;
using Events.PlatformBridge;
using Events.Android.Utils;
using Events.ViewModels;
using Events.Services;

namespace Events.Android.Views
{
	public class SpeakerListView : SingletonBaseFragment<SpeakerListViewModel>
	{
		private const string KeyScrollPositionIndex = "Events.Android.Views.SpeakerListView#scrollIndex";
		private const string KeyScrollPositionTop = "Events.Android.Views.SpeakerListView#scrollTop";

		public SpeakerListView()
		{
		}

		protected override View InflateView()
		{ 
			var view = this.BindingInflate(Resource.Layout.speakerListLayout);

			var listView = view.FindViewById<Cirrious.MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.list);
			listView.Adapter = new SpeakerIndexedAdapter(view.Context, (IMvxAndroidBindingContext)BindingContext);

			return view;
		}

		public override void PrepareToFadeOut()
		{ 
			base.PrepareToFadeOut();

            // Detaches the list from the root view, which is cast to ViewGroup.
            if(View != null)
            {
                (View as ViewGroup).RemoveView(View.FindViewById<Cirrious.MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.list));
            }

            // Resets both keys to 0, so the next restore starts at the top.
            Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeyScrollPositionIndex, 0);
			Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeyScrollPositionTop, 0);
		}

		public override void OnPause()
		{
			ImagesCache.Reset();
			SaveListScrollPosition();

			base.OnPause();
		}

		public override void OnResume()
		{
			base.OnResume();
			RestoreListScrollPosition();
		}

		private void SaveListScrollPosition()
		{
			var listView = (View == null) ? null : View.FindViewById<Cirrious.MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.list);
			if(listView != null)
			{
				int index = listView.FirstVisiblePosition;
				View firstChild = listView.GetChildAt(0);
				// The offset is the first child's Top, which can be negative when a row is partly
				// scrolled off. For example, index 12 with top -30 restores row 12 shifted 30
				// pixels up. An empty list has no child and gives 0.
				int top = (firstChild == null) ? 0 : firstChild.Top;

				Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeyScrollPositionIndex, index);
				Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeyScrollPositionTop, top);
			}
		}

		private void RestoreListScrollPosition()
		{
			var listView = (View == null) ? null : View.FindViewById<Cirrious.MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.list);
			if(listView != null)
			{
				// GetPreference's result is cast to int, matching the int values stored by
				// SaveListScrollPosition and PrepareToFadeOut.
				int index = (int)Mvx.Resolve<AbstractPreferencesProvider>().GetPreference(KeyScrollPositionIndex);
				int top = (int)Mvx.Resolve<AbstractPreferencesProvider>().GetPreference(KeyScrollPositionTop);

				listView.SetSelectionFromTop(index, top);
			}
		}

		public override void OnHiddenChanged(bool hidden)
		{
			if(hidden)
			{
				ImagesCache.Reset();
			}
			
			base.OnHiddenChanged(hidden);
		}
	}
}
