// Stand-in of Android's PendingIntent, AlarmManager, Notification and NotificationManager: the managers keep what they are given on the device (HostDevice) for the host to show and fire.
using System;
using Android.Content;
using Android.Graphics;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(int requestCode, Intent intent)
        {
            RequestCode = requestCode;
            Intent = intent;
        }

        internal int RequestCode { get; private set; }
        public Intent Intent { get; private set; }
        public bool IsCanceled { get; private set; }

        /// <summary>
        /// The flags are ignored, and a new object is made on every call. On Android, NoCreate can
        /// give null, CancelCurrent cancels the matching PendingIntent and UpdateCurrent rewrites
        /// its extras.
        /// </summary>
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent(requestCode, intent); }

        public void Cancel() { IsCanceled = true; }

        /// <summary>
        /// Sending a cancelled PendingIntent does nothing here; Android throws
        /// PendingIntent.CanceledException.
        /// </summary>
        public void Send()
        {
            if (!IsCanceled)
                HostDevice.StartService(Intent);
        }

        public override bool Equals(object obj)
        {
            var other = obj as PendingIntent;
            return other != null && other.RequestCode == RequestCode && Intent.FilterEquals(other.Intent);
        }

        public override int GetHashCode() { return RequestCode; }
        public override string ToString() { return "PendingIntent{service " + Intent + "}"; }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }

    public sealed class AlarmManager : Java.Lang.Object
    {
        internal AlarmManager() { }

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            var due = type == AlarmType.Rtc || type == AlarmType.RtcWakeup
                ? DateTimeOffset.FromUnixTimeMilliseconds(triggerAtMillis).LocalDateTime
                : DateTime.Now.AddMilliseconds(triggerAtMillis - Android.OS.SystemClock.ElapsedRealtime());
            HostDevice.SetAlarm(new DeviceAlarm(type, triggerAtMillis, due, operation));
        }

        public void Cancel(PendingIntent operation) { HostDevice.CancelAlarm(operation); }
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        AutoCancel = 16,
        NoClear = 32,
    }

    public class Notification : Java.Lang.Object
    {
        public Notification() { When = DateTime.Now; }
        public Notification(int icon, string tickerText) : this() { Icon = icon; TickerText = tickerText; }

        public int Icon { get; set; }
        public string TickerText { get; set; }
        public DateTime When { get; set; }
        public NotificationFlags Flags { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public Bitmap LargeIcon { get; set; }
        public int Number { get; set; }

        public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            ContentTitle = contentTitle;
            ContentText = contentText;
            ContentIntent = contentIntent;
        }

        public override string ToString() { return ContentTitle + (string.IsNullOrEmpty(ContentText) ? string.Empty : ": " + ContentText); }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager() { }

        public void Notify(int id, Notification notification) { HostDevice.SetNotification(id, notification); }
        public void Cancel(int id) { HostDevice.SetNotification(id, null); }
    }
}

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Android.App.Notification _notification = new Android.App.Notification();

            public Builder(Context context) { }

            public Builder SetContentTitle(string title) { _notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _notification.ContentText = text; return this; }
            public Builder SetContentIntent(Android.App.PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) { _notification.Icon = icon; return this; }
            public Builder SetLargeIcon(Bitmap icon) { _notification.LargeIcon = icon; return this; }
            public Builder SetNumber(int number) { _notification.Number = number; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                _notification.Flags = autoCancel ? _notification.Flags | Android.App.NotificationFlags.AutoCancel : _notification.Flags & ~Android.App.NotificationFlags.AutoCancel;
                return this;
            }

            /// <summary>
            /// Every call returns the same Notification object, so later setter calls also change
            /// notifications already built; Android builds a new Notification on each call.
            /// </summary>
            public Android.App.Notification Build() { return _notification; }
        }
    }
}
