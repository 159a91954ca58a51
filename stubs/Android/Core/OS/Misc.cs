// Stand-in of Android.OS: build version, clock, binder and parcel types (there is no IPC here).
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Honeycomb = 11,
        IceCreamSandwich = 14,
        JellyBean = 16,
        JellyBeanMr1 = 17,
        JellyBeanMr2 = 18,
        Kitkat = 19,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always KitKat here, not the running device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Kitkat; } }
        }
    }

    public static class SystemClock
    {
        /// <summary>
        /// Counts from first use of this class, not from boot.
        /// </summary>
        private static readonly Stopwatch SinceBoot = Stopwatch.StartNew();

        public static long ElapsedRealtime() { return SinceBoot.ElapsedMilliseconds; }
    }

    public interface IBinder : IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    public sealed class Message : Java.Lang.Object
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public sealed class Parcel : Java.Lang.Object
    {
        public Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }
}
