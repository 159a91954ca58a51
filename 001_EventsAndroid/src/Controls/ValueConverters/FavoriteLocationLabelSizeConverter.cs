/*
 * Binding converter that returns the width a favorite-location label needs. It measures the text's
 * pixel width in Roboto Regular at the favorite_location_itm_text_size dimension and adds the
 * favorite_location_itm_margin dimension. The paint and margin are created on first use from the
 * current top activity's application context. Results are kept per string in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Android.Graphics;
using Android.Content;

using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class FavoriteLocationLabelSizeConverter : MvxValueConverter<string, float>
    {
        private const string LTAG = "FavoriteLocationLabelSizeConverter";
        private const string TypefaceName = "Fonts/Roboto-Regular.ttf";

        /// <summary>
        /// Lazy is created with thread safety off, so its initialization takes no lock.
        /// </summary>
        private static readonly Lazy<Paint> _paintInitializer = new Lazy<Paint>(InitDefaultPaint, false);

        private static readonly Lazy<float> _marginHolder = new Lazy<float>(() =>
        {
            var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext;
            return context.Resources.GetDimension(Resource.Dimension.favorite_location_itm_margin);
        }, false);

        private static readonly Dictionary<string, float> _simpleCache = new Dictionary<string, float>();

        public FavoriteLocationLabelSizeConverter()
        {
        }

        protected override float Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is measured as the empty string and shares that cache entry. The cache has no
            // eviction and grows with each distinct label.
            value = value ?? string.Empty;
            float result;
            if (!_simpleCache.TryGetValue(value, out result))
            {
                var bound = new Rect();
                _paintInitializer.Value.GetTextBounds(value, 0, value.Length, bound);
                // Example: text bounds 120 px wide plus a 16 px margin give 136.
                result = bound.Width() + _marginHolder.Value;

                _simpleCache.Add(value, result);
            }
            return result;
        }

        private static Paint InitDefaultPaint()
        {
            var paint = new Paint();
            var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext;
            var typeFace = Typeface.CreateFromAsset(context.Assets, TypefaceName);
            paint.SetTypeface(typeFace);
            paint.TextSize = context.Resources.GetDimension(Resource.Dimension.favorite_location_itm_text_size);

            return paint;
        }
    }
}
