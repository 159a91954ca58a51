/*
 * Fragment that hosts an embedded Google Maps view and shows the view model's map points as
 * markers. When the view is inflated it checks for Google Play services; if they are missing, it
 * shows an error dialog or a fallback alert and returns to the parent's first segment. Only when
 * the services are present is the embedded map created, and the fragment's lifecycle calls are
 * then passed on to it. On each resume the map is set up and a one-shot layout listener is
 * registered, which adds the markers and sets the camera once the view has a measured size.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Events.Services;
using Events.ViewModels;
using System;
using Exception = System.Exception;

namespace Events.Android.Views
{
	public class MapView : SingletonBaseFragment<MapViewModel>
	{
		private const string LTag = "MapView";
		/// <summary>
		/// Set in InflateView, so OnResume sets the map up only when the availability check has
		/// passed.
		/// </summary>
		private bool playServicesAvailable;

		/// <summary>
		/// Stays null when Play services are unavailable, which is why every lifecycle forwarder
		/// checks it first.
		/// </summary>
		private global::Android.Gms.Maps.MapView MView { get; set; }
		private GoogleMap _map;

		public MapView()
		{
		}

		protected override View InflateView ()
		{
			var view = this.BindingInflate (Resource.Layout.view_map, null);

			playServicesAvailable = CheckGooglePlayServicesAvailability ();

			if (playServicesAvailable)
			{
				MView = view.FindViewById<global::Android.Gms.Maps.MapView> (Resource.Id.map_view);
				// An embedded MapView needs its host to pass on lifecycle calls, starting with
				// OnCreate, before it can display anything.
				MView.OnCreate (null);
			}
				
			return view;
		}

		public bool CheckGooglePlayServicesAvailability()
		{
			var activity = Activity;
			var resultCode = GooglePlayServicesUtil.IsGooglePlayServicesAvailable (activity.ApplicationContext);
			if (resultCode != ConnectionResult.Success)
			{
				Dialog dialog = null;
				try {
					// GetErrorDialog can return null or throw. In either case, the plain alert
					// below is shown instead.
					dialog = GooglePlayServicesUtil.GetErrorDialog (resultCode, activity, 1);
					dialog.CancelEvent += (sender, e) => ShowPreviousScreen();
				}
				catch (Exception ex) {
					Log.Error(LTag, ex.Message);
				}

				if (dialog != null) {
					dialog.Show ();
				} else {
					var builder = new AlertDialog.Builder (activity);
					builder.SetTitle (Strings.Play_services_alert_title);
					builder.SetMessage (Strings.Play_services_alert_message);
					// The alert cannot be dismissed without the button, so its only exit is
					// through ShowPreviousScreen.
					builder.SetCancelable(false);
					builder.SetPositiveButton (Strings.Update_dialog_submit_button_text, (a, b) => ShowPreviousScreen());
					builder.Show();
				}
			}

			return resultCode == ConnectionResult.Success;
		}

		void ShowPreviousScreen()
		{
			// A segmented parent in MainContent goes back to its first item; a map opened from the
			// menu has none and stays.
			var view = (BaseView)FragmentManager.FindFragmentById (Resource.Id.MainContent);
			var viewModel = view.ViewModel as SegmentedViewModel;
			if (viewModel != null)
				viewModel.SelectedItem = viewModel.SegmentItems[0];
		}
			
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		void SetupMap()
		{
			_map = MView.Map;
			MapsInitializer.Initialize(Activity);
			// The listener is needed because the camera math uses the view's Width and Height,
			// which are only known after layout.
			View.ViewTreeObserver.AddOnGlobalLayoutListener(new GlobalLayoutListener(View, _map, ViewModel));
		}

		public override void OnResume ()
		{
			base.OnResume ();

			if (MView != null) {
				MView.OnResume ();
			}

			if (playServicesAvailable)
			{
				SetupMap ();
			}
		}

		public override void OnPause ()
		{
			base.OnPause ();

			if (MView != null) {
				MView.OnPause ();
			}
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();

			if (MView != null) {
				MView.OnDestroy ();
			}
		}

		public override void OnLowMemory ()
		{
			base.OnLowMemory ();

			if (MView != null) {
				MView.OnLowMemory ();
			}
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);

			if (MView != null) {
				MView.OnSaveInstanceState (outState);
			}
		}

		private class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
		{
			readonly View _view;
			readonly GoogleMap _map;
			readonly MapViewModel _viewModel;

			public GlobalLayoutListener(View view, GoogleMap map, MapViewModel viewModel)
			{
				_map = map;
				_view = view;
				_viewModel = viewModel;
			}

			public void OnGlobalLayout()
			{
				// The listener removes itself first, so it runs once for each registration made by
				// SetupMap.
				_view.ViewTreeObserver.SafeRemoveOnGlobalLayoutListener(this);
				var pins = 
					_viewModel.MapPoints
						.Select(ConvertFromMapPoint);

				var center = new LatLng(0,0);
				var zoom = 1f;
					
				// With no points, the camera stays at latitude 0, longitude 0 with zoom 1.
				if (pins.Any())
				{
					foreach (var m in pins)
					{
						center.Latitude += m.Position.Latitude;
						center.Longitude += m.Position.Longitude;
					}

					// The center is the plain mean of the coordinates. For example, pins at
					// latitudes 10 and 20 give a center latitude of 15.
					center.Latitude = center.Latitude / pins.Count();
					center.Longitude = center.Longitude / pins.Count();

					if (pins.Count()>1)
					{
						// Example: a width of 1000 over a latitude span of 10 gives 100, and a
						// height of 800 over a longitude span of 20 gives 40. The minimum is 40,
						// so the zoom is 1 + ln 40, about 4.69.
						var maxWidthZoom = _view.Width / ((pins.Max (m => m.Position.Latitude) - pins.Min (m => m.Position.Latitude)));
						var maxHeightZoom = _view.Height / ((pins.Max (m => m.Position.Longitude) - pins.Min (m => m.Position.Longitude)));
						var maxZoom = Math.Min(maxHeightZoom, maxWidthZoom);
						zoom = (float)(1 + Math.Log(maxZoom));
					} else
					{
						// A single pin leaves no span to fit, so a fixed close zoom is used.
						zoom = 15; 
					}
				}

				var builder = CameraPosition.InvokeBuilder ();
				builder.Target (center);
				builder.Zoom (zoom);
					
				var cameraUpdate = CameraUpdateFactory.NewCameraPosition(builder.Build());

				if (_map != null)
				{
					foreach (var pin in pins) {
						_map.AddMarker(pin);
					}

					_map.MoveCamera(cameraUpdate);
					// The markers and camera are applied only when a map was obtained, and the map
					// type is switched to hybrid at that point.
					_map.MapType = GoogleMap.MapTypeHybrid;
				}
			}

			static MarkerOptions ConvertFromMapPoint(Domain.Entities.MapPointEntity point)
			{
				var option = new MarkerOptions();
				option.SetTitle(point.Title);
				option.SetPosition(new LatLng(point.Latitude, point.Longitude));
				return option;
			}
		}
	}
}
