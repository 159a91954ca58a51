/*
 * Runs data downloads and notification updates on an IntentService worker thread in response to
 * two intent actions. The static Request methods start the service with an action, and
 * OnHandleIntent dispatches on that action and blocks until the work finishes. After a download,
 * ScheduleNextUpdate sets an alarm that sends the update action again, which gives a repeating
 * cycle. A static reachability handler attached in OnStart also requests an update when the
 * network comes back. Initialize must run before that handler is attached, because it obtains the
 * reachability instance.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;

using Cirrious.CrossCore;

using Events.PlatformBridge;
using Events.Services;

using Log = Android.Util.Log;

namespace Events.Android.Services
{
    [Service]
    [IntentFilter(new[] { "events.android.services.AndroidUpdateService" })]
    public sealed class AndroidUpdateService : IntentService
    {
        private const string Tag = "AndroidUpdateService";
        // The stored value is DateTime.ToBinary output, which packs ticks and Kind into a long and
        // is read back with DateTime.FromBinary.
        private const string KeyLastUpdate = "Events.Android.Services.AndroidUpdateService#lastUpdate";
        private const string ActionRequestUpdate = "events.android.services.AndroidUpdateService#request_update";
        private const string ActionRequestNotificationsUpdate = "events.android.services.AndroidUpdateService#request_notifications_update";
        // ScheduleNextUpdate turns this into 60 × 60,000 = 3,600,000 ms.
        private const int DefaultUpdateIntervalMinutes = 60;

        private bool _isInitialized;
        private INetworkReachability _reachability;

        private bool _workerInitialized;

        private readonly object _initializeLock = new object();

        public AndroidUpdateService() { }

        // Uses double-checked locking, so the reachability instance is fetched at most once per
        // service instance. The flag is set only after the field is assigned.
        private void Initialize()
        {
            if (!_isInitialized)
            {
                lock (_initializeLock)
                {
                    if (!_isInitialized)
                    {
                        if (_reachability == null)
                        {
                            _reachability = Android.PlatformBridge.DroidNetworkReachability.GetInstance();
                        }

                        _isInitialized = true;
                    }
                }
            }
        }

        // Runs once for each StartService call, before the intent is queued for the worker, so the
        // handler is reattached on every start.
        public override void OnStart(Intent intent, int startId)
        {
            Log.Debug(Tag, "OnStart");
            base.OnStart(intent, startId);

            Initialize();

            // The handler is static: removed before subscribing so repeated starts keep a single
            // handler, and kept after OnDestroy so a network coming back still requests an update.
            _reachability.ReachabilityChanged -= OnNetworkReachabilityChanged;
            _reachability.ReachabilityChanged += OnNetworkReachabilityChanged;
        }

        public override void OnDestroy()
        {
            Log.Debug(Tag, "OnDestroy");
            base.OnDestroy();
        }

        // Blocks the worker thread until the download finishes, so OnHandleIntent does not return
        // early; exceptions are caught and logged here.
        private void StartUpdate()
        {
            Log.Debug(Tag, "StartUpdate");
            if (!IsUpdateNeeded())
            {
                return;
            }
            
            Log.Debug(Tag, "StartUpdate: _inProgress");
            try
            {
                Log.Debug(Tag, "StartUpdate: task started");
                // If a transaction is already current, nothing is downloaded and no next alarm is
                // set.
                if (UpdateTransaction.CurrentTransaction == null)
                {
                    Log.Debug(Tag, "StartUpdate: CurrentTransaction == null");
                    {
                        var updateTransaction = new UpdateTransaction();
                        // GetResult rethrows the original exception rather than an
                        // AggregateException, and the catch below handles it.
                        var newData = updateTransaction.DownloadUpdateAsync(Mvx.Resolve<UpdateContext>()).GetAwaiter().GetResult();

                        // Nothing new means no timestamp is saved, but the next update is still
                        // scheduled.
                        if (newData)
                        {
                            SaveLastUpdateTime();
                            HandleUpdateSuccess(null, null);
                        }
                        else
                        {
                            ScheduleNextUpdate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure, neither the timestamp is saved nor the next alarm set, so the
                // cycle continues only through a reachability change or an explicit request.
                Log.Debug(Tag, ex.ToString());
            }
        }

        private void SaveLastUpdateTime()
        {
            // Mode 0 opens the file as private to the app. Commit writes synchronously on the
            // worker thread.
            var settings = GetSharedPreferences("BravodorPreferences", 0);
            ISharedPreferencesEditor editor = settings.Edit();
            editor.PutLong(KeyLastUpdate, DateTime.UtcNow.ToBinary());
            editor.Commit();
        }

        // Returns true unconditionally, so every update request goes on to the transaction check.
        public bool IsUpdateNeeded()
        {
            return true;
        }

        private static bool IsNetworkAvaliable()
        {
            // Any status other than NotReachable counts as available.
            NetworkStatus internetConnectionStatus = Android.PlatformBridge.DroidNetworkReachability.GetInstance().InternetConnectionStatus();
            return internetConnectionStatus != NetworkStatus.NotReachable;
        }

        // Static, so it keeps no service instance alive. It uses the application context because
        // this service may already be destroyed when the event fires.
        private static void OnNetworkReachabilityChanged(object sender, EventArgs e)
        {
            if (IsNetworkAvaliable())
            {
                RequestUpdate(Application.Context);
            }
        }

        // Failures are only logged, and ConfigureAwait(false) lets the continuation run off the
        // worker thread; the worker waits for it, so the data update queued next does not hold
        // the database while the notifications are merged.
        public async Task StartNotificationsUpdate()
        {
            try
            {
                await
                    Mvx.Resolve<INotificationsUpdater>()
                       .StartUpdateAsync()
                       .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                Log.Warn(Tag, "Failed to update notifications: {0}", exception.Message);
            }
        }

        private void HandleUpdateSuccess(object sender, EventArgs ea)
        {
            Log.Info(Tag, "Updated success");
            ScheduleNextUpdate();
        }

        // IntentService handles one intent at a time on a single worker thread, so queued data and
        // notification requests run in order. A null intent or an unrecognized action is ignored.
        protected override void OnHandleIntent(Intent intent)
        {
            InitWorker();
            if (intent != null)
            {
                if (intent.Action != null)
                {
                    if (ActionRequestUpdate.Equals(intent.Action))
                    {
                        Log.Debug(Tag, "Update requested");
                        StartUpdate();
                    }
                    else if (ActionRequestNotificationsUpdate.Equals(intent.Action))
                    {
                        Log.Debug(Tag, "Notifications update requested");
                        // Wait cannot surface updater failures, because StartNotificationsUpdate
                        // catches them itself.
                        StartNotificationsUpdate().Wait();
                    }
                }
            }
        }

        private void InitWorker()
        {
            if (!_workerInitialized)
            {
                _workerInitialized = true;
            }
        }

        public static void RequestUpdate(Context context)
        {
            var intent = new Intent(context, typeof(AndroidUpdateService));
            intent.SetAction(ActionRequestUpdate);
            context.StartService(intent);
        }

        public static void RequestNotificationsUpdate(Context context)
        {
            var intent = new Intent(context, typeof(AndroidUpdateService));
            intent.SetAction(ActionRequestNotificationsUpdate);
            context.StartService(intent);
        }

        private void ScheduleNextUpdate()
        {
            Intent intent = new Intent(this.BaseContext, typeof(AndroidUpdateService));
            intent.SetAction(ActionRequestUpdate);
            // Request code 0 with the same component and action yields a matching PendingIntent,
            // so Set replaces any earlier pending alarm and only one update alarm is pending at a
            // time.
            PendingIntent pendingIntent = PendingIntent.GetService(this.BaseContext, 0, intent, 0);
            var alarmManager = this.BaseContext.GetSystemService(Context.AlarmService) as AlarmManager;
            TimeSpan intervalTimeSpan = TimeSpan.FromMinutes(DefaultUpdateIntervalMinutes);
            // ElapsedRealtime counts time since boot, including sleep, but does not wake the
            // device. For example, a current value of 1,000,000 ms gives a trigger at 4,600,000
            // ms.
            alarmManager.Set(AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime() + (long)intervalTimeSpan.TotalMilliseconds, pendingIntent);
            Log.Debug(Tag, "Update successfully scheduled");
        }
    }
}
