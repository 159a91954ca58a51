/*
 * About screen fragment that only supplies its layout, inflated with bindings and no parent view
 * group.
 */
using Android.OS;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Controls.Adapters;
using Android.Content.Res;
using Android.Content;
using Events.ViewModels;
using Events.Utils;
using Cirrious.CrossCore;

namespace Events.Android.Views
{
	internal class AboutView : SingletonBaseFragment<AboutViewModel>
	{
		public AboutView ()
		{
		}
		
		protected override View InflateView()
		{
			var view = this.BindingInflate(Resource.Layout.AboutView, null);

			return view;
		}
	}
}
