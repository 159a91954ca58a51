// Stand-in of the Android device's own part: the settings the host gives it, the one UI loop, the activity stack, running services and receivers, and the alarms, notifications and outside intents the app handed to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;

namespace Android
{
    public sealed class DeviceAlarm
    {
        internal DeviceAlarm(AlarmType type, long triggerAtMillis, DateTime due, PendingIntent operation)
        {
            Type = type;
            TriggerAtMillis = triggerAtMillis;
            Due = due;
            Operation = operation;
        }

        public AlarmType Type { get; private set; }
        public long TriggerAtMillis { get; private set; }
        public DateTime Due { get; private set; }
        public PendingIntent Operation { get; private set; }

        public override string ToString() { return Due.ToString("yyyy-MM-dd HH:mm:ss") + " " + Operation; }
    }

    public static class HostDevice
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly object Sync = new object();
        private static readonly List<Posted> Queue = new List<Posted>();
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly Dictionary<Type, Service> RunningServices = new Dictionary<Type, Service>();
        private static readonly Dictionary<IServiceConnection, Service> Connections = new Dictionary<IServiceConnection, Service>();
        private static readonly List<Intent> Outside = new List<Intent>();
        private static readonly List<DeviceAlarm> AlarmList = new List<DeviceAlarm>();
        private static readonly SortedDictionary<int, Notification> NotificationMap = new SortedDictionary<int, Notification>();
        private static readonly List<Exception> Crashes = new List<Exception>();
        private static long _sequence;
        private static int _work;
        private static int _startId;
        private static string _appDirectory = AppContext.BaseDirectory;
        private static Assembly _appAssembly;
        private static Application _application;
        private static Resources _resources;
        private static AssetManager _assets;
        private static XDocument _manifest;
        private static bool _manifestRead;

        public static string AppDirectory
        {
            get { return _appDirectory; }
            set { lock (Sync) { _appDirectory = value; _resources = null; _assets = null; _manifestRead = false; } }
        }

        public static string DataDirectory { get; set; } = Path.Combine(AppContext.BaseDirectory, "device");
        public static Dictionary<string, string> Hosts { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static string OwnerName { get; set; } = "Device Owner";
        public static HashSet<string> AccountTypes { get; } = new HashSet<string>();
        public static bool NetworkConnected { get; set; } = true;
        public static bool PlayServicesAvailable { get; set; } = true;
        public static bool LogEnabled { get; set; } = true;

        public static Assembly AppAssembly
        {
            get { return _appAssembly ?? (_appAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => TypesOf(a).Any(IsLauncher))); }
            set { lock (Sync) { _appAssembly = value; _resources = null; } }
        }

        public static Application Application
        {
            get
            {
                lock (Sync)
                {
                    if (_application != null)
                        return _application;
                    // The Application is always the base class here, whereas Android instantiates
                    // the application class the app declares and calls its OnCreate.
                    _application = new Application();
                }
                _application.OnCreate();
                return _application;
            }
        }

        public static Resources Resources
        {
            get
            {
                lock (Sync)
                {
                    if (_resources == null)
                    {
                        var name = AppAssembly == null ? null : AppAssembly.GetName().Name + ".Resource";
                        _resources = new Resources(name == null ? null : AppAssembly.GetType(name), AppDirectory);
                    }
                    return _resources;
                }
            }
        }

        public static AssetManager Assets { get { lock (Sync) return _assets ?? (_assets = new AssetManager(Path.Combine(AppDirectory, "Assets"))); } }

        public static string PackageName
        {
            get
            {
                var package = Manifest == null ? null : (string)Manifest.Root.Attribute("package");
                return package ?? (AppAssembly == null ? "app" : AppAssembly.GetName().Name.ToLowerInvariant());
            }
        }

        public static int VersionCode { get { var code = Manifest == null ? null : (string)Manifest.Root.Attribute(AndroidNs + "versionCode"); return code == null ? 1 : int.Parse(code); } }
        public static string VersionName { get { return (Manifest == null ? null : (string)Manifest.Root.Attribute(AndroidNs + "versionName")) ?? "1.0"; } }

        private static XDocument Manifest
        {
            get
            {
                lock (Sync)
                {
                    if (!_manifestRead)
                    {
                        var path = Path.Combine(AppDirectory, "Properties", "AndroidManifest.xml");
                        _manifest = File.Exists(path) ? XDocument.Load(path) : null;
                        _manifestRead = true;
                    }
                    return _manifest;
                }
            }
        }

