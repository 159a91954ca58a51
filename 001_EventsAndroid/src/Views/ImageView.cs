/*
 * A singleton-based fragment for ImageViewModel that binding-inflates the ImageView layout with no
 * parent root.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Events.ViewModels;
using global::Android.Views;

namespace Events.Android.Views
{
    class ImageView : SingletonBaseFragment<ImageViewModel>
    {
        public ImageView()
        {
        }

        protected override View InflateView()
        {
            var view = this.BindingInflate(Resource.Layout.ImageView, null);
            return view;
        }
    }
}
