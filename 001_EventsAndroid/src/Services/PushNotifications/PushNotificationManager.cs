/*
 * Receives Google Cloud Messaging broadcasts through PushSharp and turns them into device
 * registration and status-bar notifications. The receiver only routes GCM intents to
 * PushHandlerService. On registration, the service keeps the token statically and, if the Mvx IoC
 * provider exists, inserts it as a Device through IEventQuestionsAccessor. On a message, it saves
 * the text to shared preferences and posts a notification. Tapping that notification starts
 * ScheduledNotificationsConsumerService with the message as extras.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Events.Android.Services.Notifications;
using PushSharp.Client;
using Android.Util;
using Events.DAL.Accessors.Interface;
using Cirrious.CrossCore;
using Events.Data.General;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Core;

namespace Events.Android.Services.PushNotifications
{
	/// <summary>
	/// The Permission restricts senders to holders of the C2DM SEND permission. The three filters
	/// cover message, registration and retry intents.
	/// </summary>
	[BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new[] { "@PACKAGE_NAME@" })]
	public class PushHandlerBroadcastReceiver : PushHandlerBroadcastReceiverBase<PushHandlerService>
	{
		public const string TAG = "PushSharp-GCM";

		// IMPORTANT: Change this to your own Sender ID!
		// The SENDER_ID is your Google API Console App Project ID.
		public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };

	}

	[Service] //Must use the service tag
	public class PushHandlerService : PushHandlerServiceBase
	{
		/// <summary>
		/// Seeded from the current millisecond and used only for PendingIntent request codes.
		/// Separate notifications therefore usually get separate pending intents, each with its own
		/// extras.
		/// </summary>
		private readonly Random _random = new Random(DateTime.Now.Millisecond);

		private const String NOTIFICATION_KEY_ALERT = "alert";
		private const String NOTIFICATOIN_KEY_IN_APP_MESSAGE = "inAppMessage";
		public PushHandlerService() : base(PushHandlerBroadcastReceiver.SENDER_IDS) { }

		public const string ACTION_REMOTE_NOTIFICATION = "events.android.services.pushNotifications.PushHandlerService.ACTION_REMOTE_NOTIFICATION";
		public const string INTENT_EXTRA_MSG_TITLE = "events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_TITLE";
		public const string INTENT_EXTRA_MSG_DESCRIPTION = "events.android.services.pushNotifications.PushHandlerService.INTENT_EXTRA_MSG_DESCRIPTION";

		/// <summary>
		/// Static and null until OnRegistered runs.
		/// </summary>
		public static string RegistrationID { get; private set; }

		protected override void OnRegistered(Context context, string registrationId)
		{
			Log.Debug (PushHandlerBroadcastReceiver.TAG, "GCM Registered: " + registrationId);
			PushHandlerService.RegistrationID = registrationId;

			// Any failure in the insert is swallowed, so registration itself never fails and the
			// insert is not retried here.
			try {
				// Without a created IoC provider the insert is skipped, though the token is still
				// kept in RegistrationID.
				if (MvxSingleton<IMvxIoCProvider>.Instance != null) {
					IEventQuestionsAccessor accessor;
					var resolvedOk = Cirrious.CrossCore.Mvx.TryResolve<IEventQuestionsAccessor>(out accessor);

					if (resolvedOk) {
						accessor.InsertDevice(new Device () { DeviceToken = PushHandlerService.RegistrationID, Platform = "Android" });
					}
				}
			} catch (Exception) {}
		}

		protected override void OnUnRegistered(Context context, string registrationId)
		{
			Log.Debug (PushHandlerBroadcastReceiver.TAG, "GCM Unregistered: " + registrationId);
		}

		protected override void OnMessage(Context context, Intent intent)
		{
			Log.Info (PushHandlerBroadcastReceiver.TAG, "GCM Message Received!");

			string message = string.Empty;
			string description = string.Empty;
			// Missing extras leave both strings empty. A missing key in present extras gives null
			// from GetStringExtra.
			if (intent != null && intent.Extras != null)
			{
				description = intent.GetStringExtra(NOTIFICATOIN_KEY_IN_APP_MESSAGE);
				message = intent.GetStringExtra(NOTIFICATION_KEY_ALERT);
			}

			// UPDATE THE VIEW
			var prefs = GetSharedPreferences(context.PackageName, FileCreationMode.Private);
			// Only the latest message is kept: the "last_msg" entry in the private, package-named
			// preferences is overwritten each time, and Commit writes it synchronously.
			var editor = prefs.Edit();

			var str = new StringBuilder();
			str.Append(NOTIFICATION_KEY_ALERT).Append("=").Append(description).Append(";").Append(NOTIFICATOIN_KEY_IN_APP_MESSAGE).Append("=").Append(message);

			editor.PutString("last_msg", str.ToString());
			editor.Commit();

			// The alert text becomes the notification title and the in-app message becomes its
			// body.
			Notify(message, description);
		}

		/// <summary>
		/// Handles the error when the device doesn't support GCM.
		/// </summary>
		/// <returns><c>true</c>, if recoverable error was ignored, <c>false</c> otherwise.</returns>
		/// <param name="context">Context.</param>
		/// <param name="errorId">Error identifier.</param>
		protected override bool OnRecoverableError(Context context, string errorId)
		{
			Log.Warn(PushHandlerBroadcastReceiver.TAG, "Recoverable Error: " + errorId);

			// Logs the error, then leaves the recover-or-give-up decision to the PushSharp base.
			return base.OnRecoverableError(context, errorId);
		}

		protected override void OnError(Context context, string errorId)
		{
			Log.Error(PushHandlerBroadcastReceiver.TAG, "GCM Error: " + errorId);
		}

		void Notify(string title, string desc)
		{
			var notificationManager = Application.Context.GetSystemService (Context.NotificationService) as NotificationManager;

			Intent intent = new Intent (Application.Context, typeof(ScheduledNotificationsConsumerService));

			var notification = new Notifications.Notification {
				Title = title,
				Message = desc
			};

			// The action and the bundled title and message are what
			// ScheduledNotificationsConsumerService receives when the notification is tapped.
			intent.SetAction ("Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionOpenNotification")
				.PutExtras (notification.ToBundle ());

			global::Android.App.Notification not = new global::Android.App.Notification ( Resource.Drawable.icon_push, title);

			// AutoCancel removes the notification from the status bar once it is tapped.
			not.Flags = NotificationFlags.AutoCancel;
			PendingIntent contentIntent = PendingIntent.GetService (Application.Context, _random.Next (), intent, 0);
			not.SetLatestEventInfo (Application.Context, title, desc, contentIntent);
			// The id is the low 32 bits of the current tick count, so each push posts a new
			// notification instead of replacing the previous one.
			notificationManager.Notify ((int)DateTime.Now.Ticks, not);
		}
	}
}
