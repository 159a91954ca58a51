/*
 * Schedules notices and favourite-event reminders on the AlarmManager and handles them when their
 * alarms fire. The static scheduling methods put a notification's bundle into a service intent
 * with an action. When that intent arrives, OnStart switches on the action to show a notice, show
 * due favourites or open what a tapped notification points to. While a recipient is set through
 * IScheduledNotificationsConsumer, shows and opens go to it; otherwise a system notification is
 * posted or the splash screen activity is started. Plain notices use their id as the alarm's
 * request code. Favourites due at one time share a single alarm keyed by that time, and the others
 * are held in a static map under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Events.Utils;

namespace Events.Android.Services.Notifications
{
    [Service(Enabled = true, Exported = false)]
    public sealed class ScheduledNotificationsConsumerService : Service, IScheduledNotificationsConsumer
    {
        private const int FavoritesGroupNotificationsId = 23562356;

        private static readonly Type SelfType = typeof(ScheduledNotificationsConsumerService);
        /// <summary>
        /// Random request codes keep the content intents of posted notifications apart, so they
        /// seldom share a code and overwrite each other's extras under UpdateCurrent.
        /// </summary>
        private static readonly Random _random = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Static, in-process only: favourites that start at the same time share one alarm, and
        /// this map holds the rest. It is empty again after the process dies, so a later alarm then
        /// shows only the favourite its intent carries.
        /// </summary>
        private static readonly Dictionary<DateTime, List<FavoriteNotification>> _favoriteNotificationsByTimeMap = new Dictionary<DateTime, List<FavoriteNotification>>();

        /// <summary>
        /// Show actions arrive from alarms. Here, the open actions and the What's On action are set
        /// on the content intents of posted notifications. Each is matched in OnStart's switch.
        /// </summary>
        private const string IntentActionShowNotification = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionShow";
        public const string IntentActionOpenNotification = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionOpenNotification";
        private const string IntentActionShowFavorites = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionShowFavorites";
        private const string IntentActionOpenFavoriteEvent = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionOpenFavoriteEvent";
        private const string IntentActionOpenWhatsOn = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService.ActionOpenWhatsOn";

        private const string IntentExtraEventId = "Events.Android.Services.Notifications.ScheduledNotificationsConsumerService#ExtraEventId";
        private const string LTAG = "ScheduledNotificationsConsumerService";

        /// <summary>
        /// Set and cleared through the consumer interface. While it is null, notices become system
        /// notifications and opens start the splash screen.
        /// </summary>
        private IScheduledNotificationsRecipient _recipient;
        private IBinder _binder;

        public ScheduledNotificationsConsumerService()
        {
        }

        /// <summary>
        /// Plain notices go through the show action, so their request code is the notification id.
        /// </summary>
        public static void ScheduleNotification(Context context, ScheduledNotification notification)
        {
            ScheduleNotification(context, notification, IntentActionShowNotification);
        }

        public static void ScheduleFavoriteNotification(Context context, FavoriteNotification notification)
        {
            // Example: favourites A and B are both due at time T. A creates the list and schedules
            // the alarm; B finds A in the list and is only added. Scheduling A again removes and
            // re-adds it without a new alarm. If A were alone, the list would be empty after
            // removal, so the alarm is scheduled again and replaces the old one.
            var isAdditionalFavoriteNotification = false;

            lock (_favoriteNotificationsByTimeMap)
            {
                // Only the first favourite for a time schedules an alarm; later ones join the list
                // and are shown when that alarm fires. The same favourite scheduled again replaces
                // its entry.
                List<FavoriteNotification> scheduled;
                if (_favoriteNotificationsByTimeMap.TryGetValue(notification.Time, out scheduled))
                    scheduled.RemoveAll(n => n.Id == notification.Id);

                if (!_favoriteNotificationsByTimeMap.ContainsKey(notification.Time))
                {
                    _favoriteNotificationsByTimeMap.Add(notification.Time, new List<FavoriteNotification>());
                }
                else if (_favoriteNotificationsByTimeMap[notification.Time].Count() > 0)
                {
                    isAdditionalFavoriteNotification = true;
                }

                _favoriteNotificationsByTimeMap[notification.Time].Add(notification);
            }

            if (!isAdditionalFavoriteNotification)
            {
                ScheduleNotification(context, notification, IntentActionShowFavorites);
            }
        }

        /// <summary>
        /// Favourites are matched by EventId in every time bucket, not only the one for their own
        /// time. Any other notification cancels the alarm whose request code is its id.
        /// </summary>
        public static void StopSchedulingNotification(Context context, Notification notification)
        {
            Log.Debug(LTAG, "Cancelling notification: {0}", notification);

            var favoriteNotification = notification as FavoriteNotification;

            if (favoriteNotification != null)
            {
                lock (_favoriteNotificationsByTimeMap)
                {
                    foreach (var favoritesPerTime in _favoriteNotificationsByTimeMap)
                    {
                        // The shared alarm for that time is cancelled once no favourite is left
                        // for it; otherwise it still fires and shows whatever remains.
                        if (favoritesPerTime.Value.RemoveAll(n => n.Id == favoriteNotification.EventId) > 0
                            && favoritesPerTime.Value.Count == 0)
                            CancelAlarm(context, IntentActionShowFavorites, RequestCodeForTime(favoritesPerTime.Key));
                    }
                }
            }
            else
            {
                CancelAlarm(context, IntentActionShowNotification, notification.Id);
            }
        }

        /// <summary>
        /// The same action and request code as the schedule path, so it matches the pending
        /// intent that was scheduled.
        /// </summary>
        private static void CancelAlarm(Context context, string intentAction, int requestCode)
        {
            var am = context.GetSystemService(AlarmService) as AlarmManager;
            // Extras are not part of pending intent matching, so class and action are enough to
            // find the scheduled one.
            var intent = new Intent(context, SelfType);
            intent.SetAction(intentAction);
            var pintent = PendingIntent.GetService(context, requestCode, intent, PendingIntentFlags.CancelCurrent);

            pintent.Cancel();
            am.Cancel(pintent);
        }

        private static int RequestCodeForTime(DateTime time)
        {
            // Favourites due at the same time get the same code, which is what makes them share
            // one alarm. Unchecked lets a timestamp beyond int range wrap instead of throwing.
            return unchecked((int)time.ToUnixTimestampSeconds());
        }

        private static void ScheduleNotification(Context context, ScheduledNotification notification, string intentAction)
        {
            Log.Debug(LTAG, "Scheduling notification: {0} with action: {1}", notification.ToString(), intentAction);

            // A notification with neither a title nor a message schedules nothing.
            if (notification.Title != null || notification.Message != null)
            {
                var intent = new Intent(context, SelfType);
				intent.SetAction(intentAction);
                intent.PutExtras(notification.ToBundle());

                // A notice uses its id and the favourites alarm its time, so scheduling again
                // replaces the alarm and it can be cancelled.
                var requestCode = intentAction == IntentActionShowNotification ? notification.Id : RequestCodeForTime(notification.Time);
                // UpdateCurrent reuses a pending intent that matches by request code and action
                // but replaces its extras, so the rescheduled bundle is the one delivered.
                var pintent = PendingIntent.GetService(context, requestCode, intent, PendingIntentFlags.UpdateCurrent);
                var am = context.GetSystemService(AlarmService) as AlarmManager;

                var time = notification.Time.ToUnixTimestampSeconds();

                Log.Debug(LTAG, "Scheduling for utime: {0}", time);

                // RtcWakeup takes wall-clock milliseconds and wakes the device, hence seconds
                // times 1000.
                am.Set(AlarmType.RtcWakeup, time * 1000L, pintent);
            }
            else
            {
                Log.Debug(LTAG, "Skipping invalid notification");
            }
        }

        private ScheduledNotificationsConsumerServiceBinder CreateBinder()
        {
            return new ScheduledNotificationsConsumerServiceBinder(this);
        }

        public override IBinder OnBind(Intent intent)
        {
            // One binder per service instance, created on the first bind and returned to every
            // later one.
            if (_binder == null)
            {
                _binder = CreateBinder();
            }

            return _binder;
        }

        public override void OnStart(Intent intent, int startId)
        {
            // A sticky restart can deliver a null intent, which has nothing to handle.
            if (intent == null)
                return;

            Log.Debug(LTAG, "OnStart");

            if (intent.Action != null)
            {
                Log.Debug(LTAG, "Handle intent: {0}", intent.Action);

                // Any other action, and an intent with no action, is ignored.
                switch (intent.Action)
                {
                    case IntentActionShowNotification:
                        ShowNotification(Notification.CreateFromBundle<Notification>(intent.Extras));
                        break;
                    case IntentActionOpenNotification:
                        OpenNotification(Notification.CreateFromBundle<Notification>(intent.Extras));
                        break;
                    case IntentActionShowFavorites:
                        // The favourites come from the in-memory map keyed by the time; the one the
                        // intent carries is shown when the map has lost them.
                        ShowFavorite(Notification.CreateFromBundle<FavoriteNotification>(intent.Extras));
                        break;
                    case IntentActionOpenWhatsOn:
                        OpenWhatsOnPage();
                        break;
                    case IntentActionOpenFavoriteEvent:
                        OpenFavoriteEvent(Notification.CreateFromBundle<FavoriteNotification>(intent.Extras));
                        break;
                }
            }
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent != null)
                Log.Debug(LTAG, "OnStartCommand: action={0}, flags={1}, id={2}",
                    intent.Action ?? "<null>", flags, startId);

            // The base implementation calls OnStart, which is where the action is handled. Sticky
            // asks the system to restart the service if it is killed.
            base.OnStartCommand(intent, flags, startId);
            return StartCommandResult.Sticky;
        }

        private void OpenFavoriteEvent(FavoriteNotification favoriteNotification)
        {
            if (_recipient != null)
            {
                _recipient.ShowFavoriteNotification(favoriteNotification);
            }
            else
            {
                // Without a recipient, the app is launched through the splash screen with only the
                // event id.
                SplashScreenActivity.StartWithFavoriteEvent(this.BaseContext, favoriteNotification.EventId);
            }
        }

        private void OpenWhatsOnPage()
        {
            if (_recipient != null)
            {
                _recipient.ShowWhatsOnPage();
            }
            else
            {
                SplashScreenActivity.StartWithWhatsOnPage(this.BaseContext);
            }
        }

        private void OpenNotification(Notification notification)
        {
            // Reached by tapping a notice posted by ShowNotification; the bundle carries the same
            // id, title and message.
            Log.Debug(LTAG, "OpenNotification {0}", notification.ToString());

            if (_recipient != null)
            {
                Log.Debug(LTAG, "_recipient != null");

                _recipient.ShowNotification(notification);
            }
            else
            {
                Log.Debug(LTAG, "Start activity");

                SplashScreenActivity.StartWithNotification(this.BaseContext, notification);
            }
        }

        private void ShowNotification(Notification notification)
        {
            Log.Debug(LTAG, "ShowNotification {0}", notification.ToString());

            if (_recipient != null)
            {
                Log.Debug(LTAG, "_recipient.ShowNotification");

                _recipient.ShowNotification(notification);
            }
            else
            {
                Log.Debug(LTAG, "Build notification");

                // The notice is posted under its own id, so a later notice with the same id
                // replaces it. Tapping it sends the open action back to this service.
                var nb = CreateNotificationBuilder(BaseContext, notification);
                var intent = new Intent(BaseContext, SelfType);
				intent.SetAction(IntentActionOpenNotification);
                intent.PutExtras(notification.ToBundle());

                var pintent = PendingIntent.GetService(BaseContext, _random.Next(), intent, PendingIntentFlags.UpdateCurrent);

                nb.SetContentIntent(pintent);

                var nm = (NotificationManager)BaseContext.GetSystemService(NotificationService);

                nm.Notify(notification.Id, nb.Build());
            }
        }

        /// <summary>
        /// Shows the favourites due at the carried notification's time. The list for that time is
        /// copied and cleared under the lock, but the key stays, so the next favourite scheduled
        /// for that time finds an empty list and schedules a new alarm. A key with an empty list
        /// means nothing is shown; that happens after an earlier show or after every favourite for
        /// the time was cancelled.
        /// </summary>
        void ShowFavorite(FavoriteNotification carried)
        {
            var when = carried.Time;
            Log.Debug(LTAG, "ShowFavorite: {0}", when);

            IList<FavoriteNotification> favorites = null;

            lock (_favoriteNotificationsByTimeMap)
            {
                if (_favoriteNotificationsByTimeMap.ContainsKey(when))
                {
                    favorites = _favoriteNotificationsByTimeMap[when].ToArray();
                    _favoriteNotificationsByTimeMap[when].Clear();
                }
                else
                {
                    favorites = new[] { carried };
                }
            }

            if (favorites == null || favorites.Count == 0) return;

            if (_recipient != null)
            {
                // A recipient gets the single favourite directly, or the What's On page when
                // several are due.
                if (favorites.Count == 1)
                {
                    _recipient.ShowFavoriteNotification(favorites.First());
                }
                else
                {
                    _recipient.ShowWhatsOnPage();
                }

                return;
            }

            var nm = (NotificationManager)BaseContext.GetSystemService(NotificationService);
            // Any notice already posted under a favourite's id is removed. The summed hashes
            // become the id of the one notification posted here, and the sum wraps on overflow.
            var hash = 0;
            foreach (var n in favorites)
            {
                nm.Cancel(n.Id);
                hash += n.GetHashCode();
            }

            var intent = new Intent(BaseContext, SelfType);
            global::Android.App.Notification n2 = null;

            // One favourite gets its own title and message and opens the event when tapped.
            // Several give a single group notification with their count and a fixed text; tapping
            // it opens What's On.
            if (favorites.Count == 1)
            {
                var notification = favorites.First();
                var nb = CreateNotificationBuilder(BaseContext, notification);

                intent.SetAction(IntentActionOpenFavoriteEvent);
                intent.PutExtras(notification.ToBundle());

                var pintent = PendingIntent.GetService(BaseContext, _random.Next(), intent, PendingIntentFlags.UpdateCurrent);

                n2 = nb.SetContentIntent(pintent).Build();
            }
            else
            {
                intent.SetAction(IntentActionOpenWhatsOn);

                var pintent = PendingIntent.GetService(BaseContext, _random.Next(), intent, PendingIntentFlags.UpdateCurrent);
                // SetNumber shows how many favourites are due at this time.
                var nb = CreateGroupBuilder(BaseContext)
                    .SetContentIntent(pintent)
                    .SetNumber(favorites.Count)
                    .SetContentText(Strings.Notification_some_reports_title);

                n2 = nb.Build();
            }
            nm.Notify(hash, n2);
        }

        NotificationCompat.Builder CreateGroupBuilder(Context context)
        {
            // Unlike CreateNotificationBuilder, no title or text is set here; the caller adds the
            // text.
            return new NotificationCompat.Builder(context)
                .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.icon))
                .SetSmallIcon(Resource.Drawable.icon_notification)
                .SetAutoCancel(true);
        }

        NotificationCompat.Builder CreateNotificationBuilder(Context context, Notification notification)
        {
            return new NotificationCompat.Builder(context)
                .SetContentTitle(notification.Title)
                .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.icon))
                .SetSmallIcon(Resource.Drawable.icon_notification)
                .SetAutoCancel(true)
                .SetContentText(notification.Message);
        }

        #region Implementation of IScheduledNotificationsConsumer

        void IScheduledNotificationsConsumer.SetRecipient(IScheduledNotificationsRecipient receipient)
        {
            // Replaces any earlier recipient; RemoveRecipient sets it back to null.
            Log.Debug(LTAG, "IScheduledNotificationsConsumer.SetRecipient");

            _recipient = receipient;
        }

        void IScheduledNotificationsConsumer.RemoveRecipient()
        {
            Log.Debug(LTAG, "IScheduledNotificationsConsumer.RemoveRecipient");

            _recipient = null;
        }

        #endregion

        /// <summary>
        /// Returned from OnBind, so a bound client can reach the service's consumer methods through
        /// Consumer.
        /// </summary>
        public sealed class ScheduledNotificationsConsumerServiceBinder : Binder
        {
            private IScheduledNotificationsConsumer _consumer;

            public ScheduledNotificationsConsumerServiceBinder(IScheduledNotificationsConsumer consumer)
            {
                _consumer = consumer;
            }

            public IScheduledNotificationsConsumer Consumer
            {
                get { return _consumer; }
            }
        }
    }
}
