using System;
using Android.Views;

namespace Events.Android.Controls.Anumations
{
    public sealed class ZoomOutPageTransformer : Java.Lang.Object, global::Android.Support.V4.View.ViewPager.IPageTransformer
    {
        private const float MinScale = 0.95f;
        private const float MinAlpha = 0.85f;

        public ZoomOutPageTransformer()
        {

        }

        /// <summary>
        /// position is the page's offset from the centre: 0 is centred, -1 is one page left and 1
        /// is one page right.
        /// </summary>
        public void TransformPage(View view, float position)
        {
            int pageWidth = view.Width;
            int pageHeight = view.Height;

            if (position < -1)
            { // [-Infinity,-1)
                // This page is way off-screen to the left.
                view.Alpha = 0f;

            }
            else if (position <= 1) // [-1,1]
            {
                // Modify the default slide transition to shrink the page as well
                float scaleFactor = Math.Max(MinScale, 1 - Math.Abs(position));
                // Scale bottoms out early: at position 0.5, 1 - 0.5 = 0.5, so MinScale 0.95 is
                // used. Any |position| of 0.05 or more gives 0.95.
                float vertMargin = pageHeight * (1 - scaleFactor) / 2;
                float horzMargin = pageWidth * (1 - scaleFactor) / 2;
                // The translation pulls the shrunk page back toward the centre on either side.
                if (position < 0)
                {
                    view.TranslationX = horzMargin - vertMargin / 2;
                }
                else
                {
                    view.TranslationX = -horzMargin + vertMargin / 2;
                }

                // Scale the page down (between MinScale and 1)
                view.ScaleX = scaleFactor;
                // Alpha goes from 0.85 at scale 0.95 to 1 at full size.
                view.ScaleY = scaleFactor;

                // Fade the page relative to its size.
                view.Alpha = (MinAlpha + (((scaleFactor - MinScale) / (1 - MinScale)) * (1 - MinAlpha)));

            }
            else
            { // (1,+Infinity]
                // This page is way off-screen to the right.
                view.Alpha = 0f;
            }
        }
    }
}
