/*
 * Turns scheduling requests for event reminders and system notifications into entries for the
 * scheduled-notifications consumer service. Entities are looked up through IoC-resolved accessors
 * that return null when no container exists, so a request made before setup schedules nothing.
 * Stopping builds a minimal notification that carries just the ids.
 */
using System;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Events.DAL;
using Events.Domain.Entities;
using Events.Flurry;
using Events.Services.Notifications;

namespace Events.Android.Services.Notifications
{
    public class NotificationService : INotificationService
    {
        private Context applicationContext;

        public NotificationService(Context applicationContext)
        {
            this.applicationContext = applicationContext;
        }

        public void ScheduleNotification(NotificationType notificationType, int entityId, long delay)
        {
            ScheduledNotification notification = null;

            if (notificationType == NotificationType.Report)
            {
                EventShortEntity eventEntity = GetEventById(entityId);
                IAnalyticsService analytics = null;
                // Analytics may be absent; it stays null unless a container exists and resolves
                // it.
                if (MvxSingleton<IMvxIoCProvider>.Instance != null)
                    Mvx.TryResolve<IAnalyticsService>(out analytics);
                // Analytics is recorded only when the event was found; a missing event schedules
                // nothing.
                if (eventEntity != null && analytics != null)
                    analytics.TrackAlertComingSoonViewedSingle(string.Empty);

                if (eventEntity == null)
                    return;
                notification = FavoriteNotification.FromEvent(eventEntity);
                // Reminders fire five minutes ahead of the event, so an event at 10:00 yields a
                // 09:55 notification.
                notification.Time -= TimeSpan.FromMinutes(5);
                ScheduledNotificationsConsumerService.ScheduleFavoriteNotification(applicationContext, (FavoriteNotification)notification);
            }
            else if (notificationType == NotificationType.System)
            {
                NotificationEntity notificationEntity = GetNotificationById(entityId);
                if (notificationEntity == null)
                    return;
                notification = (ScheduledNotification)notificationEntity;
                // System notifications whose time has already passed are not scheduled.
                if (notification.Time > DateTime.Now)
                    ScheduledNotificationsConsumerService.ScheduleNotification(applicationContext, notification);
            }
        }

        private EventShortEntity GetEventById(int id)
        {
            // The container is checked first; without it the lookup returns null instead of
            // resolving.
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                ISessionsAccessor accessor;
                if (Mvx.TryResolve<ISessionsAccessor>(out accessor))
                    return accessor.Find(id);
            }
            return null;
        }

        private NotificationEntity GetNotificationById(int id)
        {
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                INotificationAccessor accessor;
                if (Mvx.TryResolve<INotificationAccessor>(out accessor))
                    return accessor.Find(id);
            }
            return null;
        }

        public void StopSchelulingNotification(NotificationType notificationType, int entityId = -1)
        {
            // Negative ids, including the -1 default, make this a no-op.
            if (entityId < 0)
                return;

            Notification notification;
            if (notificationType == NotificationType.Report)
            {
                // Report entries carry the entity id as both Id and EventId; other types carry it
                // as Id only.
                notification = new FavoriteNotification
                {
                    Id = entityId,
                    EventId = entityId
                };
            }
            else
            {
                notification = new Notification
                {
                    Id = entityId
                };
            }

            ScheduledNotificationsConsumerService.StopSchedulingNotification(applicationContext, notification);
        }
    }
}
