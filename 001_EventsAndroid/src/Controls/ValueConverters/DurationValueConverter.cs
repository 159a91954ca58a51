/*
 * Binds a TimeSpan to a duration label made of a title, a colon, the number of minutes and a unit
 * word.
 */
using Cirrious.CrossCore.Converters;
using System;
using System.Globalization;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class DurationValueConverter : MvxValueConverter<TimeSpan, string>
    {
        protected override string Convert(TimeSpan value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return value.LocalizeDuration(culture);
        }
    }

    internal static class DurationValueConverterExt
    {
        private const string DurationPattern = "{0}: {1} {2}";

        public static string LocalizeDuration (this TimeSpan duration, CultureInfo culture)
        {
			// TotalMinutes is a double, so part of a minute is shown: 90 seconds gives 1.5.
			var result = String.Format (DurationPattern, Strings.Duration_title, duration.TotalMinutes, Strings.Time_minutes_string);
			return result;
        }
    }
}
