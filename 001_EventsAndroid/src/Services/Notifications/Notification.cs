/*
 * Base notification with an id, title and message that round-trips through an Android Bundle under
 * fixed, namespaced keys. Subclasses override ToBundle and SetupFromBundle and call the base
 * first, so each level adds its own keys to the same bundle. CreateFromBundle builds any subtype
 * with a parameterless constructor and fills it through that chain.
 */
using System;
using Android.OS;

namespace Events.Android.Services.Notifications
{
    public class Notification
    {
        private const string BundleId = "Events.Android.Services.Notifications.Notification#Id";
        private const string BundleTitle = "Events.Android.Services.Notifications.Notification#Title";
        private const string BundleMessage = "Events.Android.Services.Notifications.Notification#Message";

        public Notification()
        {
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public static TNotification CreateFromBundle<TNotification>(Bundle bundle) where TNotification : Notification, new()
        {
            var notification = new TNotification();
            notification.SetupFromBundle(bundle);
            return notification;
        }

        public virtual Bundle ToBundle()
        {
            var bundle = new Bundle();
            bundle.PutInt(BundleId, Id);
            bundle.PutString(BundleTitle, Title);
            bundle.PutString(BundleMessage, Message);
            return bundle;
        }

        public virtual void SetupFromBundle(Bundle bundle)
        {
            if (bundle == null)
                throw new ArgumentNullException("bundle");

            // Missing keys give 0 for the id and null for the title and message.
            Id = bundle.GetInt(BundleId);
            Title = bundle.GetString(BundleTitle);
            Message = bundle.GetString(BundleMessage);
        }

        public override int GetHashCode()
        {
            // A null counts as 11. For Id 1 with both strings null: 42*17+1 = 715, 715*17+11 =
            // 12166, 12166*17+11 = 206833.
            var hash = 42;
            hash = hash * 17 + Id;
            hash = hash * 17 + (Title == null ? 11 : Title.GetHashCode());
            hash = hash * 17 + (Message == null ? 11 : Message.GetHashCode());

            return hash;
        }

        public override string ToString()
        {
            return string.Format("[Notification: Id={0}, Title={1}, Message={2}]", Id,
                Title ?? "<null>", Message ?? "<null>");
        }
    }
}
