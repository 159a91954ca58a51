// Stand-in of Android's PackageManager: knows the app itself (manifest versionCode), the other apps the host installed, and a viewer for ACTION_VIEW.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        Signatures = 64,
        MetaData = 128,
        Configurations = 16384,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Another app installed on the device comes back with VersionCode 0 and no
            // VersionName, while Android reports that app's real version.
            if (HostDevice.IsInstalled(packageName))
                return new PackageInfo { PackageName = packageName };
            if (packageName != HostDevice.PackageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionCode = HostDevice.VersionCode, VersionName = HostDevice.VersionName };
        }

        public ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags)
        {
            if (HostDevice.FindActivityType(intent) != null)
                return new ResolveInfo(HostDevice.PackageName, HostDevice.PackageName);
            // Any view intent without a matching app activity resolves to a fixed viewer here,
            // whatever its data, whereas Android returns null when nothing handles it.
            return intent.Action == Intent.ActionView ? new ResolveInfo("android", "Viewer") : null;
        }

        public Java.Lang.ICharSequence GetApplicationLabel(ApplicationInfo info) { return new Java.Lang.String(info.Label); }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        internal ResolveInfo(string packageName, string label)
        {
            ActivityInfo = new ActivityInfo { ApplicationInfo = new ApplicationInfo { PackageName = packageName, Label = label } };
        }

        public ActivityInfo ActivityInfo { get; private set; }
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public ApplicationInfo ApplicationInfo { get; set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        internal string Label { get; set; }
    }
}
