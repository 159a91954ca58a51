/*
 * Updates NotificationEntity data through AbstractGenericUpdater. It supplies the server path
 * template. After a successful update it posts NotificationsUpdated through the injected
 * NotificationCenter. It is registered with prototype scope, and StartUpdateAsync runs the base
 * UpdateAsync.
 */
namespace Events.Services
{
    using System.Threading.Tasks;
    using Events.DAL.Merger;
    using Events.DAL.Repository;
    using Events.Domain.Entities;
    using Events.Services.Notifications;
    using Events.Utils;
    using Events.IOC;
    using Cirrious.CrossCore;
    
    [Implementation(Scope = Scope.Prototype)]
    internal sealed class NotificationsUpdater : AbstractGenericUpdater<NotificationEntity>, INotificationsUpdater
    {
        private readonly NotificationCenter _notificationsCenter;

        private volatile bool _updateInProgress;

        public NotificationsUpdater(
            ILocaleProvider localeProvider,
            IConferenceManager conferenceManager,

            IRepositoryFactory repositoryFactory,
            IMergerFactory mergerFactory,
            NotificationCenter notificationCenter)
            : base(localeProvider, conferenceManager, repositoryFactory, mergerFactory)
        {
            _notificationsCenter = notificationCenter;
            // The resolved NotificationController is discarded. Only the resolution itself is
            // performed here.
            Mvx.Resolve<NotificationController>();
        }

        protected override string FillServerPathTemplate
        {
            get
            {
                // A path template with two placeholders in front of the fixed file name.
                return "{0}/{1}/NotificationsContent.json";
            }
        }

        async Task INotificationsUpdater.StartUpdateAsync()
        {
            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's context.
            await UpdateAsync().ConfigureAwait(false);
        }

        protected override void OnUpdateCompleted(bool success)
        {
            // The base handling runs first. The notification is posted only on success, so
            // observers never see a failed update.
            base.OnUpdateCompleted(success);
            if (success)
            {
                _notificationsCenter.PostNotification(StandartNotificationsList.NotificationsUpdated, null);
            }
        }     
    }
}
