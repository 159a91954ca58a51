/*
 * Shows the track list and keeps its scroll place across pause and resume. It saves the first
 * visible row and that row's top pixel offset, then restores both with SetSelectionFromTop. It
 * also clears the shared image cache when paused or hidden.
 */
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Events.ViewModels;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.Content;
using Events.Android.Controls;
using Events.Android.Utils;


namespace Events.Android.Views
{
	public class TrackListView  : SingletonBaseFragment<TrackListViewModel>
	{
		/// <summary>
		/// -1 means no position has been saved yet, so the first resume leaves the list where it
		/// is.
		/// </summary>
		private int index = -1;
		private int top;
		private MvxListView trackList;

		public TrackListView()
		{
		}

		protected override View InflateView()
		{
			var result = this.BindingInflate(Resource.Layout.View_TrackList, null);
			trackList = result.FindViewById<MvxListView>(Resource.Id.listView);
			return result;
		}
		public override void OnResume ()
		{
			base.OnResume();
			if (index != -1)
				trackList.SetSelectionFromTop (index, top);
		}

		public override void OnPause ()
		{
			ImagesCache.Reset ();
			base.OnPause();
			index = this.trackList.FirstVisiblePosition;
			View v = this.trackList.GetChildAt(0);
			top = (v == null) ? 0 : v.Top;
	
		}

		public override void OnHiddenChanged (bool hidden)
		{
			if (hidden)
				ImagesCache.Reset ();
			base.OnHiddenChanged (hidden);
		}
	}
}
