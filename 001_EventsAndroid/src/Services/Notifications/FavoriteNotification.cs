/*
 * A scheduled notification tied to an event, which adds the event id to the bundle round trip and
 * to the hash. FromEvent takes the first speaker, if any, for the title (their last name) and uses
 * the event title as the message. With no speaker, the event title is the title and the message is
 * empty. Id and EventId both take the event's id.
 */
using System.Linq;
using Android.OS;
using Events.Domain.Entities;

namespace Events.Android.Services.Notifications
{
    public class FavoriteNotification : ScheduledNotification
    {
        private const string BundleEventId = "Events.Android.Services.Notifications.FavoriteNotification#EventId";

        public FavoriteNotification()
        {
        }

        public override Bundle ToBundle()
        {
            var bundle = base.ToBundle();
            bundle.PutInt(BundleEventId, EventId);
            return bundle;
        }

        public int EventId { get; set; }

        public override void SetupFromBundle(Bundle bundle)
        {
            base.SetupFromBundle(bundle);
            // A bundle without this key yields 0.
            EventId = bundle.GetInt(BundleEventId);
        }

        public override int GetHashCode()
        {
            var hash = base.GetHashCode();

            // With a base hash of 1000 and EventId 7 this gives 17007; larger values wrap on
            // overflow.
            hash = hash * 17 + EventId;

            return hash;
        }

        internal static FavoriteNotification FromEvent(EventShortEntity eventEntity)
        {
            var speaker = eventEntity.SpeakersList.FirstOrDefault();
            return new FavoriteNotification
            {
                Id = eventEntity.Id,
                Message = speaker == null ? string.Empty : eventEntity.Title,
                Time = eventEntity.RealStartTimeLocal,
                Title = speaker == null ? eventEntity.Title : speaker.LastName,
                EventId = eventEntity.Id
            };
        }

        public override string ToString()
        {
            return string.Format("[FavoriteNotification: Id={0}, Title={1}, Message={2}, Time={3}, EventId={4}]", Id,
                Title ?? "<null>", Message ?? "<null>", Time, EventId);
        }
    }
}
