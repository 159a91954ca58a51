/*
 * An image view that tells the managed bitmap drawables it shows when they go on or off screen, so
 * their display state stays in step with the view.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Events.Android.Controls
{
	public class ManagedImageView : ImageView
	{
		public ManagedImageView(Context context)
			: base(context)
		{
		}

		public ManagedImageView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		protected ManagedImageView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public override void SetImageDrawable(Drawable drawable)
		{
			// Setting the same drawable again is ignored, which avoids marking it hidden and then
			// shown.
			if (drawable == Drawable) return;
			Drawable drawable2 = Drawable;
			base.SetImageDrawable(drawable);
			// The old drawable was captured before the base call replaced it; it is now marked
			// hidden and the new one marked shown.
			UpdateDrawableDisplayedState(drawable2, false);
			UpdateDrawableDisplayedState(drawable, true);
		}

		public override void SetImageResource(int resId)
		{
			Drawable drawable2 = Drawable;
			base.SetImageResource(resId);
			UpdateDrawableDisplayedState(drawable2, false);
		}

		private void UpdateDrawableDisplayedState(Drawable drawable, bool isDisplayed)
		{
			if (drawable is ManagedBitmapDrawable)
			{
				((ManagedBitmapDrawable)drawable).SetIsDisplayed(isDisplayed);
				return;
			}

			// Layer drawables are walked layer by layer, so managed bitmaps nested inside them are
			// updated too; other drawable kinds are ignored.
			if (drawable is LayerDrawable)
			{
				var layerDrawable = (LayerDrawable)drawable;
				for (int i = 0; i < layerDrawable.NumberOfLayers; i++)
				{
					UpdateDrawableDisplayedState(layerDrawable.GetDrawable(i), isDisplayed);
				}
			}
		}
	}
}
