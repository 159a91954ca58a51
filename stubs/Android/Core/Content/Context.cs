// Stand-in of Android's Context and ContextWrapper: every context reaches the one device (HostDevice) for resources, assets, services, intents and preferences.
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";

        private Resources.Theme _theme;

        public virtual Resources Resources { get { return HostDevice.Resources; } }
        public virtual AssetManager Assets { get { return HostDevice.Assets; } }
        public virtual string PackageName { get { return HostDevice.PackageName; } }
        public virtual PackageManager PackageManager { get { return new PackageManager(); } }
        public virtual Context ApplicationContext { get { return Application.Context; } }
        public virtual Looper MainLooper { get { return Looper.MainLooper; } }
        public virtual Resources.Theme Theme { get { return _theme ?? (_theme = new Resources.Theme(this)); } }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService: return HostDevice.AlarmManager;
                case NotificationService: return HostDevice.NotificationManager;
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case InputMethodService: return HostDevice.InputMethodManager;
                case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
                default: return null;
            }
        }

        /// <summary>
        /// There is no flag check here, whereas Android throws an AndroidRuntimeException when a
        /// context that is not an activity starts an activity without ActivityFlags.NewTask.
        /// </summary>
        public virtual void StartActivity(Intent intent) { HostDevice.StartActivity(intent, null, -1); }
        public virtual ComponentName StartService(Intent service) { return HostDevice.StartService(service); }
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) { return HostDevice.BindService(service, conn, flags); }
        public virtual void UnbindService(IServiceConnection conn) { HostDevice.UnbindService(conn); }
        public virtual void SendBroadcast(Intent intent) { HostDevice.SendBroadcast(intent); }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) { return SharedPreferences.Get(name); }

        public virtual Java.IO.File GetExternalFilesDir(string type) { return DeviceFolder(type == null ? Path.Combine("external", "files") : Path.Combine("external", "files", type)); }
        public virtual Java.IO.File CacheDir { get { return DeviceFolder("cache"); } }

        private static Java.IO.File DeviceFolder(string relative)
        {
            var path = Path.Combine(HostDevice.DataDirectory, relative);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// Only BaseContext is kept, and resources, services and starts still go to the device,
        /// while Android's ContextWrapper hands each call on to its base context.
        /// </summary>
        public ContextWrapper(Context @base) { BaseContext = @base; }

        public Context BaseContext { get; internal set; }
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
        DebugUnbind = 2,
        NotForeground = 4,
    }

    [Flags]
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }
}
