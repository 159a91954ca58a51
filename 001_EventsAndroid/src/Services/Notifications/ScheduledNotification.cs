/*
 * Adds a fire time to a notification, kept in the bundle as DateTime ticks. An implicit conversion
 * from a notification entity shifts the entity's UTC time to local time.
 */
using System;
using Android.OS;
using Events.Domain.Entities;

namespace Events.Android.Services.Notifications
{
    public class ScheduledNotification : Notification
    {
        private const string BundleTime = "Events.Android.Services.Notifications.ScheduledNotification#Time";

        public ScheduledNotification()
        {
        }

        public DateTime Time { get; set; }

        public static implicit operator ScheduledNotification(NotificationEntity entity)
        {
            return new ScheduledNotification
            {
                Message = entity.Message,
                Title = entity.Title,
                Time = entity.UTCTime.ToLocalTime(),
                Id = entity.Id,
            };
        }

        public override Bundle ToBundle()
        {
            var bundle = base.ToBundle();
            bundle.PutLong(BundleTime, Time.Ticks);
            return bundle;
        }

        public override void SetupFromBundle(Bundle bundle)
        {
            base.SetupFromBundle(bundle);
            // The ticks carry no Kind, so the rebuilt time is Unspecified. DateTime equality
            // compares ticks only, so it still matches a local time used as a dictionary key.
            Time = new DateTime(bundle.GetLong(BundleTime));
        }

        public override int GetHashCode()
        {
            var hash = base.GetHashCode();

            hash = hash*17 + Time.GetHashCode();

            return hash;
        }

        public override string ToString()
        {
            return string.Format("[ScheduledNotification: Id={0}, Title={1}, Message={2}, Time={3}]", Id,
                Title ?? "<null>", Message ?? "<null>", Time);
        }
    }
}
