/*
 * SetRecipient attaches a recipient; RemoveRecipient takes no argument.
 */
namespace Events.Android.Services.Notifications
{
    public interface IScheduledNotificationsConsumer
    {
        void SetRecipient(IScheduledNotificationsRecipient receipient);
        void RemoveRecipient();
    }
}
