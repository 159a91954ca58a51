// Stand-in of Android's Intent and ComponentName: plain data the device reads to start activities, services and receivers.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 32768,
        ReorderToFront = 131072,
        ClearTop = 67108864,
        NewTask = 268435456,
        SingleTop = 536870912,
        NoHistory = 1073741824,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        private Bundle _extras;
        private readonly List<string> _categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }

        public string Action { get; set; }
        public ComponentName Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ICollection<string> Categories { get { return _categories; } }
        public Bundle Extras { get { return _extras == null ? null : new Bundle(_extras); } }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetClassName(string packageName, string className) { Component = new ComponentName(packageName, className); return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        /// <summary>
        /// Duplicates stay in this list, and FilterEquals counts them, whereas Android keeps
        /// categories as a set.
        /// </summary>
        public Intent AddCategory(string category) { _categories.Add(category); return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        private Bundle ExtrasForWrite { get { return _extras ?? (_extras = new Bundle()); } }

        public Intent PutExtra(string name, string value) { ExtrasForWrite.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { ExtrasForWrite.PutInt(name, value); return this; }
        public Intent PutExtras(Bundle extras) { ExtrasForWrite.PutAll(extras); return this; }

        public string GetStringExtra(string name) { return _extras == null ? null : _extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue) { return _extras == null ? defaultValue : _extras.GetInt(name, defaultValue); }

        internal bool FilterEquals(Intent other)
        {
            // Only the component's class name is compared, whereas Android's filterEquals also
            // compares the package.
            return other != null && Action == other.Action && Type == other.Type
                && Equals(Data == null ? null : Data.ToString(), other.Data == null ? null : other.Data.ToString())
                && Equals(Component == null ? null : Component.ClassName, other.Component == null ? null : other.Component.ClassName)
                && _categories.OrderBy(c => c).SequenceEqual(other._categories.OrderBy(c => c));
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.ClassName);
            if (_extras != null) parts.Add("(has extras)");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        /// <summary>
        /// A null context takes the device package here, where Android throws, and the class name
        /// is the .NET full type name rather than the Java class name.
        /// </summary>
        public ComponentName(Context pkg, Type cls) : this(pkg == null ? HostDevice.PackageName : pkg.PackageName, cls.FullName) { ManagedType = cls; }

        public string PackageName { get; private set; }
        public string ClassName { get; private set; }
        internal Type ManagedType { get; private set; }
    }
}
