/*
 * Binding converter that formats a date as full weekday, day number and full month name, with no
 * year. It uses the application culture resolved through Mvx, then applies Capitalize to the
 * result.
 */
using System;
using System.Globalization;

using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;

using Events.Utils;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class FormattedDateTimeConverter : MvxValueConverter<DateTime, string>
    {
        private const string dayFormat = "dddd, d MMMM";

        public FormattedDateTimeConverter()
        {
        }

        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            var applicationCulture = (CultureInfo)Mvx.Resolve<IApplicationCulture>();
            return value.ToString(dayFormat, applicationCulture).Capitalize() ;
        }
    }
}
