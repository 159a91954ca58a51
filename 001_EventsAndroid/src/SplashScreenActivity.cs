/*
 * Splash activity that the launcher opens first, built on MvvmCross's splash base, and also the
 * entry point for three targeted starts. The static Start* methods build an explicit intent to
 * this class. Each intent carries one of the private action constants, plus notification extras or
 * an event id, and is started in a new task. OnStart matches the intent's action, clears the
 * presenter's hosts, and then either hands a rebuilt Notification to MainMenuView or pushes a
 * StartupAction onto AppStart. The activity finishes on pause and releases its splash image on
 * stop, so it does not stay behind other screens.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;

using Events.Android.Services.Notifications;
using Android.Widget;
using Android.Graphics.Drawables;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Notification = Events.Android.Services.Notifications.Notification;

namespace Events.Android
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack. Because portrait is fixed and orientation and
    /// keyboard changes are declared as handled here, those changes do not recreate the activity
    /// during startup.
    /// </summary>
    [Activity(Label = "@string/apptitle",
              Theme = "@android:style/Theme.Black.NoTitleBar",
              MainLauncher = true,
              Icon = "@drawable/ic_launcher_nb",
              NoHistory = true,
              ScreenOrientation = ScreenOrientation.Portrait,
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden,
              LaunchMode = LaunchMode.SingleTop)]
    public class SplashScreenActivity : Cirrious.MvvmCross.Droid.Views.MvxSplashScreenActivity
    {
        #region Constructors and properties

        /// <summary>
        /// The splash layout id goes to the base class, and the view lookups in OnStart and OnStop
        /// expect their ids to exist in that layout.
        /// </summary>
        public SplashScreenActivity()
            : base(Resource.Layout.view_splash)
        { 
        }
        
        #endregion

        #region Overrides

        protected override void OnStart()
        {
            // Hack to fix inflate bug in splash page
            var bgfix = FindViewById(Resource.Id.splash_screen_parent);
            if (bgfix != null)
            {
                // Invalidate schedules a redraw of the splash root so its background is drawn
                // again after inflation.
                bgfix.Invalidate();
            }
            // End of hack

            base.OnStart();

            // A plain launcher start carries the standard MAIN action, which matches no case, so
            // only intents from the Start* helpers below queue a startup target.
            if (this.Intent.Action != null)
            {
                switch (this.Intent.Action)
                {
                    case IntentActionStartWithNotification:
                        // Every branch clears the presenter's hosts before it stores its startup
                        // target.
                        ClearPresenterHosts();
                        var notification = new Notification();
                        // SetupFromBundle reads back the extras that StartWithNotification wrote
                        // with notification.ToBundle(), so the two must stay in step.
                        notification.SetupFromBundle(this.Intent.Extras);
                        Views.MainMenuView.SetStartupNotification(notification);
                        break;
                    case IntentActionWhatsOnPage:
                        ClearPresenterHosts();
                        AppStart.PushStartupAction(new AppStart.StartupAction()
                            { Type = AppStart.StartupActionType.ShowWhatsOn });
                        break;
                    case IntentActionFavoriteEvent:
                        ClearPresenterHosts();
                        // If the extra is missing this yields 0, and that 0 is passed on as the
                        // event id.
                        var evntId = Intent.GetIntExtra(IntentExtraEventId, default(int));
                        AppStart.PushStartupAction(new AppStart.StartupAction()
                            { Type = AppStart.StartupActionType.ShowFavoriteEvent, Arg = evntId });
                        break;
                }
            }
        }

        /// <summary>
        /// ICustomPresenter is resolved only when the MvvmCross IoC provider singleton exists. If
        /// this runs before MvvmCross setup, or no presenter is registered, nothing is cleared and
        /// no exception is raised.
        /// </summary>
        private void ClearPresenterHosts()
        {
            ICustomPresenter presenter = null;
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                var found = Mvx.TryResolve<ICustomPresenter>(out presenter);
                if (found && presenter != null)
                {
                    presenter.ClearHosts();
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Finishing on pause closes the splash as soon as another screen covers it.
            Finish();
        }

        protected override void OnStop()
        {
            // The ImageView and its drawable are both in using blocks, so their managed wrappers
            // are disposed on stop. The bitmap wrapper is disposed as well, and the view's
            // drawable is cleared so the view no longer references the splash image.
            using (var imageView = FindViewById<ImageView>(Resource.Id.image))
            using (var drawable = imageView.Drawable)
            {
                if (drawable is BitmapDrawable)
                {
                    ((BitmapDrawable)drawable).Bitmap.Dispose();
                }
                imageView.SetImageDrawable(null);
            }

            base.OnStop();
        }

        #endregion

        #region Public API

        internal static void StartWithNotification(Context context, Notification notification)
        {
            var startIntent = new Intent(context, SelfType);
            startIntent.SetAction(IntentActionStartWithNotification);
            startIntent.PutExtras(notification.ToBundle());
            // NewTask lets this start from a context that is not an Activity, which Android
            // otherwise rejects.
            startIntent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(startIntent);
        }

        internal static void StartWithWhatsOnPage(Context context)
        {
            var startIntent = new Intent(context, SelfType);
            startIntent.SetAction(IntentActionWhatsOnPage);
            startIntent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(startIntent);
        }

        internal static void StartWithFavoriteEvent(Context context, int eventId)
        {
            var startIntent = new Intent(context, SelfType);
            startIntent.SetAction(IntentActionFavoriteEvent);
            // The event id travels as an int extra under IntentExtraEventId, and OnStart reads it
            // with GetIntExtra.
            startIntent.PutExtra(IntentExtraEventId, eventId);
            startIntent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(startIntent);
        }

        #endregion

        #region Constants

        /// <summary>
        /// The switch in OnStart matches these action strings, and each Start* helper sets exactly
        /// one of them, so both sides must use the same constant.
        /// </summary>
        private const string IntentActionStartWithNotification = "Events.Android.SplashScreenActivity#StartWithNotification";
        private const string IntentActionWhatsOnPage = "Events.Android.SplashScreenActivity#StartWithWhatsOnPage";
        private const string IntentActionFavoriteEvent = "Events.Android.SplashScreenActivity#FavoriteEvent";
        private const string IntentExtraEventId = "Events.Android.SplashScreenActivity#ExtraEventId";

        private static readonly Type SelfType = typeof(SplashScreenActivity);

        #endregion
    }
}
