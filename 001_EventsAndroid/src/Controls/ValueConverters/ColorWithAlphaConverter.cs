/*
 * Parses a colour string and applies an alpha taken from the binding parameter as a fraction from
 * 0 to 1. A missing or unparseable parameter means fully opaque. Any exception is logged, and
 * white with the computed alpha is returned instead.
 */
using System;
using Cirrious.CrossCore.Converters;
using Android.Graphics;
using Events.Services;
using System.Globalization;

namespace Events.Android.Controls.ValueConverters
{
	public sealed class ColorWithAlphaConverter 
		: MvxValueConverter<string, Color>
	{
		public ColorWithAlphaConverter ()
		{
		}

		protected override Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			float alpha;
			byte alphaValue = 0;

			try
			{
				if (parameter == null || !Single.TryParse(parameter.ToString(), out alpha))
				{
					alpha = 1.0f;
				}
				// A parameter of 0.5 gives 255 * 0.5 = 127.5, which truncates to 127.
				alphaValue = (byte) (255 * alpha);

				// A null value is only logged here and is still passed to ParseColor, so any
				// failure there is handled by the catch.
				if (value == null)
				{
					Log.Error(GetType().ToString(), "convert value is null!");
				}
				
				var color = Color.ParseColor(value);
				color.A = alphaValue;

				return color;
			}
			catch (System.Exception e)
			{
				Log.Error(GetType().ToString(), "value:{0} parameter:{1} e:{2}", value, parameter, e);

				// Uses the alpha computed before the failure, so a bad colour string still follows
				// the parameter.
				var color = Color.White;
				color.A = alphaValue;

				return color;
			}
		}
	}
}
