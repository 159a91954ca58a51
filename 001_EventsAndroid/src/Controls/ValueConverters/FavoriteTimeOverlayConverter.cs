/*
 * Turns a flag into a view alpha: false dims to 0.7, and true keeps full opacity.
 */
using Cirrious.CrossCore.Converters;
using System.Globalization;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class FavoriteTimeOverlayConverter : MvxValueConverter<bool, float>
    {
        const float alphaForOverlayTime = 0.7f;

        protected override float Convert(bool value, System.Type targetType, object parameter, CultureInfo culture)
        {
			return !value ? alphaForOverlayTime : 1f;
        }
    }
}
