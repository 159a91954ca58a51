/*
 * Maps a bool to a background Color for MvvmCross bindings. False, or true with no parameter,
 * gives the app's normal background color, read from resources through the current top activity's
 * application context on first use and then reused by this converter instance. True with a
 * parameter parses it as a color string, and a parameter that is not a string or does not parse is
 * logged and yields white.
 */
using System;
using System.Globalization;
using Android.Content.Res;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;

namespace Events.Android
{
    public class BackgroundSelectedListItemConverter : MvxValueConverter<bool, Color>
    {
        readonly Lazy<Color> defaultBackgroundColor;

        public BackgroundSelectedListItemConverter()
        {
            // Lazy defers the resource lookup, so constructing the converter does not need an
            // activity yet.
            defaultBackgroundColor = new Lazy<Color>(GetDefaultBackgroundColor);
        }

        protected override Color Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value)
            {
                var result = defaultBackgroundColor.Value;
                try
                {
                    if (parameter != null)
                    {
                        var strCode = (string)parameter;
                        result = Color.ParseColor(strCode);
                    }
                    return result;
                }
                catch (Exception e)
                {
                    Events.Services.Log.Error(GetType().ToString(), "value:{0} parameter:{1} e:{2}", value, parameter, e);
                    result = Color.White;
                    return result;
                }
            }
            return defaultBackgroundColor.Value;
        }

        static Color GetDefaultBackgroundColor()
        {
            var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext;
            return context.Resources.GetColor(Resource.Color.whats_on_background_normal);
        }
    }
}
