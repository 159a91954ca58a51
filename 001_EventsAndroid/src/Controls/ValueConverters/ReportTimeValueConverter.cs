/*
 * Formats a report time as the full weekday name and 24-hour time, then passes the result through
 * Capitalize.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Events.Utils;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class ReportTimeValueConverter : MvxValueConverter<DateTime, string>
    {
        private const string TimePattern = "dddd, H:mm";

        public ReportTimeValueConverter ()
        {
        }

        protected override string Convert (DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding's culture is replaced with the app culture resolved from Mvx, and the
            // cast throws if that object is not a CultureInfo. In English, Monday 09:05 gives
            // "Monday, 9:05".
            culture = (CultureInfo)Mvx.Resolve<IApplicationCulture> ();
            return value.ToString (TimePattern, culture).Capitalize ();
        }
    }
}
