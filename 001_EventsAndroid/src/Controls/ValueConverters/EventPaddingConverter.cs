/*
 * Binding converter that turns a flag into a padding in pixels. Whatever the flag, it returns the
 * 12 dp middle padding converted through DimensionCalculator.
 */
using System;
using System.Globalization;

using Cirrious.CrossCore.Converters;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class EventPaddingConverter : MvxValueConverter<bool, int>
    {
        private const float cornerEventPadding = 4f; 
        private const float middleEventPadding = 12f;

        public EventPaddingConverter()
        {
        }

        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        { 
            var dimensionCalculator = DimensionCalculator.Instance;
            return (int)dimensionCalculator.PixelsFromDP(middleEventPadding);
        }
    }
}
