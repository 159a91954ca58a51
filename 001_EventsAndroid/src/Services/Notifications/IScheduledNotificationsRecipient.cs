/*
 * Three display callbacks: ShowNotification and ShowFavoriteNotification take their notification
 * objects, and ShowWhatsOnPage takes none.
 */
namespace Events.Android.Services.Notifications
{
    public interface IScheduledNotificationsRecipient
    {
        void ShowNotification(Notification notification);
        void ShowFavoriteNotification(FavoriteNotification notification);
        void ShowWhatsOnPage();
    }
}
