/*
 * Turns a favorite flag into a drawable resource id for binding: true picks the full-star name and
 * false the empty-star name, which the shared ResourceFromNameConverter resolves before the result
 * is cast to Int32.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class EventFavoriteConverter : MvxValueConverter<Boolean, Int32>
    {
        private const String Favorite   = "event_star_full";
        private const String UnFavorite = "event_star_empty";
        
        private static readonly ResourceFromNameConverter Converter = new ResourceFromNameConverter();

        public EventFavoriteConverter()
        { }
        
        protected override Int32 Convert(Boolean value, Type targetType, Object parameter, CultureInfo culture)
        {
            return (Int32)Converter.Convert(value ? Favorite : UnFavorite, targetType, parameter, culture);
        }
    }
}
