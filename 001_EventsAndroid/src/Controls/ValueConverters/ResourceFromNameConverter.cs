/*
 * Looks up a drawable's resource id by name at bind time, using the application context of the
 * activity that is on top when the lookup first runs. ConvertBack returns an empty string for any
 * id.
 */
using System;
using System.Globalization;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;

namespace Events.Android.Controls.ValueConverters
{
    public class ResourceFromNameConverter : MvxValueConverter<string, int>
    {
        /// <summary>
        /// The Lazy resolves the context once, in a thread-safe way, and every later conversion
        /// reuses that first application context.
        /// </summary>
        private static readonly Lazy<Context> ContextHolder = new Lazy<Context> (() => Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity.ApplicationContext, isThreadSafe: true);

        private const string Drawable = "drawable";

        public ResourceFromNameConverter ()
        {
        }

        protected override int Convert (string value, Type targetType, object parameter, CultureInfo culture)
        {
            // GetIdentifier returns 0 when the package has no drawable with that name.
            var result = ContextHolder.Value.Resources.GetIdentifier (value, Drawable, ContextHolder.Value.PackageName);
            return result;
        }

        protected override string ConvertBack (int value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
