/*
 * Resolves a relative image path from a binding into a full path, asking the current conference's
 * resources on every conversion.
 */
using System;
using System.Globalization;
using Android.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Events.EVResource;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class ImagePathConverter : MvxValueConverter<string, string>
    {
        public ImagePathConverter ()
        {
        }

        protected override string Convert (string value, Type targetType, object parameter, CultureInfo culture)
        {
            return EVResources.CurrentConferenceResources.GetFullPath (value);
        }
    }
}
