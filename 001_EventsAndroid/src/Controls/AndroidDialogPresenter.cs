/*
 * Shows modal alert dialogs on the current top activity and wires three notification observers
 * that either record an analytics event or show such a dialog. The constructor registers the
 * observers with the resolved NotificationCenter. Both dialog handlers go through
 * ShowNotification, which can only build a dialog while a top activity exists.
 */
using Android.App;
using Events.Utils;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore;
using Android.Support.V4.App;
using Android.Media;
using Android.Graphics;
using Android.Content;
using Events.Android.Utils;
using Events.Services;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Droid;
using Events.PlatformBridge;
using Android.OS;
using Events.Flurry;
using Cirrious.MvvmCross.Plugins.Visibility;
using Real = Android.Graphics.Color;


namespace Events.Android.Controls
{
	/// <summary>
	/// Subscribes to notifications when constructed. The network-loss and download-failure handlers
	/// post to the application's main looper, because the notifications may arrive on
	/// a background thread and dialogs must be shown on the UI thread.
	/// </summary>
	public class AndroidDialogPresenter : IDialogPresenter
	{
		public AndroidDialogPresenter()
		{
			var notificationCenter = Mvx.Resolve<NotificationCenter>();
			notificationCenter.AddObserverForNotification(
				StandartNotificationsList.UpdateReceived, 
				() => { 
					// The analytics service is resolved anew on each update notification, and a
					// null result just skips tracking.
					var trackerService = Mvx.Resolve<IAnalyticsService>();
					if (trackerService != null) {
						trackerService.TrackUpdatedNotificationsRecievedEvent(); 
					}
				});
			notificationCenter.AddObserverForNotification(
				StandartNotificationsList.DidLostNetwork, 
				() => { 
					var handler = new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper); 
					handler.Post (() => { 
						// The title is passed empty, so the dialog shows only the message and the
						// single submit button.
						ShowNotification(
							Strings.Network_unreachable_message, "", Strings.Update_dialog_submit_button_text); 
					});
				});
			notificationCenter.AddObserverForNotification(
				StandartNotificationsList.DownloadFailed, 
				() => { 
					var handler = new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper); 
					handler.Post (() => { 
						ShowNotification(
							Strings.Error_failedDownload, "", Strings.Update_dialog_submit_button_text); 
					});
				});
		}
			
		public void ShowNotification (
			string dialog_message,
			string dialog_title,
			string submit_button_text)
		{
			// Declared before the builder so the positive-button delegate can capture it; Create
			// assigns it before the user can press the button.
			AlertDialog dialog = null;
			var activityProvider = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
			// With no current top activity nothing is shown and the message is dropped without
			// notice.
			if (activityProvider != null && activityProvider.Activity != null) {
				var builder = new AlertDialog.Builder (activityProvider.Activity);
				builder.SetMessage (dialog_message)
						.SetTitle (dialog_title)
						.SetCancelable (false)
						.SetPositiveButton (submit_button_text, delegate {
							if (dialog != null) dialog.Dismiss();
						});
				dialog = builder.Create();
				dialog.Show();
			}
		}

	}
}
