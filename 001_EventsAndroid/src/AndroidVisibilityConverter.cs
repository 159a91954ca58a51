/*
 * Maps a bound bool onto Android view visibility for MvvmCross bindings.
 */
using Android.Views;
using Cirrious.CrossCore.Converters;
using System;
using System.Globalization;

namespace Events.Android
{
	public class AndroidVisibilityConverter : MvxValueConverter<bool, ViewStates>
	{
		public AndroidVisibilityConverter()
		{
		}

		protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
		{
			// False gives Invisible rather than Gone, so the hidden view still takes up its layout
			// space.
			return value ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
