/*
 * Shows one track's details by inflating the track info layout with MvvmCross bindings and leaves
 * the rest of the fragment behaviour to BaseView.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.Dialog.Droid.Views;
using Events.ViewModels;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Events.Android.Controls;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Utils;

namespace Events.Android.Views
{
	public class TrackView : BaseView<TrackViewModel>
	{
		public TrackView()
		{
		}


		protected override View InflateView()
		{
			return this.BindingInflate(Resource.Layout.View_TrackInfo, null);
		}

	}
}
