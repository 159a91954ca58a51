/*
 * Joins a report's location names into one display string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class ReportLocationsConverter : MvxValueConverter<List<string>, string>
    {
        public ReportLocationsConverter ()
        {
        }

        protected override string Convert (List<string> value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or empty list gives an empty string, and a single item is returned unchanged.
            // Longer lists are joined with a comma and newline, so ["A","B"] gives "A,\nB".
            return value == null || value.Count == 0 ?
                string.Empty :
                (value.Count == 1 ? 
                    value.First () :
                    string.Join (",\n", value)
                );
        }
    }
}
