/*
 * Turns a drawable resource name into a Drawable for MvvmCross bindings. Convert passes the name
 * to DrawableCreator, which gets the resource id from ResourceFromNameConverter and loads the
 * drawable through the current top activity's application context.
 */
using Android.Graphics.Drawables;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using System;

namespace Events.Android.Controls.ValueConverters
{
    public class DrawableFromResourceNameConverter : MvxValueConverter<string, Drawable>
    {
        private const string Drawable = "drawable";

        protected override Drawable Convert(string value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DrawableCreator(value);
        }

        private static Drawable DrawableCreator(string resName)
        {
            // convert from resource name to resource id
            var currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            // The top activity is looked up again on every conversion, and only its application
            // context is used to reach Resources.
            var context = currentActivity.Activity.ApplicationContext;

            var converter = new ResourceFromNameConverter();
            var resourceId = (int)converter.Convert(resName, null, null, System.Globalization.CultureInfo.CurrentCulture);

            return context.Resources.GetDrawable(resourceId);
        }
    }
}
