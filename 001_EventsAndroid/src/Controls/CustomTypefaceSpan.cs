/*
 * A text span that draws and measures its text with a given typeface instead of one looked up by
 * family name.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;

namespace Events.Android.Controls
{
	public class CustomTypefaceSpan : TypefaceSpan
	{
		private Typeface newTypeface;

		public CustomTypefaceSpan(string family, Typeface typeface) : base(family)
		{
			newTypeface = typeface;
		}

		public override void UpdateDrawState(global::Android.Text.TextPaint ds)
		{
			applyCustomTypeFace(ds, newTypeface);
		}

		public override void UpdateMeasureState(global::Android.Text.TextPaint paint)
		{
			applyCustomTypeFace(paint, newTypeface);
		}

		/// <summary>
		/// Both the draw and measure paths use this, so width and rendering agree; a null paint or
		/// typeface leaves the paint unchanged.
		/// </summary>
		private void applyCustomTypeFace(Paint paint, Typeface typeface)
		{
            if (paint != null && typeface != null)
			    paint.SetTypeface(typeface);
		}
	}
}
