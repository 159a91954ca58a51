/*
 * Shows alerts, confirmations and short status messages on the current top activity. Alerts and
 * confirmations become instances of the nested AlertImpl dialog fragment, shown through the
 * activity's FragmentManager under one tag. ShowMessage builds a bottom-anchored, toast-like
 * dialog that closes itself after four seconds. MvxRegister must run before use; it creates the
 * single instance and registers it as both IAlertService and IConfirmationService.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Events.PlatformBridge;
using Cirrious.CrossCore.Droid.Platform;

namespace Events.Android.PlatformBridge
{
    public sealed class AlertService : IAlertService, IConfirmationService
    {
        private const String FragmentTag = "alert_dialog";

        private static readonly Color BlueToastAlert = Color.Rgb(51, 149, 255);
        private static readonly Color RedToastAlert = Color.Rgb(250, 106, 77);

        /// <summary>
        /// Set by MvxRegister so repeated calls leave the first registered instance in place.
        /// </summary>
        private static Boolean _mvxRegistered;

        private AlertService()
        { }
        
        /// <summary>
        /// Resolved on each access, so dialogs attach to whichever activity is on top at that
        /// moment.
        /// </summary>
        private FragmentManager FragmentManager
        {
            get
            {
                return TopActivity.FragmentManager;
            }
        }

        private Activity TopActivity
        {
            get
            {
                return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            }
        }

        void IAlertService.Show(UIAlert alert)
        {
            ShowDialog(AlertImpl.CreateAlert, alert);
        }

        void IConfirmationService.ShowConfirmationDialog(Confirmation confirmation)
        {
            ShowDialog(AlertImpl.CreateConfirmation, confirmation);
        }

        void IAlertService.ShowMessage(String message, MessageType type)
        {
            View view = TopActivity.LayoutInflater.Inflate(Resource.Layout.toast_layout, null);

            view.FindViewById<TextView>(Resource.Id.toast_text).Text = message;
            // Positive messages get the blue background and check icon; every other MessageType
            // gets the red background and close icon.
            view.SetBackgroundColor(type == MessageType.Positive ? BlueToastAlert : RedToastAlert);
            view.FindViewById<ImageView>(Resource.Id.toast_button_icon)
                .SetImageResource(type == MessageType.Positive
                    ? Resource.Drawable.toast_check_bold
                    : Resource.Drawable.toast_close);

            AlertDialog.Builder customDialogBuilder = new AlertDialog.Builder(TopActivity, Resource.Style.ToastStyle);
            customDialogBuilder.SetCancelable(true);
            
            AlertDialog customDialog = customDialogBuilder.Create();

            // Avoid blocking the fragment buttons
            customDialog.Window.SetFlags(WindowManagerFlags.NotTouchModal, WindowManagerFlags.NotTouchModal);
            // Clearing DimBehind leaves the screen behind the message undimmed.
            customDialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            // Show comes before SetContentView because AlertDialog installs its own layout when it
            // is first shown, and that layout would replace a view set earlier.
            customDialog.Show();

            // Set content and configure window parameters
            customDialog.SetContentView(view);
            WindowManagerLayoutParams wmlp = new WindowManagerLayoutParams();
            // Copying the current attributes keeps the window's other settings; assigning the
            // modified copy back to Window.Attributes is what applies the full width, bottom
            // gravity and zero margins.
            wmlp.CopyFrom(customDialog.Window.Attributes);
            wmlp.Width = ViewGroup.LayoutParams.MatchParent;
            wmlp.Height = ViewGroup.LayoutParams.WrapContent;
            wmlp.Gravity = GravityFlags.Bottom;
            wmlp.HorizontalMargin = 0;
            wmlp.VerticalMargin = 0;
            wmlp.X = 0;
            wmlp.Y = 0;
            customDialog.Window.Attributes = wmlp;
            
            // The message should be displayed for 4 seconds and after that it will be closed
            using(Handler h = new Handler(TopActivity.MainLooper))
            {
                // The delayed Dismiss is posted to a handler on the main looper, so the dismissal
                // runs on the UI thread.
                h.PostDelayed(customDialog.Dismiss, 4000);
            }
        }

        /// <summary>
        /// Builds the fragment with the given factory and shows it under FragmentTag on the top
        /// activity's FragmentManager.
        /// </summary>
        private void ShowDialog<T>(Func<T, DialogFragment> creator, T arg)
        {
            creator.Invoke(arg).Show(FragmentManager, FragmentTag);
        }

        /// <summary>
        /// Builds an AlertDialog from the stored title, message, button labels and callbacks; the
        /// content constructors require at least one of title or message.
        /// </summary>
        private class AlertImpl : DialogFragment
        {
            private readonly String _title;
            private readonly String _message;
            private readonly String _positiveBtn;
            private readonly String _negativeBtn;

            private readonly Action _positiveClick;
            private readonly Action _negativeClick;

            private AlertImpl(String title, String message)
                : this(title, message, "OK", null, null, null)
            { }

            /// <summary>
            /// Used by Android when it recreates the fragment without its stored content.
            /// </summary>
            public AlertImpl()
            { }

            private AlertImpl(String title, String message, String positiveBtn, String negativeBtn,
                Action positiveClick, Action negativeClick)
            {
                // A null positive label becomes "OK", so _positiveBtn is null only for an instance
                // made by the parameterless constructor, and OnCreateDialog uses that to detect
                // one.
                positiveBtn = positiveBtn ?? "OK";

                if(message == null && title == null)
                {
                    throw new ArgumentNullException("One of Title and Message cannot be null!");
                }

                _title = title;
                _message = message;
                _positiveBtn = positiveBtn;
                _negativeBtn = negativeBtn;
                _positiveClick = positiveClick;
                _negativeClick = negativeClick;

                // Kept across configuration changes so the content and callbacks survive.
                RetainInstance = true;
            }

            public override void OnDestroyView()
            {
                // For a retained fragment the dialog's dismiss message is cleared before the view
                // is destroyed, so tearing down the view during a configuration change does not
                // dismiss the fragment.
                if(Dialog != null && RetainInstance)
                {
                    Dialog.SetDismissMessage(null);
                }

                base.OnDestroyView();
            }

            public static DialogFragment CreateAlert(UIAlert alert)
            {
                return new AlertImpl(alert.Title, alert.Message);
            }

            public static DialogFragment CreateConfirmation(Confirmation confirmation)
            {
                return new AlertImpl(confirmation.Title, confirmation.Message, confirmation.PositiveButtonText, 
                    confirmation.NegativeButtonText, confirmation.SuccessCallback, confirmation.CancelCallback);
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                if(_positiveBtn == null)
                {
                    // Recreated without its content; nothing meaningful can be shown.
                    Dismiss();
                    // The base dialog is still returned because OnCreateDialog must produce a
                    // Dialog even after Dismiss is requested.
                    return base.OnCreateDialog(savedInstanceState);
                }

                AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

                if(_title != null)
                {
                    builder.SetTitle(_title);
                }

                if(_message != null)
                {
                    builder.SetMessage(_message);
                }

                // The positive button is always added; the negative button is added only when a
                // label was given, so a plain alert has a single button.
                builder.SetPositiveButton(_positiveBtn, OnPositiveButtonClick);

                if(_negativeBtn != null)
                {
                    builder.SetNegativeButton(_negativeBtn, OnNegativeButtonClick);
                }

                return builder.Create();
            }

            /// <summary>
            /// Runs the optional success callback and then dismisses the fragment.
            /// </summary>
            private void OnPositiveButtonClick(Object sender, EventArgs args)
            {
                if(_positiveClick != null)
                {
                    _positiveClick();
                }

                Dismiss();
            }

            /// <summary>
            /// Runs the optional cancel callback; the button press itself closes the AlertDialog.
            /// </summary>
            private void OnNegativeButtonClick(Object sender, EventArgs args)
            {
                if(_negativeClick != null)
                {
                    _negativeClick();
                }
            }
        }

        internal static void MvxRegister()
        {
            if(!_mvxRegistered)
            {
                AlertService service = new AlertService();
                Mvx.RegisterSingleton<IAlertService>(service);
                Mvx.RegisterSingleton<IConfirmationService>(service);
                _mvxRegistered = true;
            }
        }
    }
}
