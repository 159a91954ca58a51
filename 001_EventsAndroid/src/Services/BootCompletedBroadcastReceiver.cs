/*
 * Rebuilds the app's service container when the device finishes booting and re-arms notification
 * scheduling. OnReceive creates a fresh IoC container, registers the platform services, storage
 * and data accessors that the notification code needs, then clears stored notification ids and
 * posts the update notification. The order matters: registration needs the container, and
 * resolving the id storage and notification center needs the registrations.
 */
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Events.DAL;
using Events.DAL.Repository;
using Events.PlatformBridge;
using Events.Services;
using Events.Services.Notifications;
using Events.Utils;

namespace Events.Android.Services
{
    public class BootCompletedBroadcastReceiver : BroadcastReceiver
    {
        public BootCompletedBroadcastReceiver() : base()
        {

        }

        public override void OnReceive(Context context, Intent intent)
        {
            RegisterIoC();
            RegisterDependedResources(context);
            RestartSchedulingNotifications();
        }

        /// <summary>
        /// The stored notification ids for both kinds are cleared, then NotificationController
        /// reschedules both kinds on NotificationsUpdated.
        /// </summary>
        private void RestartSchedulingNotifications()
        {
            var idStorage = Mvx.Resolve<IIdStorage>();
            idStorage.ClearForKey(IdStorageKeys.SystemNotificationKey);
            idStorage.ClearForKey(IdStorageKeys.ReportNotificationKey);
            Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.NotificationsUpdated);
        }

        private void RegisterIoC()
        {
            var iocProvider = MvxSimpleIoCContainer.Initialize(new MvxIocOptions());
            Mvx.RegisterSingleton<IMvxIoCProvider>(iocProvider);
        }

        private void RegisterDependedResources(Context context)
        {
            Mvx.RegisterSingleton<INotificationService>(new Events.Android.Services.Notifications.NotificationService(context));
            Mvx.RegisterSingleton<AbstractPreferencesProvider>(new Events.Android.PlatformBridge.DroidPreferencesProvider());
            Mvx.RegisterSingleton<NotificationCenter>(new NotificationCenter());
            // RegisterType entries build a new instance on every resolve, unlike the singletons
            // around them.
            Mvx.RegisterType<Logger, DroidLog>();
            Mvx.RegisterSingleton<ITimeZoneProvider>(new Events.Android.PlatformBridge.DroidTimeZoneProvider());
            // This is the only entry built lazily, on first resolve.
            Mvx.LazyConstructAndRegisterSingleton<IPlatformPathProvider, Events.PlatformBridge.DroidPathProvider>();
            Mvx.RegisterSingleton<IIdStorage>(new IdStorage());
            Mvx.RegisterSingleton<IRepositoryFactory>(new SQLiteRepositoryFactory());
            Mvx.RegisterSingleton<IIdentityMap>(new IdentityMap());
            Mvx.RegisterType<ISessionsAccessor, SessionAccessor>();
            Mvx.RegisterType<INotificationAccessor, NotificationAccessor>();
            // This is registered last because it is constructed at once and resolves its
            // dependencies from the registrations above.
            Mvx.ConstructAndRegisterSingleton<NotificationController, NotificationController>();
        }
    }
}
