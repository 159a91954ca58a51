/*
 * A singleton-based fragment that binding-inflates the WhatsOnListView layout and gives its list a
 * WhatsOnListAdapter built from this fragment's binding context and view model. The adapter lays
 * out sections with their reports. Each resume warms up the view model before the base resume
 * runs.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.Android.Controls.Adapters;
using Events.ViewModels;
using global::Android.Content;
using global::Android.Graphics.Drawables;
using global::Android.Views;
using global::Android.Widget;
using Events.Services;

namespace Events.Android.Views
{
    public class WhatsOnListView : SingletonBaseFragment<WhatsOnListViewModel>
    {
        private WhatsOnListAdapter whats_on_adapter;

        public WhatsOnListView()
        {
        }

        protected override View InflateView()
        {
            var view = this.BindingInflate(Resource.Layout.WhatsOnListView, null);

            var listView = view.FindViewById<MvxListView>(Resource.Id.listViewWhatsOn);
            // BindingContext and ViewModel must already be set at inflation, because the adapter
            // keeps both.
            whats_on_adapter = new WhatsOnListAdapter(view.Context,
                                                      (IMvxAndroidBindingContext)BindingContext,
                                                      ViewModel);

            listView.Adapter = whats_on_adapter;
            return view;
        }

        public override void OnResume()
        {
            ViewModel.WarmUp();
            base.OnResume();
        }
        
        public override void OnPause()
        {
            base.OnPause();
        }

        private bool listIsEmpty()
        {
            // True until InflateView has created the adapter; the count includes section rows.
            return whats_on_adapter == null || whats_on_adapter.Count == 0;
        }

    }
}
