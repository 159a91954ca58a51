/*
 * MvvmCross converter that prefixes a string with "res:", so "logo" becomes "res:logo"; a null
 * value stays null.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Events.Android.Controls.ValueConverters
{
	public sealed class AsMvxResourceConverter 
		: MvxValueConverter<string, string>
	{
		private const string MvxResourcePrefix = "res:";

		public AsMvxResourceConverter ()
		{
		}
			
		protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null
				? null
				: MvxResourcePrefix + value;
		}
	}
}
