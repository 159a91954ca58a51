/*
 * Fragment that reads about.html from the app assets each time it resumes and shows it in a
 * transparent WebView. The asset folder is used as the base URL.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace Events.Android.Views
{
	internal sealed class AboutDescriptionView : SingletonBaseFragment<ViewModels.AboutDescriptionViewModel>
	{
		private Handler _handler;

		public AboutDescriptionView()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The handler is created on the thread that runs OnCreate.
			_handler=  new Handler();
		}

		protected override View InflateView ()
		{
			return BindingInflate(Resource.Layout.view_media_about_description);
		}

		public override void OnResume()
		{
			base.OnResume ();
            // The WebView is found again inside SetupContent. This line only clears the
            // background, so the fragment's own background shows through the page.
            View.FindViewById<WebView>(Resource.Id.AboutView).SetBackgroundColor(global::Android.Graphics.Color.Transparent);
			SetupContent ();
		}

		private void SetupContent()
		{
			var view = View.FindViewById<WebView>(Resource.Id.AboutView);

			string content;
			// The whole asset is read into memory, and the using block closes the stream before
			// the page is loaded.
			using (var sr = new System.IO.StreamReader(Activity.Assets.Open ("about.html")))
			{
				content = sr.ReadToEnd ();
			}
			
			var settings = view.Settings;
			settings.JavaScriptEnabled = true;
			settings.DomStorageEnabled = true;
			settings.AllowFileAccess = true;
			settings.AllowFileAccessFromFileURLs = true;
			settings.AllowContentAccess = true;
			settings.AllowUniversalAccessFromFileURLs = true;
			settings.DefaultTextEncodingName = "utf-8";  
			view.LoadDataWithBaseURL ("file:///android_asset/", content, "text/html", "UTF-8", null);
		}
	}
}
