/*
 * Computes sizes for fitting a bitmap into a target box. One method scales the source to fit by
 * comparing aspect angles; the other picks a power-of-two sample size for decoding.
 */
namespace Events.Android.Utils
{
    using System;

    using global::Android.Graphics;

    internal sealed class ScaleCalculator
    {
        private static readonly string LTAG = "ScaleCalculator";

        public static Dimension ScaledDimensions(Bitmap source, Dimension dst)
        {
            // Comparing arctangents of height over width compares aspect ratios. When ratio > dest
            // the source is relatively taller than the box, so height limits the fit.
            var ratio = Math.Atan((double)source.Height / source.Width);
            var dest = Math.Atan((double)dst.Height / dst.Width);
            var newDimension = dst.Clone();
            // Dimension holds floats, so this is floating-point division and scale is fractional.
            // A 400x800 source into a 200x200 box gives scale 0.25.
            var scale = ratio > dest ? (dst.Height / source.Height) : (dst.Width / source.Width);

            if (scale < 1 && ratio > dest)
            {
                // For the 400-wide, 800-high example, width becomes 400 × 0.25 = 100 and height
                // stays 200.
                newDimension.Width = source.Width * scale;
            }
            else if (ratio <= dest)
            {
                newDimension.Height = source.Height * scale;
            }
            else
            {
                // A relatively taller source that would need enlarging (scale ≥ 1) yields
                // Dimension.Empty.
                newDimension = Dimension.Empty;
            }
            return newDimension;
        }


        public static int CalculateInSampleSize(BitmapFactory.Options options, Dimension dim)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;
            var inSampleSize = 1;

            // An image that already fits the box is decoded at full size.
            if (height <= dim.Height && width <= dim.Width) 
            {
                return inSampleSize;
            }

            var halfHeight = height / 2;
            var halfWidth = width / 2;

            // Doubles while both halved sides still exceed the box. For a 4000x3000 image and a
            // 500x500 box, the halves are 2000x1500: at 1 both exceed, at 2 (1000, 750) both
            // exceed, and at 4 the height gives 375, so the result is 4.
            while ((halfHeight / inSampleSize) > dim.Height && (halfWidth / inSampleSize) > dim.Width) 
            {
                inSampleSize *= 2;
            }
            return inSampleSize;
        }
    }
}
