/*
 * Converts a UTC time to the device's local time zone. TimeZoneInfo.ConvertTimeFromUtc rejects a
 * DateTime whose Kind is Local.
 */
using System;

using Events.PlatformBridge;

namespace Events.Android.PlatformBridge
{
    public class DroidTimeZoneProvider : ITimeZoneProvider
    {
        public DateTime ConvertTimeFromUtc(DateTime dateTime)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(dateTime, TimeZoneInfo.Local);
        }
    }
}
