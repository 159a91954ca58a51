/*
 * Notification names. DidLostNetwork, DownloadCompleted and UpdateReceived are aliases that share
 * the values of earlier members.
 */
namespace Events.Utils
{
    public enum StandartNotificationsList
    {
        DataIsUpdated,CacheCleared,DataReloaded,NetworkIsUnReachable,FavoritesHasChanged,TwitterRequestFailed,TwitterPostError,NotificationsUpdated,UpdateDownloaded,DownloadFailed,
        DidLostNetwork = NetworkIsUnReachable,DownloadCompleted = UpdateDownloaded,UpdateReceived = NotificationsUpdated
    }
}
