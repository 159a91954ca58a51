/*
 * Maps an event's favourite flag to a drawable resource id for its button: true selects the
 * enabled selector and false the disabled one.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class EventFavoriteBackgroundConverter : MvxValueConverter<bool, int>
    {
        public EventFavoriteBackgroundConverter ()
        {
        }

        protected override int Convert (bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.favourite_btn_enabled_selector : Resource.Drawable.favourite_btn_disabled_selector;
        }
    }
}
