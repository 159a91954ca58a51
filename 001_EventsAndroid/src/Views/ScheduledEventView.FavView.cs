/*
 * Maps a favorite flag to the enabled or disabled star drawable and back.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.File;
using System.Globalization;

namespace Events.Android.Views
{
    public class FavoriteStarConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, System.Type targetType, object parameter, CultureInfo culture)
        {
			return (!value)? Resource.Drawable.star_disable_border : Resource.Drawable.star_enable_border;
        }

		/// <summary>
		/// Only the enabled star id converts back to true; any other value, including ids unknown
		/// here, gives false.
		/// </summary>
		protected override bool ConvertBack(int value, System.Type targetType, object parameter, CultureInfo culture)
		{
			return Resource.Drawable.star_enable_border == value;
		}
    }
}
