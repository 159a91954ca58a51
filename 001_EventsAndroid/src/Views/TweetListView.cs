/*
 * Tweet list fragment that registers itself with the custom presenter as the container for
 * TweetListViewModel. It answers every container call with true without doing anything else. While
 * resumed, it listens for segment changes in the navigation header: it sets the view model's
 * selected segment and scrolls the list back to the first item.
 */
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Events.Android.Controls;
using Events.Android.Controls.Adapters;
using Events.Android.Controls.Navigation;
using Events.Components.Twitter.ViewModel;
using Events.ViewModels;

namespace Events.Android.Views
{
	public class TweetListView : BaseView<TweetListViewModel>, IComponentContainer
	{
		public TweetListView ()
		{
		}

		protected override View InflateView()
		{
			// Registers on every inflation. The presenter keeps only the first mapping for the
			// type, but this instance still becomes its current Host.
			Mvx.Resolve<ICustomPresenter>().Register (typeof (TweetListViewModel), this);

			var view = this.BindingInflate(Resource.Layout.tweetListLayout);

            return view;
		}

		public override void OnResume()
		{
			base.OnResume();

            // Fire segment selected (bound in xml)
            var header = this.View.FindViewById<NavigationHeader>(Resource.Id.fragment_Header);
            header.SegmentedSelectionChanged += OnSegmentChanged;
		}

        private void OnSegmentChanged(object sender, ColoredSpinner.SelectedItemChangedEventArgs e)
        {
            var controller = sender as IItemsContainer;
            // The event's position indexes the header's ItemsSource cast to SegmentItemViewModel;
            // Cast throws if an item has another type.
            var segments = controller.ItemsSource.Cast<SegmentItemViewModel>().ToArray();
            SegmentItemViewModel segment = segments[e.Position];

            ViewModel.SelectedItem = segment;

            var listView = (View == null) ? null : View.FindViewById<BindingPullToRefreshListView>(Resource.Id.list);
            if(listView != null)
            {
                listView.SetSelectionFromTop(0, 0); //Forcing to scroll up list to first item
            }
        }

		public override void OnPause()
		{
			base.OnPause();

            // Unfire segment selected (bound in xml)
            var header = this.View.FindViewById<NavigationHeader>(Resource.Id.fragment_Header);
            header.SegmentedSelectionChanged -= OnSegmentChanged;
		}

		#region IComponentContainer implementation
		
		/// <summary>
		/// Returning true makes the presenter treat the request as handled, so OnShow does not fall
		/// back to the base presenter.
		/// </summary>
		public bool Show(MvxViewModelRequest request, bool pop = false)
		{
			return true;
		}
			
		public bool Pop(MvxViewModelRequest request)
		{
			return true;
		}
		
		public bool ShowMenu(MvxViewModelRequest request)
		{
			return true;
		}
		
		#endregion
	}
}
