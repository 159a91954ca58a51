/*
 * Image gallery fragment. It inflates its bound layout, links a circle page indicator to the
 * picture pager, and removes the action container before a fade-out transition.
 */
using Android.OS;
using Android.Views;
using Events.ViewModels;
using Android.Views.Animations;
using Android.Animation;
using Events.Android.Controls;
using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.Views.InputMethods;
using Android.Support.V4.View;
using Android.Content;

namespace Events.Android.Views
{
    public class ImagesListView : BaseView<ImagesListViewModel>
    {
        protected override View InflateView()
        {
            var view = this.BindingInflate(Resource.Layout.ImagesListView, null);
            var pager = view.FindViewById<ViewPager>(Resource.Id.picturesPager); 

            // The indicator is wired only when both the pager and the indicator are in the layout.
            // Snap makes it jump between pages instead of following the scroll.
            if (pager != null)
            {
                var indicator = view.FindViewById<CirclePageIndicator>(Resource.Id.picturesPagerIndicator);
                if (indicator != null)
                {
                    indicator.SetViewPager(pager);
                    indicator.Snap = true;
                }
            }
            return view;
        }

        /// <summary>
        /// Runs the base white-background step, then removes the actionContainer view from the root
        /// so it is gone during the fade.
        /// </summary>
        public override void PrepareToFadeOut()
        {
            base.PrepareToFadeOut();
            if (this.View != null)
                ((this.View as ViewGroup))
                .RemoveView(this.View.FindViewById<ViewGroup>(Resource.Id.actionContainer));
        }
    }
}
