/*
 * Portrait, title-less first start-up activity that sets its layout once the view model is set.
 * NoHistory keeps it off the back stack after the user leaves it.
 */
namespace Events.Android.Views
{
    using global::Android.Content.PM;
    using global::Android.OS;
    using global::Android.Views;

    using Cirrious.MvvmCross.ViewModels;

    using Events.ViewModels;

    using global::Android.App;

    [Activity(Label = "belredex", Icon = "@drawable/ic_launcher_nb", Theme = "@style/CustomTheme", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    internal sealed class FirstStartUpView : BaseActivity<FirstStartUpViewModel>
    {
        public FirstStartUpView()
        {
        }

        protected override void OnViewModelSet()
        {
            // The title feature has to be requested before SetContentView, so it comes first.
            this.RequestWindowFeature(WindowFeatures.NoTitle);
            this.SetContentView(Resource.Layout.conferences_first_startup_layout);
            base.OnViewModelSet();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }
    }
}
