/*
 * Keeps scheduled local notifications in step with stored data. IIdStorage records, under two
 * keys, which session ids have report reminders and which notification ids have system
 * notifications scheduled. NotificationsUpdated cancels everything listed and schedules again,
 * while ProcessChangedFavorite handles one changed favorite. Report reminders fire extMinutesDelay
 * minutes before a session starts and exist only while IsFavoritesNotificationsEnabled is true;
 * system notifications fire at their UTC time converted to local. Delays go to the notification
 * service as milliseconds from now.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Events.DAL;
using Events.Domain.Entities;
using Events.Utils;
using Events.PlatformBridge;

namespace Events.Services.Notifications
{
    public class NotificationController
    {
        private const string LTAG = "NotificationController";
        private const string PrefKeyIsFavoritesNotificationsEnabled =
            "Events.Services.Notifications.NotificationController#AppSettings#IsFavoritesNotificationsEnabled";
        /// <summary>
        /// Lead time in minutes: a session starting at 10:00 gets its reminder at 9:55.
        /// </summary>
        private const double extMinutesDelay = 5.0;

        private readonly INotificationService _notificationService;
		private readonly NotificationCenter _notificationCenter;

		public NotificationController(
				INotificationService notificationService,
            NotificationCenter notificationCenter)
        {
            _notificationService = notificationService;
			_notificationCenter = notificationCenter;

			Initialize();
        }

		private void Initialize()
		{
			_notificationCenter.AddObserverForNotification(
			        StandartNotificationsList.NotificationsUpdated, DataIsChanged);
			// All scheduling for a changed favorite happens in ProcessChangedFavorite, passed as
			// this observer's filter.
			_notificationCenter.AddObserverForNotification(
			        StandartNotificationsList.FavoritesHasChanged,
			        FavoritesChanged, ProcessChangedFavorite);
		}

		/// <summary>
		/// Cancels all report and system notifications, empties both id lists, then schedules
		/// system notifications again, and report reminders while they are enabled.
		/// </summary>
		private void DataIsChanged()
        {
            Log.Debug(LTAG, "Data is changed: processing");

            var idStorage = Mvx.GetSingleton<IIdStorage>();
            var schdeluled = idStorage.AllForKey(IdStorageKeys.ReportNotificationKey);
            // ToArray takes a snapshot before the loop removes each id from the storage it was
            // read from.
            foreach (var scheduledId in schdeluled.ToArray())
            {
                _notificationService.StopSchelulingNotification(NotificationType.Report, scheduledId);
                idStorage.RemoveIdForKey(scheduledId, IdStorageKeys.ReportNotificationKey);
            }

            schdeluled = idStorage.AllForKey(IdStorageKeys.SystemNotificationKey);
            foreach (var scheduledId in schdeluled.ToArray())
            {
                _notificationService.StopSchelulingNotification(NotificationType.System, scheduledId);
                idStorage.RemoveIdForKey(scheduledId, IdStorageKeys.SystemNotificationKey);
            }
            // Both id lists were just emptied, so the schedulers' not-yet-scheduled checks pass
            // for every current item.
            ScheduleSystemNotifications();
            if (IsFavoritesNotificationsEnabled)
                ScheduleReportNotifications();
        }

		/// <summary>
		/// Passes only the Report type with no id; system notifications and the stored id lists are
		/// not touched here.
		/// </summary>
		public void CancelAllNotifications()
		{
            _notificationService.StopSchelulingNotification(NotificationType.Report);
		}

        private void FavoritesChanged()
        {

        }

        /// <summary>
        /// Defaults to true when no preference is stored. Setting it runs DataIsChanged, which
        /// clears every scheduled report reminder and schedules them again while enabled.
        /// </summary>
        public bool IsFavoritesNotificationsEnabled
        {
            get
            {
                // The stored value is cast to bool, so the preference must hold a boolean.
                return (bool)Mvx.Resolve<AbstractPreferencesProvider>()
                    .GetPreference(PrefKeyIsFavoritesNotificationsEnabled, defaultValue: true);
            }
            set
            {
                Log.Debug(LTAG, "Switch favorites notifications to {0}", value);
                Mvx.Resolve<AbstractPreferencesProvider>()
                    .PutPreference(new Preference(PrefKeyIsFavoritesNotificationsEnabled, value));
                DataIsChanged();
            }
        }

        /// <summary>
        /// Returns true whenever reminders are enabled, even for a non-int payload, and false
        /// otherwise; scheduling changes happen only for int ids.
        /// </summary>
        private bool ProcessChangedFavorite(object eventId)
        {
            if (IsFavoritesNotificationsEnabled)
            {
                if (eventId is int)
                {
                    var id = (int)eventId;
                    var item = GetEventById(id);
                    // A favorite with no reminder stored yet gets one, but only if its session has
                    // not started.
                    if (Mvx.Resolve<IIdStorage>().ContainsIdForKey(id, IdStorageKeys.FavoriteKey) &&
                        !Mvx.Resolve<IIdStorage>().ContainsIdForKey(id, IdStorageKeys.ReportNotificationKey))
                    {
                        if (item != null && item.RealStartTimeLocal >= DateTime.Now)
                        {
                            // Delay is the reminder time minus now: start 10:00 and now 9:00 give
                            // 55 minutes, 3,300,000 ms.
                            _notificationService.ScheduleNotification(
                                NotificationType.Report,
                                item.Id,
                                (long)((item.RealStartTimeLocal.AddMinutes(-extMinutesDelay)) - DateTime.Now).TotalMilliseconds);
                            Mvx.Resolve<IIdStorage>().AddIdForKey(item.Id, IdStorageKeys.ReportNotificationKey);
                        }
                   }
                    else if (Mvx.Resolve<IIdStorage>().ContainsIdForKey(id, IdStorageKeys.ReportNotificationKey))
                    {
                        if (item != null && item.RealEndTimeLocal > DateTime.Now)
                        {
                            _notificationService.StopSchelulingNotification(NotificationType.Report, id);
                            Mvx.Resolve<IIdStorage>().RemoveIdForKey(id, IdStorageKeys.ReportNotificationKey);
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Linear scan of all sessions for the first with this id; returns null when no IoC
        /// provider exists, the accessor can't be resolved, or no session matches.
        /// </summary>
        private EventShortEntity GetEventById(int id)
        {
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                ISessionsAccessor sessionsAccessor;
                var resolved = Mvx.TryResolve<ISessionsAccessor>(out sessionsAccessor);
                if (resolved)
                {
                    var entites = sessionsAccessor.All()
                        .Where(entity => entity.Id == id);

                    if (entites.Any())
                    {
                        return entites.First();
                    }
                }
            }

            return null;
        }

        private void ScheduleSystemNotifications()
        {
            Log.Debug(LTAG, "ScheduleSystemNotifications: start");
            // Does nothing if the IoC container is not set up or no notification accessor is
            // registered.
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                Log.Debug(LTAG, "ScheduleSystemNotifications: MvxSingleton<IMvxIoCProvider>.Instance != null");
                INotificationAccessor notificationAccessor;
                var resolved = Mvx.TryResolve<INotificationAccessor>(out notificationAccessor);
                Log.Debug(LTAG, "ScheduleSystemNotifications: var resolved = Mvx.TryResolve<INotificationAccessor>(out notificationAccessor);");
                if (resolved)
                {
                    Log.Debug(LTAG, "ScheduleSystemNotifications: resolved");
                    var idStorage = Mvx.GetSingleton<IIdStorage>();
                    Log.Debug(LTAG, "ScheduleSystemNotifications: var idStorage = Mvx.GetSingleton<IIdStorage>();");
                    // Skips notifications already recorded under SystemNotificationKey and those
                    // whose local time has passed; ToList runs the query before the loop adds ids
                    // that the filter checks.
                    var notifications = notificationAccessor.All()
                            .Where(n => !idStorage.ContainsIdForKey(n.Id, IdStorageKeys.SystemNotificationKey)
                                && n.UTCTime.ToLocalTime() > DateTime.Now).ToList();
                    Log.Debug(LTAG, "ScheduleSystemNotifications: notifications fetched");

                    foreach (var notification in notifications)
                    {
                        Log.Debug(LTAG, "ScheduleSystemNotifications: notification" + notification.ToString());
                        // Delay is local fire time minus now in milliseconds: 18:30 local at 18:00
                        // gives 1,800,000.
                        _notificationService.ScheduleNotification(
                        NotificationType.System,
                        notification.Id,
                        (long) ((notification.UTCTime.ToLocalTime() ) - DateTime.Now).TotalMilliseconds);
                        Log.Debug(LTAG, "ScheduleSystemNotifications: notificationService.ScheduleNotification");
                        idStorage.AddIdForKey(notification.Id, IdStorageKeys.SystemNotificationKey);
                        Log.Debug(LTAG, 
                                    "ScheduleSystemNotifications: idStorage.AddIdForKey(notification.Id"
                                        + notification.Id);
                    }
                }
            }
        }

        private void ScheduleReportNotifications()
        {
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                ISessionsAccessor sessionsAccessor;
                var resolved = Mvx.TryResolve<ISessionsAccessor>(out sessionsAccessor);
                if (resolved)
                {
                    var idStorage = Mvx.Resolve<IIdStorage>();
                    // Picks favorites with no reminder whose session ends at or after now, so a
                    // session already in progress is included though its start time has passed.
                    var session = sessionsAccessor.All()
                            .Where(entity => idStorage.ContainsIdForKey(entity.Id, IdStorageKeys.FavoriteKey) &&
                                    !idStorage.ContainsIdForKey(entity.Id, IdStorageKeys.ReportNotificationKey) &&
                                    entity.RealEndTimeLocal >= DateTime.Now).ToList();

                    foreach (var item in session)
                    {
                        _notificationService.ScheduleNotification(
                            NotificationType.Report,
                            item.Id,
                            (long)((item.RealStartTimeLocal.AddMinutes(-extMinutesDelay)) - DateTime.Now).TotalMilliseconds);
                        // Recording the id stops ProcessChangedFavorite and later runs from
                        // scheduling this session a second time.
                        idStorage.AddIdForKey(item.Id, IdStorageKeys.ReportNotificationKey);
                    }
                }
            }
        }
    }
}
