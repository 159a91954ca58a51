using Events.Domain.Entities;

namespace Events.Services.Notifications
{
    /// <summary>
    /// Two kinds of notification, which are scheduled and stopped separately.
    /// </summary>
    public enum NotificationType
    {
        System,
        Report
    }

    /// <summary>
    /// Schedules local notifications for an entity. The delay is in seconds.
    /// </summary>
    public interface INotificationService
    {
        /// <param name="notificationType">System or report notification.</param>
        /// <param name="entityId">Entity identifier. Used in notification type.</param>
        /// <param name="delay">Time in seconds. Using System.DateTime.</param>
        void ScheduleNotification(NotificationType notificationType, int entityId, long delay);

        /// <summary>
        /// Stops the schelduling notification.
        /// </summary>
        /// <param name="notificationType">Notification type, System or Report.</param>
        /// <param name="entityId">Entity identifier. Used in notification type.</param>
        void StopSchelulingNotification(NotificationType notificationType, int entityId = -1);
    }
}