        internal static AlarmManager AlarmManager { get; } = new AlarmManager();
        internal static NotificationManager NotificationManager { get; } = new NotificationManager();
        internal static Android.Views.InputMethods.InputMethodManager InputMethodManager { get; } = new Android.Views.InputMethods.InputMethodManager();

        // ---- the UI loop

        private sealed class Posted
        {
            public DateTime Due;
            public long Sequence;
            public Action Action;
        }

        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { HostDevice.Post(() => d(state), 0); }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsUiThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    HostDevice.Post(() => { try { d(state); } finally { done.Set(); } }, 0);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() { return this; }
        }

        public static Thread UiThread { get; private set; }
        public static bool IsUiThread { get { return UiThread != null && Thread.CurrentThread == UiThread; } }
        public static bool Busy { get { return Volatile.Read(ref _work) > 0; } }
        public static IList<Exception> UncaughtExceptions { get { lock (Crashes) return Crashes.ToList(); } }

        public static void AttachUiThread()
        {
            UiThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
        }

        public static void Post(Action action, long delayMillis)
        {
            // Due times use the wall clock here, while Android's Handler uses uptime, so a change
            // of the system clock moves posted work.
            lock (Queue)
                Queue.Add(new Posted { Due = DateTime.UtcNow.AddMilliseconds(Math.Max(0, delayMillis)), Sequence = _sequence++, Action = action });
        }

        public static int RunPending()
        {
            if (UiThread == null)
                AttachUiThread();
            var count = 0;
            while (count < 100000)
            {
                Posted next = null;
                lock (Queue)
                {
                    var now = DateTime.UtcNow;
                    foreach (var p in Queue)
                        if (p.Due <= now && (next == null || p.Due < next.Due || (p.Due == next.Due && p.Sequence < next.Sequence)))
                            next = p;
                    if (next == null)
                        break;
                    Queue.Remove(next);
                }
                try
                {
                    next.Action();
                }
                catch (Exception e)
                {
                    // An exception from a posted action is recorded and the loop goes on, while on
                    // Android an uncaught exception on the main thread ends the app's process.
                    lock (Crashes)
                        Crashes.Add(e);
                    Android.Util.Log.Error("AndroidRuntime", "FATAL EXCEPTION: " + e);
                }
                count++;
            }
            return count;
        }

        public static void RunUntilIdle(int timeoutMillis)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            while (true)
            {
                RunPending();
                bool dueInTime;
                lock (Queue)
                    dueInTime = Queue.Any(p => p.Due <= until);
                if ((!dueInTime && !Busy) || DateTime.UtcNow >= until)
                    return;
                Thread.Sleep(5);
            }
        }

        internal static void BeginWork() { Interlocked.Increment(ref _work); }
        internal static void EndWork() { Interlocked.Decrement(ref _work); }

        // ---- the network

        public static string MapUrl(string url)
        {
            Uri uri;
            string target;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !Hosts.TryGetValue(uri.Host, out target))
                return url;
            return "http://" + target + uri.PathAndQuery;
        }

        public static HttpMessageHandler CreateHttpHandler() { return new HostsHandler(); }

        private sealed class HostsHandler : DelegatingHandler
        {
            public HostsHandler() : base(new HttpClientHandler()) { }

            protected override HttpResponseMessage Send(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.RequestUri = new Uri(MapUrl(request.RequestUri.ToString()));
                return base.Send(request, cancellationToken);
            }

            // A request in flight keeps the device busy, and so does its answer for a moment, while the app hands it on to the UI thread.
            protected override async System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (!NetworkConnected)
                    throw new HttpRequestException("Network is unreachable");
                request.RequestUri = new Uri(MapUrl(request.RequestUri.ToString()));
                BeginWork();
                try
                {
                    return await base.SendAsync(request, cancellationToken);
                }
                finally
                {
                    Post(EndWork, 200);
                }
            }
        }

        // ---- activities

        public static IList<Activity> Activities { get { return Stack.ToList(); } }
        public static Activity TopActivity { get { return Stack.LastOrDefault(); } }
        public static IList<Intent> StartedIntents { get { lock (Sync) return Outside.ToList(); } }

        public static void LaunchApp()
        {
            var type = AppTypes(typeof(Activity)).FirstOrDefault(IsLauncher) ?? FindAppType(ManifestComponents("activity", Intent.ActionMain).FirstOrDefault(), typeof(Activity));
            if (type == null)
                throw new ActivityNotFoundException("No launcher activity");
            var intent = new Intent(Application, type).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).SetFlags(ActivityFlags.NewTask);
            StartActivity(intent, null, -1);
        }

        public static void Back()
        {
            var dialogs = Dialog.OpenDialogs;
            if (dialogs.Count > 0)
            {
                dialogs[dialogs.Count - 1].OnBackPressed();
                return;
            }
            var top = TopActivity;
            if (top == null)
                return;
            top.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            top.OnKeyUp(Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back));
        }

        public static bool InForeground { get { var top = TopActivity; return top != null && top.State != ActivityState.Stopped; } }

        public static void Home()
        {
            var top = TopActivity;
            if (top != null)
                Post(() => Move(top, ActivityState.Stopped), 0);
        }

        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            var type = FindActivityType(intent);
            if (type == null)
            {
                if (intent.Action != Intent.ActionView)
                    throw new ActivityNotFoundException("No Activity found to handle " + intent);
                // A view intent that no activity in the app handles is only recorded in
                // StartedIntents, whereas on Android another app's activity would open.
                lock (Sync)
                    Outside.Add(intent);
                return;
            }
            Post(() =>
            {
                var top = TopActivity;
                var attribute = type.GetCustomAttribute<ActivityAttribute>();
                // Only single top is honoured here, and ClearTop, ClearTask, ReorderToFront and
                // the SingleTask and SingleInstance launch modes are not acted on as Android
                // would; otherwise each start stacks a new instance.
                var singleTop = (intent.Flags & ActivityFlags.SingleTop) != 0 || (attribute != null && attribute.LaunchMode == LaunchMode.SingleTop);
                if (singleTop && top != null && top.GetType() == type && !top.IsFinishing)
                {
                    top.PerformPause();
                    top.PerformNewIntent(intent);
                    top.PerformResume();
                    return;
                }
                var activity = (Activity)Activator.CreateInstance(type, true);
                activity.BaseContext = Application;
                activity.Intent = intent;
                activity.Caller = requestCode >= 0 ? caller : null;
                activity.RequestCode = requestCode;
                Launch(activity, top);
            }, 0);
        }

        private static void Launch(Activity activity, Activity previous)
        {
            if (previous != null && previous.State == ActivityState.Resumed)
                Move(previous, ActivityState.Paused);
            Stack.Add(activity);
            activity.State = ActivityState.Created;
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
                Move(activity, ActivityState.Resumed);
            if (activity.IsFinishing || previous == null || previous.State != ActivityState.Paused)
                return;
            // The previous activity is always stopped once the new one resumes, even when the new
            // one is translucent, where Android leaves the previous one paused and visible.
            Move(previous, ActivityState.Stopped);
            var attribute = previous.GetType().GetCustomAttribute<ActivityAttribute>();
            if ((attribute != null && attribute.NoHistory) || (previous.Intent.Flags & ActivityFlags.NoHistory) != 0)
                previous.Finish();
        }

        private static void Move(Activity activity, ActivityState target)
        {
            while (activity.State != target && activity.State != ActivityState.Destroyed)
            {
                switch (activity.State)
                {
                    case ActivityState.Created:
                        if (target == ActivityState.Destroyed)
                            break;
                        activity.PerformStart();
                        activity.State = ActivityState.Started;
                        continue;
                    case ActivityState.Resumed:
                        activity.PerformPause();
                        activity.State = ActivityState.Paused;
                        continue;
                    case ActivityState.Started:
                    case ActivityState.Paused:
                        if (target == ActivityState.Resumed)
                        {
                            activity.PerformResume();
                            activity.State = ActivityState.Resumed;
                            continue;
                        }
                        activity.PerformStop();
                        activity.State = ActivityState.Stopped;
                        continue;
                    case ActivityState.Stopped:
                        if (target == ActivityState.Destroyed)
                            break;
                        activity.PerformRestart();
                        activity.PerformStart();
                        activity.State = ActivityState.Started;
                        continue;
                }
                activity.PerformDestroy();
                activity.State = ActivityState.Destroyed;
            }
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            Post(() =>
            {
                if (activity.State == ActivityState.Destroyed)
                    return;
                var wasTop = activity == TopActivity;
                if (activity.State == ActivityState.Resumed)
                    Move(activity, ActivityState.Paused);
                Stack.Remove(activity);
                if (activity.Caller != null && activity.Caller.State != ActivityState.Destroyed)
                    activity.Caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                var next = TopActivity;
                if (wasTop && next != null && !next.IsFinishing)
                    Move(next, ActivityState.Resumed);
                Move(activity, ActivityState.Destroyed);
            }, 0);
        }

        internal static void FinishActivity(Activity caller, int requestCode)
        {
            foreach (var activity in Stack.Where(a => a.Caller == caller && a.RequestCode == requestCode).ToList())
                activity.Finish();
        }

        internal static Type FindActivityType(Intent intent)
        {
            if (intent.Component != null)
                return intent.Component.ManagedType != null && typeof(Activity).IsAssignableFrom(intent.Component.ManagedType)
                    ? intent.Component.ManagedType
                    : FindAppType(intent.Component.ClassName, typeof(Activity)) ?? InstalledActivity(intent.Component.ClassName);
            return FindByAction(intent, typeof(Activity));
        }

        // ---- other apps

        private static readonly Dictionary<string, Type> OtherAppActivities = new Dictionary<string, Type>();

        /// <summary>
        /// Puts another app on the device: its package, and the activity it offers under its Java class name.
        /// </summary>
        public static void Install(string packageName, Type activity)
        {
            lock (Sync)
                OtherAppActivities[packageName + "." + activity.Name] = activity;
        }

        internal static bool IsInstalled(string packageName)
        {
            lock (Sync)
                return OtherAppActivities.Keys.Any(name => name.StartsWith(packageName + ".", StringComparison.Ordinal));
        }

        private static Type InstalledActivity(string className)
        {
            Type type;
            lock (Sync)
                return OtherAppActivities.TryGetValue(className, out type) ? type : null;
        }

        // ---- services

        internal static ComponentName StartService(Intent intent)
        {
            var type = FindServiceType(intent);
            if (type == null)
            {
                Android.Util.Log.Warn("ActivityManager", "Unable to start service " + intent + ": not found");
                return null;
            }
            // Start ids come from one counter for all services, while Android numbers the starts
            // of each service on its own.
            Post(() => EnsureService(type).OnStartCommand(intent, 0, Interlocked.Increment(ref _startId)), 0);
            return new ComponentName(PackageName, type.FullName);
        }

        internal static void StopService(Service service)
        {
            Post(() =>
            {
                if (Connections.ContainsValue(service) || !RunningServices.Remove(service.GetType()))
                    return;
                service.OnDestroy();
            }, 0);
        }

        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            var type = FindServiceType(intent);
            if (type == null)
                return false;
            Post(() =>
            {
                // Without AutoCreate, a service that is not running is never connected, even if it
                // is started later, whereas Android connects the client once the service starts.
                if (!RunningServices.ContainsKey(type) && (flags & Bind.AutoCreate) == 0)
                    return;
                var service = EnsureService(type);
                Connections[connection] = service;
                // OnBind runs for every bind here, whereas Android calls onBind once and hands the
                // same binder to later clients.
                connection.OnServiceConnected(new ComponentName(PackageName, type.FullName), service.OnBind(intent));
            }, 0);
            return true;
        }

        /// <summary>
        /// Only the connection is dropped here, and neither OnUnbind nor OnDestroy is called, while
        /// Android calls onUnbind after the last client leaves and destroys a service that is no
        /// longer started.
        /// </summary>
        internal static void UnbindService(IServiceConnection connection) { Post(() => Connections.Remove(connection), 0); }

        private static Service EnsureService(Type type)
        {
            Service service;
            if (RunningServices.TryGetValue(type, out service))
                return service;
            service = (Service)Activator.CreateInstance(type, true);
            service.BaseContext = Application;
            RunningServices[type] = service;
            service.OnCreate();
            return service;
        }

        private static Type FindServiceType(Intent intent)
        {
            if (intent.Component != null)
                return intent.Component.ManagedType ?? FindAppType(intent.Component.ClassName, typeof(Service));
            // Services are also found by action here, whereas Android refuses an implicit service
            // intent with IllegalArgumentException.
            return FindByAction(intent, typeof(Service));
        }

        // ---- broadcasts

        public static void SendBroadcast(Intent intent)
        {
            var types = new List<Type>();
            if (intent.Component != null)
                types.Add(intent.Component.ManagedType ?? FindAppType(intent.Component.ClassName, typeof(BroadcastReceiver)));
            else if (intent.Action != null)
            {
                types.AddRange(AppTypes(typeof(BroadcastReceiver)).Where(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))));
                types.AddRange(ManifestComponents("receiver", intent.Action).Select(n => FindAppType(n, typeof(BroadcastReceiver))));
            }
            foreach (var type in types.Where(t => t != null).Distinct())
            {
                var receiver = (BroadcastReceiver)Activator.CreateInstance(type, true);
                Post(() => receiver.OnReceive(Application, intent), 0);
            }
        }

        // ---- alarms and notifications

        public static IList<DeviceAlarm> Alarms { get { lock (Sync) return AlarmList.ToList(); } }
        public static IDictionary<int, Notification> Notifications { get { lock (Sync) return new SortedDictionary<int, Notification>(NotificationMap); } }

        /// <summary>Fires the earliest alarm, or the earliest whose intent action ends with the given text; null when none.</summary>
        public static DeviceAlarm FireNextAlarm(string action = null)
        {
            DeviceAlarm alarm;
            lock (Sync)
            {
                alarm = AlarmList.FirstOrDefault(a => action == null || a.Operation.Intent.Action.EndsWith(action));
                if (alarm == null)
                    return null;
                AlarmList.Remove(alarm);
            }
            alarm.Operation.Send();
            return alarm;
        }

        internal static void SetAlarm(DeviceAlarm alarm)
        {
            lock (Sync)
            {
                AlarmList.RemoveAll(a => a.Operation.Equals(alarm.Operation));
                AlarmList.Add(alarm);
                AlarmList.Sort((a, b) => a.Due.CompareTo(b.Due));
            }
        }

        internal static void CancelAlarm(PendingIntent operation)
        {
            lock (Sync)
                AlarmList.RemoveAll(a => a.Operation.Equals(operation));
        }

        /// <summary>
        /// A restart as far as one process allows: the app goes to the background, the alarms and notifications are gone,
        /// then BOOT_COMPLETED is sent.
        /// </summary>
        public static void Reboot()
        {
            Home();
            lock (Sync)
            {
                AlarmList.Clear();
                NotificationMap.Clear();
            }
            SendBroadcast(new Intent(Intent.ActionBootCompleted));
        }

        public static void TapNotification(int id)
        {
            Notification notification;
            lock (Sync)
            {
                if (!NotificationMap.TryGetValue(id, out notification))
                    return;
                if ((notification.Flags & NotificationFlags.AutoCancel) != 0)
                    NotificationMap.Remove(id);
            }
            notification.ContentIntent.Send();
        }

        internal static void SetNotification(int id, Notification notification)
        {
            lock (Sync)
            {
                if (notification == null)
                    NotificationMap.Remove(id);
                else
                    NotificationMap[id] = notification;
            }
        }

        // ---- the app's types and manifest

        private static bool IsLauncher(Type type)
        {
            var attribute = type.GetCustomAttribute<ActivityAttribute>();
            return attribute != null && attribute.MainLauncher;
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static IEnumerable<Type> AppTypes(Type baseType)
        {
            return AppAssembly == null ? Enumerable.Empty<Type>() : TypesOf(AppAssembly).Where(t => baseType.IsAssignableFrom(t) && !t.IsAbstract);
        }

        private static Type FindAppType(string className, Type baseType)
        {
            if (className == null)
                return null;
            // Class names match without regard to case and then by the part after the last dot
            // alone, whereas Android needs the exact class name.
            var shortName = className.Substring(className.LastIndexOf('.') + 1);
            var types = AppTypes(baseType).ToList();
            return types.FirstOrDefault(t => string.Equals(t.FullName, className, StringComparison.OrdinalIgnoreCase))
                ?? types.FirstOrDefault(t => t.Name == shortName);
        }

        private static Type FindByAction(Intent intent, Type baseType)
        {
            if (intent.Action == null)
                return null;
            // Only the action is matched here, and categories, data and type are not checked,
            // whereas Android checks them all and also needs CATEGORY_DEFAULT on an activity
            // filter for an implicit start.
            return AppTypes(baseType).FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                ?? FindAppType(ManifestComponents(baseType == typeof(Service) ? "service" : "activity", intent.Action).FirstOrDefault(), baseType);
        }

        private static IEnumerable<string> ManifestComponents(string kind, string action)
        {
            if (Manifest == null)
                return Enumerable.Empty<string>();
            return Manifest.Descendants(kind)
                .Where(c => c.Elements("intent-filter").Elements("action").Any(a => (string)a.Attribute(AndroidNs + "name") == action))
                .Select(c => (string)c.Attribute(AndroidNs + "name"))
                .ToList();
        }
    }
}
