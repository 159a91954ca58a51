/*
 * Fragment for a single speaker bound to SpeakerViewModel. It only inflates speakerLayout with
 * bindings and writes a debug line through the resolved Logger each time an instance is
 * constructed.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Events.ViewModels;
using Events.Services;

namespace Events.Android.Views
{
	public class SpeakerView : BaseView<SpeakerViewModel>
	{
		public SpeakerView ()
		{
			Mvx.Resolve<Logger>().Debug("SpeakerView", "Created new");
		}

        protected override View InflateView()
		{ 
			var view = this.BindingInflate(Resource.Layout.speakerLayout);

		    return view;
		}
	}
}
